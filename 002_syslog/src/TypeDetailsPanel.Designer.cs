using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal sealed partial class TypeDetailsPanel
{
    /// <summary>
    /// Adds a section below the ones before it: its caption, then the collapsible panel whose
    /// header shows the text in short and whose body is the read-only text box.
    /// </summary>
    private RadCollapsiblePanel AddSection(RadLabel label, string caption, RadTextBox textBox)
    {
        label.Text = caption;
        label.Dock = DockStyle.Top;
        textBox.Multiline = true;
        textBox.ReadOnly = true;
        textBox.ScrollBars = ScrollBars.Vertical;
        textBox.Dock = DockStyle.Fill;
        var panel = new RadCollapsiblePanel { Dock = DockStyle.Top, Height = 100 };
        panel.ControlsContainer.Controls.Add(textBox);
        Controls.Add(label);
        label.BringToFront();
        Controls.Add(panel);
        panel.BringToFront();
        return panel;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.SuspendLayout();
        this.sp_msg = AddSection(this.radLabel1 = new RadLabel(), "Description", this.tb_msg = new RadTextBox());
        this.sp_info = AddSection(this.radLabel2 = new RadLabel(), "Status", this.tb_info = new RadTextBox());
        this.sp_description = AddSection(this.radLabel3 = new RadLabel(), "Units", this.tb_description = new RadTextBox());
        this.sp_reference = AddSection(this.radLabel4 = new RadLabel(), "Reference", this.tb_reference = new RadTextBox());
        this.sp_mib = AddSection(this.radLabel5 = new RadLabel(), "Values", this.tb_mib = new RadTextBox());
        this.AutoScroll = true;
        this.Name = "TypeDetailsPanel";
        this.Size = new Size(320, 480);
        this.ResumeLayout(false);
    }
}
