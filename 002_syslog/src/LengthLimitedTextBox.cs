/*
 * Value editor with one text box and a hint label. BindControl puts the given value in the box,
 * and when the metric definition reports an Interval it uses that as the maximum length and shows
 * the limit in the label. GetControlValue returns the box text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

[ToolboxItem(false)]
internal sealed class LengthLimitedTextBox : ValueEditorBase
{
    private IContainer components;
    private RadTextBox txtFreeText;
    private RadLabel lblMaxChars;

    public LengthLimitedTextBox()
    {
        InitializeComponent();
    }

    public override void BindControl(MetricDefinition argument, string value)
    {
        // A null definition or an empty Interval leaves the length limit unchanged and the label
        // blank.
        if (argument != null)
            if (argument.Interval().HasValue)
            {
                txtFreeText.MaxLength = argument.Interval().Value;
                lblMaxChars.Text = string.Format("max {0} characters", argument.Interval());
            }

        txtFreeText.Text = value;
    }

    public override string GetControlValue()
    {
        return txtFreeText.Text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.txtFreeText = new RadTextBox();
        this.lblMaxChars = new RadLabel();
        ((ISupportInitialize)(this.txtFreeText)).BeginInit();
        ((ISupportInitialize)(this.lblMaxChars)).BeginInit();
        this.SuspendLayout();
        // 
        // txtFreeText
        // 
        this.txtFreeText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtFreeText.Location = new Point(3, 3);
        this.txtFreeText.Name = StringTable.bpv(-2109381061);
        this.txtFreeText.Size = new Size(301, 20);
        this.txtFreeText.TabIndex = 0;
        // 
        // lblMaxChars
        // 
        this.lblMaxChars.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.lblMaxChars.AutoSize = false;
        this.lblMaxChars.Location = new Point(3, 24);
        this.lblMaxChars.Name = StringTable.bpv(-2109367594);
        this.lblMaxChars.Size = new Size(301, 18);
        this.lblMaxChars.TabIndex = 1;
        ((RadLabelElement)(this.lblMaxChars.GetChildAt(0))).Text = string.Empty;
        ((TextPrimitive)(this.lblMaxChars.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = ContentAlignment.TopLeft;
        ((TextPrimitive)(this.lblMaxChars.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new Font(StringTable.bpv(-2109349626), 8.25f, FontStyle.Italic);
        // 
        // LengthLimitedTextBox
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lblMaxChars);
        this.Controls.Add(this.txtFreeText);
        this.Name = StringTable.bpv(-2109381084);
        this.Size = new Size(307, 45);
        ((ISupportInitialize)(this.txtFreeText)).EndInit();
        ((ISupportInitialize)(this.lblMaxChars)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
