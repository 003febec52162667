/*
 * Builds a comma-separated device list from a tab-separated export file that the user picks, plus
 * per-row name files found beside it. Browse stores the chosen file's folder in sSelectedPath and
 * enables Create, and Create relies on that folder to find the name files, so Browse has to run
 * first. Create either appends to the configured device list or, in "Create New" mode, moves the
 * old list to a .bk file and starts a new one. Each accepted export row writes one header line and
 * then one line per entry in its matching name file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using Telerik.WinControls.UI;

public sealed class DeviceListImportForm : RadForm
{

    /// <summary>
    /// Folder of the file chosen in Browse. Create searches it for the _TREnames.txt files, so it
    /// is null until a file has been picked.
    /// </summary>
    private string sSelectedPath;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private OpenFileDialog fDiag;
    private RadButton btn_Browse;
    private RadTextBox txt_SavePath;
    private RadButton btn_Create;
    private RadLabel lbl_Instruct;
    private RadTextBox txt_Title;
    private PictureBox pictureBox1;
    private RadLabel lbl_Mode;
    private RadDropDownList cmb_Mode;
    private RadLabel label1;

    public DeviceListImportForm()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    /// <summary>
    /// Click event for the Browse Button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_Browse_Click(object sender, EventArgs e)
    {
        
        // Stays -1 unless the read succeeds, so the IOException message shows -1 when reading
        // failed.
        int fileLength = -1;
        
        DialogResult dResult = fDiag.ShowDialog();
        if (dResult == DialogResult.OK)
        {

            string sFilename = fDiag.FileName;

            try
            {
                sSelectedPath = Path.GetDirectoryName(sFilename);
                // Reading the whole file makes an unreadable file raise IOException when it is
                // picked. The path is still accepted after that message.
                fileLength = File.ReadAllText(sFilename).Length;
            }
            catch (IOException)
            {
                MessageBox.Show(fileLength.ToString());
                MessageBox.Show(dResult.ToString());

            }
        }
        else
        {
            // Cancelling clears the path, so the empty-path check in Create stops there.
            txt_SavePath.Text = string.Empty;
            return;

        }

        txt_SavePath.Text = fDiag.FileName;
        btn_Create.Enabled = true;

    }

    /// <summary>
    /// Click Event for the Create button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_Create_Click(object sender, EventArgs e)
    {
        if (txt_SavePath.Text.ToString().Length == 0)
        {
            MessageBox.Show("Please select a .txt file first : Try again");
            return;
        }
        if (cmb_Mode.Text.ToString().Length == 0)
        {
            MessageBox.Show("Please select the Device type first : Try again");
            return;
        }
        string[] fileline1;
        int iEnabled;

        int iEnabled1;
        string sDevice = null;
        iEnabled = 0;
        iEnabled1 = 0;
        string _deviceFilename = SettingsManager.GetDeviceListFileName();
        string _backupDevice = _deviceFilename + ".bk";

        #region File Handling
        if (File.Exists(_deviceFilename))
        {
            if (File.Exists(_backupDevice))  
            {
                File.Delete(_backupDevice);
            }
            // Only "Create New" mode moves the current list to the backup. In "Update Old File"
            // mode the list stays and the writer below appends to it, and any older backup has
            // already been deleted.
            if (cmb_Mode.Text != "Update Old File")
            {
                File.Move(_deviceFilename, _backupDevice);

            }
        }
        // Opened in append mode: it adds to the kept list in update mode, or creates a fresh file
        // after the move.
        StreamWriter sw = new StreamWriter(_deviceFilename, true);
        #endregion File Handling

        #region Array Handling

        // Only the text before the first dot is kept. For example, "site.v2.txt" looks for the
        // name files "site*_TREnames.txt", one for each export row.
        string _nameFilter = Path.GetFileName(txt_SavePath.Text.ToString()).Split('.')[0] + "*_TREnames.txt";
        string[] _nameFiles = Directory.GetFiles(sSelectedPath, _nameFilter);

        string[] lineArr1 = File.ReadAllLines(txt_SavePath.Text.ToString());
        // Counts non-empty lines, which are the rows expected to have a name file. A mismatch only
        // warns and the import continues.
        int _count = File.ReadLines(txt_SavePath.Text.ToString()).Count(x => x.Length > 0);

        if (_nameFiles.Length != _count)
        {
            MessageBox.Show("There might be some missing Channel Names." +
                            System.Environment.NewLine + "Please check the " + txt_SavePath.Text.ToString()
                            + " file");
        }

        #endregion Array Handling

        // Every line of lineArr1 is visited. Empty lines are skipped.
        for (int i = 0; i < lineArr1.Length; i++)
        {
            if (lineArr1[i].Length == 0)
                continue;
            fileline1 = lineArr1[i].Split('\t');

            if (fileline1[1].Length == 0)
                continue;

            sDevice = fileline1[1];
            sDevice.Trim();

            #region Payload Handling
            iEnabled = 0;
            iEnabled1 = 0;
            iEnabled = fileline1[2].IndexOf("(");
            iEnabled1 = fileline1[2].IndexOf(")");

            if (iEnabled < 1 || iEnabled1 < 1)
            {
                MessageBox.Show("Wrong file format : Payload section is wrong " + txt_SavePath.Text.ToString() + "   " + i.ToString() + "    " + lineArr1[i]);
                continue;
            }

            string addr = fileline1[2].Substring(iEnabled + 1, iEnabled1 - iEnabled - 1);

            // Accepts only a dotted four-part address with an optional :port of up to five digits.
            // Any other row is skipped without a message.
            if (addr.Length < 5 || Regex.Matches(addr, "^(25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9])\\.(25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]|0)\\.(25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]|0)\\.(25[0-5]|2[0-4][0-9]|[0-1]{1}[0-9]{2}|[1-9]{1}[0-9]{1}|[0-9])(:[0-9]{1,5})?$").Count == 0)
                continue;

            string devConfig = string.Empty;

            #endregion Payload Handling

            #region Mapping file handling
          
            // Field 6 is the config column. Rows without it, or past the last name file, are
            // skipped.
            if ((devConfig = fileline1[6]) == string.Empty || i >= _nameFiles.Length)
                continue;

            #endregion Mapping file handling

            #region Name Array Handling

            // Name files are paired by the raw line index i, so an empty export line still uses up
            // one name file position.
            string[] nameArr = File.ReadAllLines(_nameFiles[i]);
                        
            if (nameArr.Length == 0)
                continue;
            
            sDevice = fileline1[1];                
            string[] header = nameArr[0].Split('\t');
         
            if (nameArr[0].Length < 5)
                continue;

            // Header row: device, address, config, then the first tab field of the name file's
            // first line.
            sw.WriteLine(sDevice + "," + addr + "," + devConfig + "," + header[0]);                
            #endregion Name Array Handling

            for (int j = 1; j < nameArr.Length; j++)
            {
                string[] split = nameArr[j].Split('\t');                    
                // One row per name entry: trimmed second field, address, config, first field,
                // device. Each entry line needs at least two tab fields.
                sw.WriteLine(split[1].Trim() + "," + addr + "," + devConfig + "," + split[0] + "," + sDevice);
            }
        }

        sw.Close();
        MessageBox.Show("File Successfully Created");

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListImportForm));
        Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
        Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
        this.fDiag = new System.Windows.Forms.OpenFileDialog();
        this.btn_Browse = new Telerik.WinControls.UI.RadButton();
        this.txt_SavePath = new Telerik.WinControls.UI.RadTextBox();
        this.btn_Create = new Telerik.WinControls.UI.RadButton();
        this.lbl_Instruct = new Telerik.WinControls.UI.RadLabel();
        this.txt_Title = new Telerik.WinControls.UI.RadTextBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.lbl_Mode = new Telerik.WinControls.UI.RadLabel();
        this.cmb_Mode = new Telerik.WinControls.UI.RadDropDownList();
        this.label1 = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Browse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txt_SavePath)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Create)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Instruct)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txt_Title)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Mode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmb_Mode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // fDiag
        // 
        this.fDiag.FileName = "devicelist.txt";
        this.fDiag.Filter = ".txt Files|*.txt";
        // 
        // btn_Browse
        // 
        this.btn_Browse.Location = new System.Drawing.Point(359, 118);
        this.btn_Browse.Name = "btn_Browse";
        this.btn_Browse.Size = new System.Drawing.Size(75, 23);
        this.btn_Browse.TabIndex = 0;
        this.btn_Browse.Text = "Browse";
        this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
        // 
        // txt_SavePath
        // 
        this.txt_SavePath.Location = new System.Drawing.Point(25, 120);
        this.txt_SavePath.Name = "txt_SavePath";
        this.txt_SavePath.Size = new System.Drawing.Size(316, 20);
        this.txt_SavePath.TabIndex = 1;
        // 
        // btn_Create
        // 
        this.btn_Create.Enabled = false;
        this.btn_Create.Location = new System.Drawing.Point(25, 242);
        this.btn_Create.Name = "btn_Create";
        this.btn_Create.Size = new System.Drawing.Size(140, 23);
        this.btn_Create.TabIndex = 2;
        this.btn_Create.Text = "Create Device File";
        this.btn_Create.Click += new System.EventHandler(this.btn_Create_Click);
        // 
        // lbl_Instruct
        // 
        this.lbl_Instruct.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Instruct.Location = new System.Drawing.Point(22, 99);
        this.lbl_Instruct.Name = "lbl_Instruct";
        this.lbl_Instruct.Size = new System.Drawing.Size(211, 16);
        this.lbl_Instruct.TabIndex = 3;
        this.lbl_Instruct.Text = "Select the standard .txt file from network";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_Instruct.GetChildAt(0))).Text = "Select the standard .txt file from network";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_Instruct.GetChildAt(0))).Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // txt_Title
        // 
        this.txt_Title.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
        this.txt_Title.BackColor = System.Drawing.Color.White;
        this.txt_Title.CausesValidation = false;
        this.txt_Title.Cursor = System.Windows.Forms.Cursors.Default;
        this.txt_Title.Font = new System.Drawing.Font("MS Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(37)))), ((int)(((byte)(44)))));
        this.txt_Title.Location = new System.Drawing.Point(155, 27);
        this.txt_Title.Name = "txt_Title";
        this.txt_Title.ReadOnly = true;
        this.txt_Title.Size = new System.Drawing.Size(269, 25);
        this.txt_Title.TabIndex = 5;
        this.txt_Title.TabStop = false;
        this.txt_Title.Text = "     Device Creator";
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.txt_Title.GetChildAt(0).GetChildAt(2))).Width = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.txt_Title.GetChildAt(0).GetChildAt(2))).LeftWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.txt_Title.GetChildAt(0).GetChildAt(2))).TopWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.txt_Title.GetChildAt(0).GetChildAt(2))).RightWidth = 0F;
        ((Telerik.WinControls.Primitives.BorderPrimitive)(this.txt_Title.GetChildAt(0).GetChildAt(2))).BottomWidth = 0F;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(25, 12);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(100, 50);
        this.pictureBox1.TabIndex = 6;
        this.pictureBox1.TabStop = false;
        // 
        // lbl_Mode
        // 
        this.lbl_Mode.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Mode.Location = new System.Drawing.Point(22, 217);
        this.lbl_Mode.Name = "lbl_Mode";
        this.lbl_Mode.Size = new System.Drawing.Size(472, 16);
        this.lbl_Mode.TabIndex = 7;
        this.lbl_Mode.Text = "When selected as \'Create New\', the old file will be backuped as *.bk in the same " +
"directory of the file";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_Mode.GetChildAt(0))).Text = "When selected as \'Create New\', the old file will be backuped as *.bk in the same " +
"directory of the file";
        ((Telerik.WinControls.UI.RadLabelElement)(this.lbl_Mode.GetChildAt(0))).Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // cmb_Mode
        // 
        this.cmb_Mode.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        radListDataItem1.Text = "Update Old File";
        radListDataItem2.Text = "Create New";
        this.cmb_Mode.Items.Add(radListDataItem1);
        this.cmb_Mode.Items.Add(radListDataItem2);
        this.cmb_Mode.Location = new System.Drawing.Point(25, 174);
        this.cmb_Mode.Name = "cmb_Mode";
        this.cmb_Mode.Size = new System.Drawing.Size(121, 20);
        this.cmb_Mode.TabIndex = 11;
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(22, 155);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(309, 16);
        this.label1.TabIndex = 10;
        this.label1.Text = "Select the file creation mode from the drop down";
        ((Telerik.WinControls.UI.RadLabelElement)(this.label1.GetChildAt(0))).Text = "Select the file creation mode from the drop down";
        ((Telerik.WinControls.UI.RadLabelElement)(this.label1.GetChildAt(0))).Font = new System.Drawing.Font("MS Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        // 
        // DeviceListImportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(546, 284);
        this.Controls.Add(this.cmb_Mode);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.lbl_Mode);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.txt_Title);
        this.Controls.Add(this.lbl_Instruct);
        this.Controls.Add(this.btn_Create);
        this.Controls.Add(this.txt_SavePath);
        this.Controls.Add(this.btn_Browse);
        this.Name = "Creator";
        this.RootElement.ApplyShapeToControl = true;
        this.Text = "New Device File Creator";
        ((System.ComponentModel.ISupportInitialize)(this.btn_Browse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txt_SavePath)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Create)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Instruct)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txt_Title)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lbl_Mode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmb_Mode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
