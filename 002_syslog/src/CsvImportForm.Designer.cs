public partial class CsvImportForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.lblHelpText = new System.Windows.Forms.Label();
        this.lblNote = new System.Windows.Forms.Label();
        this.lblMethodType = new System.Windows.Forms.Label();
        this.txtSNMPfileName = new System.Windows.Forms.TextBox();
        this.lblSNMPfileName = new System.Windows.Forms.Label();
        this.btnRunJob = new System.Windows.Forms.Button();
        this.btnSelectFolder = new System.Windows.Forms.Button();
        this.txtSNMPfileFolder = new System.Windows.Forms.TextBox();
        this.cbMethodType = new System.Windows.Forms.ComboBox();
        this.lblSNMPfileFolder = new System.Windows.Forms.Label();
        this.lblCMSCSV = new System.Windows.Forms.Label();
        this.btnSelect = new System.Windows.Forms.Button();
        this.btnBrowse = new System.Windows.Forms.Button();
        this.txtCMSCSV = new System.Windows.Forms.TextBox();
        this.lblSelected = new System.Windows.Forms.Label();
        this.lblTitle = new System.Windows.Forms.Label();
        this.lblBasename = new System.Windows.Forms.Label();
        this.txtBasename = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // lblHelpText
        // 
        this.lblHelpText.AutoSize = true;
        this.lblHelpText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblHelpText.Location = new System.Drawing.Point(201, 45);
        this.lblHelpText.Name = "lblHelpText";
        this.lblHelpText.Size = new System.Drawing.Size(309, 13);
        this.lblHelpText.TabIndex = 53;
        this.lblHelpText.Text = "(Leave blank to avoid overwriting associated radio configuration)";
        // 
        // lblNote
        // 
        this.lblNote.AutoSize = true;
        this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNote.Location = new System.Drawing.Point(169, 29);
        this.lblNote.Name = "lblNote";
        this.lblNote.Size = new System.Drawing.Size(372, 13);
        this.lblNote.TabIndex = 52;
        this.lblNote.Text = "(If a hostname is provided, it will override the auto-generated hostname/serial n" +
"umber)";
        // 
        // lblMethodType
        // 
        this.lblMethodType.AutoSize = true;
        this.lblMethodType.Location = new System.Drawing.Point(83, 231);
        this.lblMethodType.Name = "lblMethodType";
        this.lblMethodType.Size = new System.Drawing.Size(61, 13);
        this.lblMethodType.TabIndex = 51;
        this.lblMethodType.Text = "Method Type";
        this.lblMethodType.Visible = false;
        // 
        // txtSNMPfileName
        // 
        this.txtSNMPfileName.Location = new System.Drawing.Point(150, 228);
        this.txtSNMPfileName.Name = "txtSNMPfileName";
        this.txtSNMPfileName.Size = new System.Drawing.Size(135, 20);
        this.txtSNMPfileName.TabIndex = 50;
        this.txtSNMPfileName.Visible = false;
        // 
        // lblSNMPfileName
        // 
        this.lblSNMPfileName.AutoSize = true;
        this.lblSNMPfileName.Location = new System.Drawing.Point(83, 209);
        this.lblSNMPfileName.Name = "lblSNMPfileName";
        this.lblSNMPfileName.Size = new System.Drawing.Size(195, 13);
        this.lblSNMPfileName.TabIndex = 49;
        this.lblSNMPfileName.Text = "SNMP Mib select output file name";
        this.lblSNMPfileName.Visible = false;
        // 
        // btnRunJob
        // 
        this.btnRunJob.Location = new System.Drawing.Point(86, 266);
        this.btnRunJob.Name = "btnRunJob";
        this.btnRunJob.Size = new System.Drawing.Size(75, 23);
        this.btnRunJob.TabIndex = 48;
        this.btnRunJob.Text = "Run Job";
        this.btnRunJob.UseVisualStyleBackColor = true;
        this.btnRunJob.Visible = false;
        this.btnRunJob.Click += new System.EventHandler(this.btnRunJob_Click);
        // 
        // btnSelectFolder
        // 
        this.btnSelectFolder.Location = new System.Drawing.Point(601, 178);
        this.btnSelectFolder.Name = "btnSelectFolder";
        this.btnSelectFolder.Size = new System.Drawing.Size(75, 23);
        this.btnSelectFolder.TabIndex = 47;
        this.btnSelectFolder.Text = "Select";
        this.btnSelectFolder.UseVisualStyleBackColor = true;
        this.btnSelectFolder.Visible = false;
        this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
        // 
        // txtSNMPfileFolder
        // 
        this.txtSNMPfileFolder.Location = new System.Drawing.Point(86, 181);
        this.txtSNMPfileFolder.Name = "txtSNMPfileFolder";
        this.txtSNMPfileFolder.Size = new System.Drawing.Size(491, 20);
        this.txtSNMPfileFolder.TabIndex = 46;
        this.txtSNMPfileFolder.Visible = false;
        this.txtSNMPfileFolder.WordWrap = false;
        // 
        // cbMethodType
        // 
        this.cbMethodType.FormattingEnabled = true;
        this.cbMethodType.Items.AddRange(new object[] {
        "CSV",
        "MAC"});
        this.cbMethodType.Location = new System.Drawing.Point(419, 123);
        this.cbMethodType.Name = "cbMethodType";
        this.cbMethodType.Size = new System.Drawing.Size(121, 21);
        this.cbMethodType.TabIndex = 45;
        this.cbMethodType.Visible = false;
        this.cbMethodType.SelectedIndexChanged += new System.EventHandler(this.cbMethodType_SelectedIndexChanged);
        // 
        // lblSNMPfileFolder
        // 
        this.lblSNMPfileFolder.AutoSize = true;
        this.lblSNMPfileFolder.Location = new System.Drawing.Point(83, 126);
        this.lblSNMPfileFolder.Name = "lblSNMPfileFolder";
        this.lblSNMPfileFolder.Size = new System.Drawing.Size(277, 13);
        this.lblSNMPfileFolder.TabIndex = 44;
        this.lblSNMPfileFolder.Text = "SNMP Mib select output destination folder (csv file or .CSV)";
        this.lblSNMPfileFolder.Visible = false;
        // 
        // lblCMSCSV
        // 
        this.lblCMSCSV.AutoSize = true;
        this.lblCMSCSV.Location = new System.Drawing.Point(83, 158);
        this.lblCMSCSV.Name = "lblCMSCSV";
        this.lblCMSCSV.Size = new System.Drawing.Size(236, 13);
        this.lblCMSCSV.TabIndex = 43;
        this.lblCMSCSV.Text = "CMS CSV export source file for SNMP topology";
        this.lblCMSCSV.Visible = false;
        // 
        // btnSelect
        // 
        this.btnSelect.Location = new System.Drawing.Point(601, 266);
        this.btnSelect.Name = "btnSelect";
        this.btnSelect.Size = new System.Drawing.Size(75, 23);
        this.btnSelect.TabIndex = 41;
        this.btnSelect.Text = "Select";
        this.btnSelect.UseVisualStyleBackColor = true;
        this.btnSelect.Visible = false;
        this.btnSelect.Click += new System.EventHandler(this.ResetForm);
        // 
        // btnBrowse
        // 
        this.btnBrowse.Location = new System.Drawing.Point(601, 87);
        this.btnBrowse.Name = "btnBrowse";
        this.btnBrowse.Size = new System.Drawing.Size(75, 23);
        this.btnBrowse.TabIndex = 40;
        this.btnBrowse.Text = "Select";
        this.btnBrowse.UseVisualStyleBackColor = true;
        this.btnBrowse.Click += new System.EventHandler(this.btnSelect_Click);
        // 
        // txtCMSCSV
        // 
        this.txtCMSCSV.Location = new System.Drawing.Point(86, 89);
        this.txtCMSCSV.Name = "txtCMSCSV";
        this.txtCMSCSV.Size = new System.Drawing.Size(491, 20);
        this.txtCMSCSV.TabIndex = 39;
        // 
        // lblSelected
        // 
        this.lblSelected.AutoSize = true;
        this.lblSelected.Location = new System.Drawing.Point(83, 73);
        this.lblSelected.Name = "lblSelected";
        this.lblSelected.Size = new System.Drawing.Size(202, 13);
        this.lblSelected.TabIndex = 38;
        this.lblSelected.Text = "Select CMS CSV File to generate Mib File";
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.ForeColor = System.Drawing.Color.Red;
        this.lblTitle.Location = new System.Drawing.Point(107, 7);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(544, 18);
        this.lblTitle.TabIndex = 37;
        this.lblTitle.Text = "CMS IP Topology Download and generate .CSV file that enables device setting in CP" +
"L server";
        // 
        // lblBasename
        // 
        this.lblBasename.AutoSize = true;
        this.lblBasename.Location = new System.Drawing.Point(346, 231);
        this.lblBasename.Name = "lblBasename";
        this.lblBasename.Size = new System.Drawing.Size(67, 13);
        this.lblBasename.TabIndex = 54;
        this.lblBasename.Text = "Base Filename";
        this.lblBasename.Visible = false;
        // 
        // txtBasename
        // 
        this.txtBasename.Location = new System.Drawing.Point(419, 228);
        this.txtBasename.Name = "txtBasename";
        this.txtBasename.Size = new System.Drawing.Size(135, 20);
        this.txtBasename.TabIndex = 55;
        this.txtBasename.Visible = false;
        // 
        // CsvImportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(756, 301);
        this.Controls.Add(this.txtBasename);
        this.Controls.Add(this.lblBasename);
        this.Controls.Add(this.lblHelpText);
        this.Controls.Add(this.lblNote);
        this.Controls.Add(this.lblMethodType);
        this.Controls.Add(this.txtSNMPfileName);
        this.Controls.Add(this.lblSNMPfileName);
        this.Controls.Add(this.btnRunJob);
        this.Controls.Add(this.btnSelectFolder);
        this.Controls.Add(this.txtSNMPfileFolder);
        this.Controls.Add(this.cbMethodType);
        this.Controls.Add(this.lblSNMPfileFolder);
        this.Controls.Add(this.lblCMSCSV);
        this.Controls.Add(this.btnSelect);
        this.Controls.Add(this.btnBrowse);
        this.Controls.Add(this.txtCMSCSV);
        this.Controls.Add(this.lblSelected);
        this.Controls.Add(this.lblTitle);
        this.Name = "CsvImportForm";
        this.Text = "CsvImportForm";
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblHelpText;
    private System.Windows.Forms.Label lblNote;
    private System.Windows.Forms.Label lblMethodType;
    private System.Windows.Forms.TextBox txtSNMPfileName;
    private System.Windows.Forms.Label lblSNMPfileName;
    private System.Windows.Forms.Button btnRunJob;
    private System.Windows.Forms.Button btnSelectFolder;
    private System.Windows.Forms.TextBox txtSNMPfileFolder;
    private System.Windows.Forms.ComboBox cbMethodType;
    private System.Windows.Forms.Label lblSNMPfileFolder;
    private System.Windows.Forms.Label lblCMSCSV;
    private System.Windows.Forms.Button btnSelect;
    private System.Windows.Forms.Button btnBrowse;
    private System.Windows.Forms.TextBox txtCMSCSV;
    private System.Windows.Forms.Label lblSelected;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblBasename;
    private System.Windows.Forms.TextBox txtBasename;
}
