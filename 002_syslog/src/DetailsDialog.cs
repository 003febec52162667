/*
 * Fixed-size tool-window dialog with a header label, a left and a right label, and an OK button
 * that closes it with DialogResult.OK. The labels are internal so code in the same assembly can
 * set their text before showing the dialog.
 */
using System.Windows.Forms;

using Telerik.WinControls.UI;

public sealed class DetailsDialog : Form
{
	// Required designer variable.
	private System.ComponentModel.IContainer components = null;

	private RadButton btnOK;
	internal RadLabel headerLabel;
	internal RadLabel detailsLabel;
	internal RadLabel valueLabel;

	public DetailsDialog()
	{
		InitializeComponent();
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnOK = new Telerik.WinControls.UI.RadButton();
		this.headerLabel = new Telerik.WinControls.UI.RadLabel();
		this.detailsLabel = new Telerik.WinControls.UI.RadLabel();
		this.valueLabel = new Telerik.WinControls.UI.RadLabel();
		((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.detailsLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.valueLabel)).BeginInit();
		this.SuspendLayout();
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOK.Location = new System.Drawing.Point(405, 273);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(95, 24);
		this.btnOK.TabIndex = 0;
		this.btnOK.Text = "OK";
		// 
		// PackageRadLabel
		// 
		this.headerLabel.AutoSize = false;
		this.headerLabel.Location = new System.Drawing.Point(12, 12);
		this.headerLabel.Name = "PackageRadLabel";
		this.headerLabel.Size = new System.Drawing.Size(414, 18);
		this.headerLabel.TabIndex = 1;
		// 
		// MilestoneRadLabel
		// 
		this.detailsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left)));
		this.detailsLabel.AutoSize = false;
		this.detailsLabel.Location = new System.Drawing.Point(12, 36);
		this.detailsLabel.Name = "milestoneRadLabel";
		this.detailsLabel.Size = new System.Drawing.Size(148, 229);
		this.detailsLabel.TabIndex = 2;
		this.detailsLabel.TextWrap = false;
		// 
		// ProjectdescRadLabel
		// 
		this.valueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.valueLabel.AutoSize = false;
		this.valueLabel.Location = new System.Drawing.Point(166, 36);
		this.valueLabel.Name = "projectdescRadLabel";
		this.valueLabel.Size = new System.Drawing.Size(334, 229);
		this.valueLabel.TabIndex = 3;
		this.valueLabel.TextWrap = false;
		// 
		// ReleaseInformation
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(524, 309);
		this.Controls.Add(this.valueLabel);
		this.Controls.Add(this.detailsLabel);
		this.Controls.Add(this.headerLabel);
		this.Controls.Add(this.btnOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ReleaseInformation";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Switch ID";
		((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.detailsLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.valueLabel)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
