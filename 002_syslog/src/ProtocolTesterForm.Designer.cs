using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The window part of ProtocolTesterForm: a settings page (serial console or TCP, opcode, reply
/// wait), a page of 16 tags with four channels each, and a log page. On the tags page the control
/// index of a checkbox in panelAll is the number sent for it (the caption label takes index 0, so
/// the tags are 1 to 16 and the channels 17 to 80), and its status picture box carries that same
/// index as its TabIndex.
/// </summary>
public sealed partial class ProtocolTesterForm
{
    private void InitializeComponent()
    {
        this.radPageView1 = new RadPageView();
        this.radPageViewPage1 = new RadPageViewPage();
        this.radPageViewPage2 = new RadPageViewPage();
        this.radPageViewPage3 = new RadPageViewPage();
        this.panelTop = new Panel();
        this.panelTelnet = new Panel();
        this.panelSerial = new Panel();
        this.panelAll = new Panel();
        this.panelLog = new Panel();
        this.radLabel1 = new RadLabel();
        this.radLabel2 = new RadLabel();
        this.radLabel3 = new RadLabel();
        this.radLabel4 = new RadLabel();
        this.radLabel5 = new RadLabel();
        this.radLabel6 = new RadLabel();
        this.radLabel7 = new RadLabel();
        this.radLabel8 = new RadLabel();
        this.radLabel9 = new RadLabel();
        this.radLabel10 = new RadLabel();
        this.radLabel11 = new RadLabel();
        this.radLabel12 = new RadLabel();
        this.radLabel13 = new RadLabel();
        this.radLabel14 = new RadLabel();
        this.radLabel15 = new RadLabel();
        this.radLabel16 = new RadLabel();
        this.radLabel17 = new RadLabel();
        this.radLabel18 = new RadLabel();
        this.radLabel19 = new RadLabel();
        this.lblChecking = new RadLabel();
        this.btSave = new RadButton();
        this.btPortNames = new RadButton();
        this.btAll = new RadButton();
        this.btSend = new RadButton();
        this.btTagsAll = new RadButton();
        this.btCh1All = new RadButton();
        this.btCh2All = new RadButton();
        this.btCh3All = new RadButton();
        this.btCh4All = new RadButton();
        this.btClear = new RadButton();
        this.btSaveLog = new RadButton();
        this.rbCommandLine = new RadRadioButton();
        this.rbSerialConsole = new RadRadioButton();
        this.txTelnetIp = new RadTextBox();
        this.txLogContent = new RadTextBox();
        this.numericUpDownCH = new RadSpinEditor();
        this.numericUpDownTotalScoutLoop = new RadSpinEditor();
        this.numericUpDownLoopCount = new RadSpinEditor();
        this.numericUpDownMcSec = new RadSpinEditor();
        this.ddlSerialCliPortmName = new RadDropDownList();
        this.ddlSerialCliBand = new RadDropDownList();
        this.ddlSerialCliDataBit = new RadDropDownList();
        this.ddlSerialCliStopBit = new RadDropDownList();
        this.ddlSerialCliParity = new RadDropDownList();
        this.ddlOpCode = new RadDropDownList();
        this.pictureBox1 = new PictureBox();
        RadCheckBox[] boxes =
        {
            this.cbTag01 = new RadCheckBox(), this.cbTag02 = new RadCheckBox(), this.cbTag03 = new RadCheckBox(), this.cbTag04 = new RadCheckBox(),
            this.cbTag05 = new RadCheckBox(), this.cbTag06 = new RadCheckBox(), this.cbTag07 = new RadCheckBox(), this.cbTag08 = new RadCheckBox(),
            this.cbTag09 = new RadCheckBox(), this.cbTag10 = new RadCheckBox(), this.cbTag11 = new RadCheckBox(), this.cbTag12 = new RadCheckBox(),
            this.cbTag13 = new RadCheckBox(), this.cbTag14 = new RadCheckBox(), this.cbTag15 = new RadCheckBox(), this.cbTag16 = new RadCheckBox(),
            this.cbCh1_01 = new RadCheckBox(), this.cbCh1_02 = new RadCheckBox(), this.cbCh1_03 = new RadCheckBox(), this.cbCh1_04 = new RadCheckBox(),
            this.cbCh1_05 = new RadCheckBox(), this.cbCh1_06 = new RadCheckBox(), this.cbCh1_07 = new RadCheckBox(), this.cbCh1_08 = new RadCheckBox(),
            this.cbCh1_09 = new RadCheckBox(), this.cbCh1_10 = new RadCheckBox(), this.cbCh1_11 = new RadCheckBox(), this.cbCh1_12 = new RadCheckBox(),
            this.cbCh1_13 = new RadCheckBox(), this.cbCh1_14 = new RadCheckBox(), this.cbCh1_15 = new RadCheckBox(), this.cbCh1_16 = new RadCheckBox(),
            this.cbCh2_01 = new RadCheckBox(), this.cbCh2_02 = new RadCheckBox(), this.cbCh2_03 = new RadCheckBox(), this.cbCh2_04 = new RadCheckBox(),
            this.cbCh2_05 = new RadCheckBox(), this.cbCh2_06 = new RadCheckBox(), this.cbCh2_07 = new RadCheckBox(), this.cbCh2_08 = new RadCheckBox(),
            this.cbCh2_09 = new RadCheckBox(), this.cbCh2_10 = new RadCheckBox(), this.cbCh2_11 = new RadCheckBox(), this.cbCh2_12 = new RadCheckBox(),
            this.cbCh2_13 = new RadCheckBox(), this.cbCh2_14 = new RadCheckBox(), this.cbCh2_15 = new RadCheckBox(), this.cbCh2_16 = new RadCheckBox(),
            this.cbCh3_01 = new RadCheckBox(), this.cbCh3_02 = new RadCheckBox(), this.cbCh3_03 = new RadCheckBox(), this.cbCh3_04 = new RadCheckBox(),
            this.cbCh3_05 = new RadCheckBox(), this.cbCh3_06 = new RadCheckBox(), this.cbCh3_07 = new RadCheckBox(), this.cbCh3_08 = new RadCheckBox(),
            this.cbCh3_09 = new RadCheckBox(), this.cbCh3_10 = new RadCheckBox(), this.cbCh3_11 = new RadCheckBox(), this.cbCh3_12 = new RadCheckBox(),
            this.cbCh3_13 = new RadCheckBox(), this.cbCh3_14 = new RadCheckBox(), this.cbCh3_15 = new RadCheckBox(), this.cbCh3_16 = new RadCheckBox(),
            this.cbCh4_01 = new RadCheckBox(), this.cbCh4_02 = new RadCheckBox(), this.cbCh4_03 = new RadCheckBox(), this.cbCh4_04 = new RadCheckBox(),
            this.cbCh4_05 = new RadCheckBox(), this.cbCh4_06 = new RadCheckBox(), this.cbCh4_07 = new RadCheckBox(), this.cbCh4_08 = new RadCheckBox(),
            this.cbCh4_09 = new RadCheckBox(), this.cbCh4_10 = new RadCheckBox(), this.cbCh4_11 = new RadCheckBox(), this.cbCh4_12 = new RadCheckBox(),
            this.cbCh4_13 = new RadCheckBox(), this.cbCh4_14 = new RadCheckBox(), this.cbCh4_15 = new RadCheckBox(), this.cbCh4_16 = new RadCheckBox(),
        };
        PictureBox[] marks =
        {
            this.pbTag01 = new PictureBox(), this.pbTag02 = new PictureBox(), this.pbTag03 = new PictureBox(), this.pbTag04 = new PictureBox(),
            this.pbTag05 = new PictureBox(), this.pbTag06 = new PictureBox(), this.pbTag07 = new PictureBox(), this.pbTag08 = new PictureBox(),
            this.pbTag09 = new PictureBox(), this.pbTag10 = new PictureBox(), this.pbTag11 = new PictureBox(), this.pbTag12 = new PictureBox(),
            this.pbTag13 = new PictureBox(), this.pbTag14 = new PictureBox(), this.pbTag15 = new PictureBox(), this.pbTag16 = new PictureBox(),
            this.pbCh1_01 = new PictureBox(), this.pbCh1_02 = new PictureBox(), this.pbCh1_03 = new PictureBox(), this.pbCh1_04 = new PictureBox(),
            this.pbCh1_05 = new PictureBox(), this.pbCh1_06 = new PictureBox(), this.pbCh1_07 = new PictureBox(), this.pbCh1_08 = new PictureBox(),
            this.pbCh1_09 = new PictureBox(), this.pbCh1_10 = new PictureBox(), this.pbCh1_11 = new PictureBox(), this.pbCh1_12 = new PictureBox(),
            this.pbCh1_13 = new PictureBox(), this.pbCh1_14 = new PictureBox(), this.pbCh1_15 = new PictureBox(), this.pbCh1_16 = new PictureBox(),
            this.pbCh2_01 = new PictureBox(), this.pbCh2_02 = new PictureBox(), this.pbCh2_03 = new PictureBox(), this.pbCh2_04 = new PictureBox(),
            this.pbCh2_05 = new PictureBox(), this.pbCh2_06 = new PictureBox(), this.pbCh2_07 = new PictureBox(), this.pbCh2_08 = new PictureBox(),
            this.pbCh2_09 = new PictureBox(), this.pbCh2_10 = new PictureBox(), this.pbCh2_11 = new PictureBox(), this.pbCh2_12 = new PictureBox(),
            this.pbCh2_13 = new PictureBox(), this.pbCh2_14 = new PictureBox(), this.pbCh2_15 = new PictureBox(), this.pbCh2_16 = new PictureBox(),
            this.pbCh3_01 = new PictureBox(), this.pbCh3_02 = new PictureBox(), this.pbCh3_03 = new PictureBox(), this.pbCh3_04 = new PictureBox(),
            this.pbCh3_05 = new PictureBox(), this.pbCh3_06 = new PictureBox(), this.pbCh3_07 = new PictureBox(), this.pbCh3_08 = new PictureBox(),
            this.pbCh3_09 = new PictureBox(), this.pbCh3_10 = new PictureBox(), this.pbCh3_11 = new PictureBox(), this.pbCh3_12 = new PictureBox(),
            this.pbCh3_13 = new PictureBox(), this.pbCh3_14 = new PictureBox(), this.pbCh3_15 = new PictureBox(), this.pbCh3_16 = new PictureBox(),
            this.pbCh4_01 = new PictureBox(), this.pbCh4_02 = new PictureBox(), this.pbCh4_03 = new PictureBox(), this.pbCh4_04 = new PictureBox(),
            this.pbCh4_05 = new PictureBox(), this.pbCh4_06 = new PictureBox(), this.pbCh4_07 = new PictureBox(), this.pbCh4_08 = new PictureBox(),
            this.pbCh4_09 = new PictureBox(), this.pbCh4_10 = new PictureBox(), this.pbCh4_11 = new PictureBox(), this.pbCh4_12 = new PictureBox(),
            this.pbCh4_13 = new PictureBox(), this.pbCh4_14 = new PictureBox(), this.pbCh4_15 = new PictureBox(), this.pbCh4_16 = new PictureBox(),
        };
        this.SuspendLayout();

        // settings page
        this.radLabel1.Location = new Point(12, 12);
        this.rbCommandLine.Location = new Point(12, 44);
        this.rbCommandLine.Size = new Size(200, 20);
        this.radLabel2.Location = new Point(220, 46);
        this.panelTelnet.Location = new Point(32, 70);
        this.panelTelnet.Size = new Size(380, 56);
        this.radLabel5.Location = new Point(0, 4);
        this.txTelnetIp.Location = new Point(130, 2);
        this.txTelnetIp.Size = new Size(160, 20);
        this.radLabel6.Location = new Point(0, 32);
        this.numericUpDownCH.Location = new Point(130, 30);
        this.numericUpDownCH.Size = new Size(100, 20);
        this.numericUpDownCH.Minimum = 1;
        this.numericUpDownCH.Maximum = 65535;
        this.panelTelnet.Controls.AddRange(new Control[] { this.radLabel5, this.txTelnetIp, this.radLabel6, this.numericUpDownCH });
        this.rbSerialConsole.Location = new Point(12, 134);
        this.rbSerialConsole.Size = new Size(200, 20);
        this.radLabel3.Location = new Point(220, 136);
        this.panelSerial.Location = new Point(32, 160);
        this.panelSerial.Size = new Size(380, 136);
        this.radLabel7.Location = new Point(0, 4);
        this.ddlSerialCliPortmName.Location = new Point(130, 2);
        this.ddlSerialCliPortmName.Size = new Size(160, 20);
        this.ddlSerialCliPortmName.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.radLabel8.Location = new Point(0, 30);
        this.ddlSerialCliBand.Location = new Point(130, 28);
        this.ddlSerialCliBand.Size = new Size(160, 20);
        this.ddlSerialCliBand.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.radLabel9.Location = new Point(0, 56);
        this.ddlSerialCliDataBit.Location = new Point(130, 54);
        this.ddlSerialCliDataBit.Size = new Size(160, 20);
        this.ddlSerialCliDataBit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.radLabel10.Location = new Point(0, 82);
        this.ddlSerialCliStopBit.Location = new Point(130, 80);
        this.ddlSerialCliStopBit.Size = new Size(160, 20);
        this.ddlSerialCliStopBit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.radLabel11.Location = new Point(0, 108);
        this.ddlSerialCliParity.Location = new Point(130, 106);
        this.ddlSerialCliParity.Size = new Size(160, 20);
        this.ddlSerialCliParity.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.panelSerial.Controls.AddRange(new Control[]
        {
            this.radLabel7, this.ddlSerialCliPortmName, this.radLabel8, this.ddlSerialCliBand, this.radLabel9, this.ddlSerialCliDataBit,
            this.radLabel10, this.ddlSerialCliStopBit, this.radLabel11, this.ddlSerialCliParity
        });
        this.radLabel16.Location = new Point(12, 310);
        this.ddlOpCode.Location = new Point(162, 308);
        this.ddlOpCode.Size = new Size(160, 20);
        this.ddlOpCode.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.radLabel12.Location = new Point(12, 340);
        this.numericUpDownTotalScoutLoop.Location = new Point(162, 338);
        this.numericUpDownTotalScoutLoop.Size = new Size(100, 20);
        this.numericUpDownTotalScoutLoop.Maximum = 600000;
        this.radLabel13.Location = new Point(270, 340);
        this.radLabel14.Location = new Point(12, 370);
        this.btSave.Location = new Point(12, 400);
        this.btSave.Size = new Size(110, 24);
        this.btSave.Click += new System.EventHandler(this.SaveSetting);
        this.btPortNames.Location = new Point(130, 400);
        this.btPortNames.Size = new Size(110, 24);
        this.btPortNames.Click += new System.EventHandler(this.PortNames);
        this.radLabel4.Location = new Point(250, 404);
        this.pictureBox1.Image = ImageResources.GetLogo();
        this.pictureBox1.Location = new Point(660, 12);
        this.pictureBox1.Size = new Size(80, 40);
        this.panelTop.Dock = DockStyle.Fill;
        this.panelTop.Controls.AddRange(new Control[]
        {
            this.radLabel1, this.rbCommandLine, this.radLabel2, this.panelTelnet, this.rbSerialConsole, this.radLabel3, this.panelSerial,
            this.radLabel16, this.ddlOpCode, this.radLabel12, this.numericUpDownTotalScoutLoop, this.radLabel13, this.radLabel14,
            this.btSave, this.btPortNames, this.radLabel4, this.pictureBox1
        });

        // tags page: the caption first, then the checkboxes in column order, so a checkbox's
        // control index is its number
        this.radLabel15.Location = new Point(680, 12);
        this.panelAll.Controls.Add(this.radLabel15);
        for (int i = 0; i < boxes.Length; i++)
        {
            int column = i / 16, row = i % 16;
            boxes[i].Location = new Point(12 + 130 * column, 40 + 24 * row);
            boxes[i].Size = new Size(84, 20);
            boxes[i].TabIndex = i + 1;
            marks[i].Location = new Point(100 + 130 * column, 42 + 24 * row);
            marks[i].Size = new Size(16, 16);
            marks[i].SizeMode = PictureBoxSizeMode.StretchImage;
            marks[i].TabIndex = i + 1;
            marks[i].TabStop = false;
            this.panelAll.Controls.Add(boxes[i]);
        }
        this.panelAll.Controls.AddRange(marks);
        RadButton[] columnButtons = { this.btTagsAll, this.btCh1All, this.btCh2All, this.btCh3All, this.btCh4All };
        for (int column = 0; column < columnButtons.Length; column++)
        {
            columnButtons[column].Location = new Point(12 + 130 * column, 10);
            columnButtons[column].Size = new Size(104, 24);
            // The text is the toggle's state: this one ticks the column on the first click.
            columnButtons[column].Text = StringTable.Get(-2109431046);
        }
        this.btTagsAll.Click += new System.EventHandler(this.btTransAllTags);
        this.btCh1All.Click += new System.EventHandler(this.btTransAllCh1);
        this.btCh2All.Click += new System.EventHandler(this.btTransAllCh2);
        this.btCh3All.Click += new System.EventHandler(this.btTransAllCh3);
        this.btCh4All.Click += new System.EventHandler(this.btTransAllCh4);
        this.radLabel18.Location = new Point(680, 40);
        this.numericUpDownLoopCount.Location = new Point(680, 60);
        this.numericUpDownLoopCount.Size = new Size(100, 20);
        this.numericUpDownLoopCount.Minimum = 1;
        this.numericUpDownLoopCount.Maximum = 100000;
        this.radLabel19.Location = new Point(680, 90);
        this.numericUpDownMcSec.Location = new Point(680, 110);
        this.numericUpDownMcSec.Size = new Size(100, 20);
        this.numericUpDownMcSec.Maximum = 600000;
        this.btAll.Location = new Point(680, 150);
        this.btAll.Size = new Size(100, 24);
        this.btAll.Text = StringTable.Get(-2109431147);
        this.btAll.Click += new System.EventHandler(this.btTransAll);
        this.btSend.Location = new Point(680, 180);
        this.btSend.Size = new Size(100, 24);
        // The text is the run state: this one starts a run, SendCommand swaps it while running.
        this.btSend.Text = StringTable.Get(-2109431562);
        this.btSend.Click += new System.EventHandler(this.SendCommand);
        this.lblChecking.Location = new Point(680, 212);
        this.lblChecking.Visible = false;
        this.panelAll.Controls.AddRange(new Control[]
        {
            this.btTagsAll, this.btCh1All, this.btCh2All, this.btCh3All, this.btCh4All, this.radLabel18, this.numericUpDownLoopCount,
            this.radLabel19, this.numericUpDownMcSec, this.btAll, this.btSend, this.lblChecking
        });
        this.panelAll.Dock = DockStyle.Fill;

        // log page
        this.radLabel17.Location = new Point(12, 12);
        this.txLogContent.Location = new Point(12, 36);
        this.txLogContent.Size = new Size(760, 380);
        this.txLogContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.txLogContent.Multiline = true;
        this.txLogContent.ReadOnly = true;
        this.txLogContent.ScrollBars = ScrollBars.Vertical;
        this.btClear.Location = new Point(12, 424);
        this.btClear.Size = new Size(110, 24);
        this.btClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btClear.Click += new System.EventHandler(this.btContentClean);
        this.btSaveLog.Location = new Point(130, 424);
        this.btSaveLog.Size = new Size(110, 24);
        this.btSaveLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btSaveLog.Click += new System.EventHandler(this.SaveLog);
        this.panelLog.Dock = DockStyle.Fill;
        this.panelLog.Controls.AddRange(new Control[] { this.radLabel17, this.txLogContent, this.btClear, this.btSaveLog });

        // Selecting the settings page reloads the settings; pagev_change knows it by this text.
        this.radPageViewPage1.Text = StringTable.Get(-2109423800);
        this.radPageViewPage1.Controls.Add(this.panelTop);
        this.radPageViewPage2.Controls.Add(this.panelAll);
        this.radPageViewPage3.Controls.Add(this.panelLog);
        this.radPageView1.Dock = DockStyle.Fill;
        this.radPageView1.Pages.Add(this.radPageViewPage1);
        this.radPageView1.Pages.Add(this.radPageViewPage2);
        this.radPageView1.Pages.Add(this.radPageViewPage3);
        this.radPageView1.SelectedPageChanged += new System.EventHandler(this.pagev_change);

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(800, 500);
        this.Controls.Add(this.radPageView1);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "ProtocolTesterForm";
        this.ResumeLayout(false);
    }
}
