/*
 * Dialog that takes a license key, writes it to the application's license file in INI form, then
 * asks the user to restart and exits. Continue stays disabled until the indirect-activation box is
 * ticked. Exit ends the process with code 1, and the guide button opens a PDF under the current
 * directory's Help folder if that file exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using System.Diagnostics;

public sealed class LicenseActivationForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label _lblTitle;
    private System.Windows.Forms.Label _lblMOO;
    private System.Windows.Forms.Label _lblLicense;
    private System.Windows.Forms.Button _btnContinue;
    private System.Windows.Forms.Button _btnReupload;
    private System.Windows.Forms.ComboBox _cmbMOO;
    private System.Windows.Forms.TextBox _txtLicense;
    private System.Windows.Forms.CheckBox _chkIndirectActivation;
    private System.Windows.Forms.Button _btnManualLicence;

    public LicenseActivationForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Deletes any existing license file and creates an empty one, closing it at once. It then
    /// saves a new IniConfigFile holding only Security/CustomerKey, so any other content of the old
    /// file is lost.
    /// </summary>
    private void UpdateLicenseFile(string license, string manualMode)
    {
        string filename = SettingsManager.GetLicenseFileName();

        if (File.Exists(filename))
            File.Delete(filename);
        using (var sw = File.Create(filename))
        {

        }
        var file = new IniConfigFile();
        file["Security"]["CustomerKey"] = license;

        file.Save(filename);
    }
    private void _btnContinue_Click(object sender, EventArgs e)
    {
        string motOfOperation = _cmbMOO.Text;
        string license = _txtLicense.Text;
        // An empty key is rejected with a message before any file is touched.
        if(license == null || (license.Length == 0))
        {
            MessageBox.Show("Please select a license key before proceeding");
            return;
        }
        // On success the application exits right after the restart message. Any failure is logged
        // and shown as E210 with the exception text, and the form stays open.
        try
        {
            UpdateLicenseFile(license, motOfOperation);
            MessageBox.Show("Restart your application to continue using the activate license");
            Application.Exit();
        }
        catch (Exception ex)
        {
            AppContext.GetLogger().Error(ex, "Unable to create the license file");
            MessageBoxHelper.ShowMessage("Error: E210 - Unable to create the license file: " + ex.Message);
        }
    }

    private void _btnReupload_Click(object sender, EventArgs e)
    {
        // Ends the process at once with exit code 1.
        Environment.Exit(1);
    }

    private void _chkIndirectActivation_CheckedChanged(object sender, EventArgs e)
    {
        // Continue is enabled only while the confirmation box is ticked.
        _btnContinue.Enabled = _chkIndirectActivation.Checked;
    }

    private void _lblManualLicence_Click(object sender, EventArgs e)
    {
        // The guide path is resolved against Environment.CurrentDirectory, not against the
        // executable's folder.
        string downloadLink = Path.Combine(Environment.CurrentDirectory, "Help/manualacivation.pdf");
        if (!File.Exists(downloadLink))
        {
            MessageBox.Show(@"Manual activation document is unavailable", @"Download Link unavailable", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
        }
        Process.Start(downloadLink);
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
        this._lblTitle = new System.Windows.Forms.Label();
        this._lblMOO = new System.Windows.Forms.Label();
        this._lblLicense = new System.Windows.Forms.Label();
        this._btnContinue = new System.Windows.Forms.Button();
        this._btnReupload = new System.Windows.Forms.Button();
        this._cmbMOO = new System.Windows.Forms.ComboBox();
        this._txtLicense = new System.Windows.Forms.TextBox();
        this._chkIndirectActivation = new System.Windows.Forms.CheckBox();
        this._btnManualLicence = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // _lblTitle
        // 
        this._lblTitle.AutoSize = true;
        this._lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblTitle.Location = new System.Drawing.Point(21, 20);
        this._lblTitle.Name = "_lblTitle";
        this._lblTitle.Size = new System.Drawing.Size(158, 18);
        this._lblTitle.TabIndex = 0;
        this._lblTitle.Text = "License Activation";
        // 
        // _lblMOO
        // 
        this._lblMOO.AutoSize = true;
        this._lblMOO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._lblMOO.Location = new System.Drawing.Point(416, 37);
        this._lblMOO.Name = "_lblMOO";
        this._lblMOO.Size = new System.Drawing.Size(112, 13);
        this._lblMOO.TabIndex = 1;
        this._lblMOO.Text = "Mode of Operation:";
        this._lblMOO.Visible = false;
        // 
        // _lblLicense
        // 
        this._lblLicense.AutoSize = true;
        this._lblLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._lblLicense.Location = new System.Drawing.Point(78, 84);
        this._lblLicense.Name = "_lblLicense";
        this._lblLicense.Size = new System.Drawing.Size(74, 13);
        this._lblLicense.TabIndex = 2;
        this._lblLicense.Text = "License Key:";
        // 
        // _btnContinue
        // 
        this._btnContinue.Enabled = false;
        this._btnContinue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._btnContinue.Location = new System.Drawing.Point(155, 188);
        this._btnContinue.Name = "_btnContinue";
        this._btnContinue.Size = new System.Drawing.Size(108, 28);
        this._btnContinue.TabIndex = 3;
        this._btnContinue.Text = "Continue";
        this._btnContinue.UseVisualStyleBackColor = true;
        this._btnContinue.Click += new System.EventHandler(this._btnContinue_Click);
        // 
        // _btnReupload
        // 
        this._btnReupload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._btnReupload.Location = new System.Drawing.Point(291, 188);
        this._btnReupload.Name = "_btnReupload";
        this._btnReupload.Size = new System.Drawing.Size(108, 28);
        this._btnReupload.TabIndex = 4;
        this._btnReupload.Text = "Exit";
        this._btnReupload.UseVisualStyleBackColor = true;
        this._btnReupload.Click += new System.EventHandler(this._btnReupload_Click);
        // 
        // _cmbMOO
        // 
        this._cmbMOO.FormattingEnabled = true;
        this._cmbMOO.Items.AddRange(new object[] {
        "Normal",
        "Debug"});
        this._cmbMOO.Location = new System.Drawing.Point(531, 34);
        this._cmbMOO.Name = "_cmbMOO";
        this._cmbMOO.Size = new System.Drawing.Size(121, 21);
        this._cmbMOO.TabIndex = 5;
        this._cmbMOO.Visible = false;
        // 
        // _txtLicense
        // 
        this._txtLicense.Location = new System.Drawing.Point(155, 81);
        this._txtLicense.Name = "_txtLicense";
        this._txtLicense.Size = new System.Drawing.Size(475, 20);
        this._txtLicense.TabIndex = 6;
        // 
        // _chkIndirectActivation
        // 
        this._chkIndirectActivation.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
        this._chkIndirectActivation.Location = new System.Drawing.Point(134, 107);
        this._chkIndirectActivation.Name = "_chkIndirectActivation";
        this._chkIndirectActivation.Size = new System.Drawing.Size(317, 67);
        this._chkIndirectActivation.TabIndex = 7;
        this._chkIndirectActivation.Text = "I confirm that this license key was obtained through manual activation";
        this._chkIndirectActivation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this._chkIndirectActivation.UseVisualStyleBackColor = true;
        this._chkIndirectActivation.CheckedChanged += new System.EventHandler(this._chkIndirectActivation_CheckedChanged);
        // 
        // _btnManualLicence
        // 
        this._btnManualLicence.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._btnManualLicence.Location = new System.Drawing.Point(452, 110);
        this._btnManualLicence.Name = "_btnManualLicence";
        this._btnManualLicence.Size = new System.Drawing.Size(178, 28);
        this._btnManualLicence.TabIndex = 8;
        this._btnManualLicence.Text = "Manual activation guide";
        this._btnManualLicence.UseVisualStyleBackColor = true;
        this._btnManualLicence.Click += new System.EventHandler(this._lblManualLicence_Click);
        // 
        // LicenseActivationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(679, 262);
        this.Controls.Add(this._btnManualLicence);
        this.Controls.Add(this._chkIndirectActivation);
        this.Controls.Add(this._txtLicense);
        this.Controls.Add(this._cmbMOO);
        this.Controls.Add(this._btnReupload);
        this.Controls.Add(this._btnContinue);
        this.Controls.Add(this._lblLicense);
        this.Controls.Add(this._lblMOO);
        this.Controls.Add(this._lblTitle);
        this.Name = "LicenseActivationForm";
        this.Text = "License Activation";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
