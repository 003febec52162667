/*
 * Dialog that collects free-text command parameters. Each AddGroup call stacks one group box
 * holding a text box below the earlier ones and makes the form taller. ReadGroupText finds a group
 * by the info it was tagged with and returns its text, and OK and Cancel set the dialog result.
 */
using System.Linq;
using System.Windows.Forms;

public sealed class ParameterForm : Form
{
    /// <summary>
    /// Counts the added groups; it sets both where the next group is placed and how tall the form
    /// becomes.
    /// </summary>
    private int groupCount = 0;
    private System.ComponentModel.IContainer components = null;
    private Telerik.WinControls.UI.RadPanel _pnlButtons;
    private Telerik.WinControls.UI.RadButton _btnCancel;
    private Telerik.WinControls.UI.RadButton _btnOK;
    private Telerik.WinControls.UI.RadLabel _lblTitle;

    public ParameterForm()
    {
        InitializeComponent();
    }
    public void AddGroup(string info,string command)
    {
        int h = 60;

        var gb = new Telerik.WinControls.UI.RadGroupBox();
        gb.Tag = info;
        gb.Text = command;
        // Each group takes 70 pixels, its 60-pixel height plus a 10-pixel gap, so the first group
        // sits at 50 and the second at 120. After two groups the form height is 120 + 2*70 = 260.
        gb.Top = 50 + groupCount * (h + 10);
        gb.Height = h;
        gb.Left = 10;
        gb.Width = this.Width - 30;

        var txt = new Telerik.WinControls.UI.RadTextBox();
        txt.Top = 25;
        txt.Left = 10;
        txt.Width = gb.Width - 10;
        
        gb.Controls.Add(txt);

        Controls.Add(gb);
        groupCount++;
        this.Height = 120 + groupCount * (h + 10);
    }
    public string ReadGroupText(string fndQueryId) 
    {
        // Groups are matched by Tag.ToString(), and the first match wins when tags repeat. A
        // missing group or text box yields an empty string rather than null.
        var iscrlr = Controls.OfType<Telerik.WinControls.UI.RadGroupBox>().Where(t => t.Tag.ToString() == fndQueryId).FirstOrDefault();
        if(iscrlr == null)
            return string.Empty;
        var rsponse = iscrlr.Controls.OfType<Telerik.WinControls.UI.RadTextBox>().FirstOrDefault();
        if (rsponse == null)
            return string.Empty;
        return rsponse.Text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this._pnlButtons = new Telerik.WinControls.UI.RadPanel();
        this._btnCancel = new Telerik.WinControls.UI.RadButton();
        this._btnOK = new Telerik.WinControls.UI.RadButton();
        this._lblTitle = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this._pnlButtons)).BeginInit();
        this._pnlButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._btnCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._btnOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._lblTitle)).BeginInit();
        this.SuspendLayout();
        // 
        // _pnlButtons
        // 
        this._pnlButtons.Controls.Add(this._btnCancel);
        this._pnlButtons.Controls.Add(this._btnOK);
        this._pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._pnlButtons.Location = new System.Drawing.Point(0, 120);
        this._pnlButtons.Name = "_pnlButtons";
        this._pnlButtons.Size = new System.Drawing.Size(371, 47);
        this._pnlButtons.TabIndex = 0;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlButtons.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.Transparent;
        // 
        // _btnCancel
        // 
        this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this._btnCancel.Location = new System.Drawing.Point(272, 11);
        this._btnCancel.Name = "_btnCancel";
        this._btnCancel.Size = new System.Drawing.Size(86, 24);
        this._btnCancel.TabIndex = 1;
        this._btnCancel.Text = "Cancel";
        // 
        // _btnOK
        // 
        this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this._btnOK.Location = new System.Drawing.Point(180, 11);
        this._btnOK.Name = "_btnOK";
        this._btnOK.Size = new System.Drawing.Size(86, 24);
        this._btnOK.TabIndex = 0;
        this._btnOK.Text = "OK";
        // 
        // _lblTitle
        // 
        this._lblTitle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this._lblTitle.Location = new System.Drawing.Point(12, 12);
        this._lblTitle.Name = "_lblTitle";
        this._lblTitle.Size = new System.Drawing.Size(320, 19);
        this._lblTitle.TabIndex = 1;
        this._lblTitle.Text = "Enter the command parameters";
        ((Telerik.WinControls.UI.RadLabelElement)(this._lblTitle.GetChildAt(0))).Text = "Enter the command parameters";
        ((Telerik.WinControls.Primitives.TextPrimitive)(this._lblTitle.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
        ((Telerik.WinControls.Primitives.TextPrimitive)(this._lblTitle.GetChildAt(0).GetChildAt(2).GetChildAt(1))).Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        // 
        // ParameterForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(371, 167);
        this.Controls.Add(this._lblTitle);
        this.Controls.Add(this._pnlButtons);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "ParameterForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Parameters";
        ((System.ComponentModel.ISupportInitialize)(this._pnlButtons)).EndInit();
        this._pnlButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._btnCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._btnOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._lblTitle)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
