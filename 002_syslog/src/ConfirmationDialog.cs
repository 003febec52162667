/*
 * A confirmation dialog for a pending device change. The Apply button closes it with
 * DialogResult.Yes and the Skip button with DialogResult.No. On load it shows the system question
 * icon, gives the message label the default system font and selects the first duration entry. The
 * caller fills and reads the internal label, check box and combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class ConfirmationDialog : Form
{
	public ConfirmationDialog()
	{
		InitializeComponent();
	}

	private IContainer components;
	private PictureBox pbSidebar;
	private Panel pnlTop;
	private Button btnApply;
	private Button btnSkip;
	private Label lblMessage;
	internal Label messageLabel;
	internal CheckBox confirmCheckBox;
	internal ComboBox optionComboBox;

	#region Form Events

	private void ConfirmationDialog_Load(object sender, EventArgs e)
	{
		pbSidebar.Image = System.Drawing.SystemIcons.Question.ToBitmap();
		messageLabel.Font = System.Drawing.SystemFonts.DefaultFont;
        // Selects the first entry, "30", so a duration is always chosen before the dialog is
        // shown.
        optionComboBox.SelectedIndex = 0;
	}

    private void confirmCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // The duration list is usable only while the check box is ticked. The box starts checked,
        // so the list starts enabled.
        optionComboBox.Enabled = confirmCheckBox.Checked;
    }

	#endregion

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>Required method for Designer support - do not modify
	/// the contents of this method with the code editor.</summary>
	private void InitializeComponent()
	{
        this.pbSidebar = new System.Windows.Forms.PictureBox();
        this.messageLabel = new System.Windows.Forms.Label();
        this.pnlTop = new System.Windows.Forms.Panel();
        this.btnApply = new System.Windows.Forms.Button();
        this.btnSkip = new System.Windows.Forms.Button();
        this.confirmCheckBox = new System.Windows.Forms.CheckBox();
        this.optionComboBox = new System.Windows.Forms.ComboBox();
        this.lblMessage = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pbSidebar)).BeginInit();
        this.pnlTop.SuspendLayout();
        this.SuspendLayout();
        // 
        // pbSidebar
        // 
        this.pbSidebar.Location = new System.Drawing.Point(12, 17);
        this.pbSidebar.Name = "pbSidebar";
        this.pbSidebar.Size = new System.Drawing.Size(39, 36);
        this.pbSidebar.TabIndex = 0;
        this.pbSidebar.TabStop = false;
        // 
        // messageLabel
        // 
        this.messageLabel.Location = new System.Drawing.Point(54, 17);
        this.messageLabel.Margin = new System.Windows.Forms.Padding(0);
        this.messageLabel.Name = "lblChange";
        this.messageLabel.Padding = new System.Windows.Forms.Padding(3);
        this.messageLabel.Size = new System.Drawing.Size(346, 42);
        this.messageLabel.TabIndex = 1;
        this.messageLabel.Text = "[change]";
        this.messageLabel.UseCompatibleTextRendering = true;
        this.messageLabel.UseMnemonic = false;
        // 
        // pnlTop
        // 
        this.pnlTop.BackColor = System.Drawing.SystemColors.Window;
        this.pnlTop.Controls.Add(this.pbSidebar);
        this.pnlTop.Controls.Add(this.messageLabel);
        this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlTop.Location = new System.Drawing.Point(0, 0);
        this.pnlTop.Name = "pnlTop";
        this.pnlTop.Size = new System.Drawing.Size(412, 84);
        this.pnlTop.TabIndex = 2;
        // 
        // btnApply
        // 
        this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.btnApply.Location = new System.Drawing.Point(325, 107);
        this.btnApply.Name = "btnApply";
        this.btnApply.Size = new System.Drawing.Size(75, 23);
        this.btnApply.TabIndex = 3;
        this.btnApply.Text = "&Apply Now";
        this.btnApply.UseVisualStyleBackColor = true;
        // 
        // btnSkip
        // 
        this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.No;
        this.btnSkip.Location = new System.Drawing.Point(244, 107);
        this.btnSkip.Name = "btnSkip";
        this.btnSkip.Size = new System.Drawing.Size(75, 23);
        this.btnSkip.TabIndex = 4;
        this.btnSkip.Text = "S&kip";
        this.btnSkip.UseVisualStyleBackColor = true;
        // 
        // confirmCheckBox
        // 
        this.confirmCheckBox.AutoSize = true;
        this.confirmCheckBox.Checked = true;
        this.confirmCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.confirmCheckBox.Location = new System.Drawing.Point(12, 111);
        this.confirmCheckBox.Name = "chkDenyAllMessagesTemporarily";
        this.confirmCheckBox.Size = new System.Drawing.Size(109, 17);
        this.confirmCheckBox.TabIndex = 5;
        this.confirmCheckBox.Text = "Deny all messages";
        this.confirmCheckBox.UseVisualStyleBackColor = true;
        this.confirmCheckBox.CheckedChanged += new System.EventHandler(this.confirmCheckBox_CheckedChanged);
        // 
        // optionComboBox
        // 
        this.optionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.optionComboBox.FormattingEnabled = true;
        this.optionComboBox.Items.AddRange(new object[] {
        "30",
        "10",
        "5"});
        this.optionComboBox.Location = new System.Drawing.Point(121, 108);
        this.optionComboBox.Name = "cbDenyDuration";
        this.optionComboBox.Size = new System.Drawing.Size(47, 21);
        this.optionComboBox.TabIndex = 6;
        // 
        // lblMessage
        // 
        this.lblMessage.AutoSize = true;
        this.lblMessage.Location = new System.Drawing.Point(171, 112);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(47, 13);
        this.lblMessage.TabIndex = 7;
        this.lblMessage.Text = "seconds";
        // 
        // ConfirmationDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(412, 142);
        this.Controls.Add(this.lblMessage);
        this.Controls.Add(this.optionComboBox);
        this.Controls.Add(this.confirmCheckBox);
        this.Controls.Add(this.btnSkip);
        this.Controls.Add(this.btnApply);
        this.Controls.Add(this.pnlTop);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "fmAskToApply";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Device Configuration Pending";
        this.Load += new System.EventHandler(this.ConfirmationDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pbSidebar)).EndInit();
        this.pnlTop.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

	}
	#endregion

}
