/*
 * Windows Forms test window that sends a command, picked from a fixed list, for each checked box
 * to a device over either a serial port or a TCP connection. It marks each box's status picture
 * and log line by whether the reply contains the chosen command's display text. Connection and
 * command settings live in an INI file: LoadSettings resets the controls and fills them from it,
 * SaveSetting writes them back through the nested IniFile wrapper, and SendCommand reloads them
 * before each run. SendCommand runs on the UI thread and pumps messages with Application.DoEvents,
 * so a click on the Send button during a run can set stopRequested and end it between tags. Status
 * pictures are found by matching a PictureBox TabIndex to the control position of the checked box,
 * through the two small filter classes; the other handlers toggle checkbox groups, clear or save
 * the log, list serial ports and reload settings on a page change.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed partial class ProtocolTesterForm : Telerik.WinControls.UI.RadForm
{
    /// <summary>
    /// Set once the first LoadSettings call has filled the drop-down lists, so later calls from
    /// SendCommand and page changes only reset and reselect instead of adding every item again.
    /// </summary>
    private bool isClick = false;
    /// <summary>
    /// Written by the re-entrant SendCommand call that arrives through Application.DoEvents, polled
    /// by the running send loop before each tag, and cleared at the start of every run.
    /// </summary>
    bool stopRequested = false;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelTop;
    private RadLabel radLabel1;
    private RadButton btSave;
    private RadButton btPortNames;
    private RadLabel radLabel2;
    private RadLabel radLabel3;
    private RadLabel radLabel4;
    private System.Windows.Forms.Panel panelTelnet;
    private RadTextBox txTelnetIp;
    private RadSpinEditor numericUpDownCH;
    private RadLabel radLabel5;
    private RadLabel radLabel6;
    private RadRadioButton rbCommandLine;
    private System.Windows.Forms.Panel panelSerial;
    private RadDropDownList ddlSerialCliPortmName;
    private RadLabel radLabel7;
    private RadLabel radLabel8;
    private RadDropDownList ddlSerialCliStopBit;
    private RadLabel radLabel9;
    private RadDropDownList ddlSerialCliDataBit;
    private RadDropDownList ddlSerialCliBand;
    private RadLabel radLabel10;
    private RadLabel radLabel11;
    private RadDropDownList ddlSerialCliParity;
    private RadRadioButton rbSerialConsole;
    private RadLabel radLabel12;
    private RadLabel radLabel13;
    private RadSpinEditor numericUpDownTotalScoutLoop;
    private RadLabel radLabel14;
    private System.Windows.Forms.Panel panelAll;
    private RadLabel radLabel15;
    private RadLabel radLabel16;
    private RadDropDownList ddlOpCode;
    private RadCheckBox cbTag01;
    private RadCheckBox cbTag02;
    private RadCheckBox cbTag03;
    private RadCheckBox cbTag04;
    private RadCheckBox cbTag05;
    private RadCheckBox cbTag06;
    private RadCheckBox cbTag07;
    private RadCheckBox cbTag08;
    private RadCheckBox cbTag09;
    private RadCheckBox cbTag10;
    private RadCheckBox cbTag11;
    private RadCheckBox cbTag12;
    private RadCheckBox cbTag13;
    private RadCheckBox cbTag14;
    private RadCheckBox cbTag15;
    private RadCheckBox cbTag16;
    private System.Windows.Forms.PictureBox pbTag01;
    private System.Windows.Forms.PictureBox pbTag02;
    private System.Windows.Forms.PictureBox pbTag03;
    private System.Windows.Forms.PictureBox pbTag04;
    private System.Windows.Forms.PictureBox pbTag05;
    private System.Windows.Forms.PictureBox pbTag06;
    private System.Windows.Forms.PictureBox pbTag07;
    private System.Windows.Forms.PictureBox pbTag08;
    private System.Windows.Forms.PictureBox pbTag09;
    private System.Windows.Forms.PictureBox pbTag10;
    private System.Windows.Forms.PictureBox pbTag11;
    private System.Windows.Forms.PictureBox pbTag12;
    private System.Windows.Forms.PictureBox pbTag13;
    private System.Windows.Forms.PictureBox pbTag14;
    private System.Windows.Forms.PictureBox pbTag15;
    private System.Windows.Forms.PictureBox pbTag16;
    private System.Windows.Forms.PictureBox pbCh4_01;
    private RadCheckBox cbCh4_01;
    private System.Windows.Forms.PictureBox pbCh3_01;
    private RadCheckBox cbCh3_01;
    private System.Windows.Forms.PictureBox pbCh2_01;
    private RadCheckBox cbCh2_01;
    private System.Windows.Forms.PictureBox pbCh1_01;
    private RadCheckBox cbCh1_01;
    private RadButton btAll;
    private RadButton btSend;
    private RadButton btTagsAll;
    private System.Windows.Forms.Panel panelLog;
    private RadButton btClear;
    private RadLabel radLabel17;
    private RadTextBox txLogContent;
    private System.Windows.Forms.PictureBox pbCh4_02;
    private System.Windows.Forms.PictureBox pbCh4_03;
    private System.Windows.Forms.PictureBox pbCh4_04;
    private System.Windows.Forms.PictureBox pbCh4_05;
    private System.Windows.Forms.PictureBox pbCh4_06;
    private System.Windows.Forms.PictureBox pbCh4_07;
    private System.Windows.Forms.PictureBox pbCh4_08;
    private System.Windows.Forms.PictureBox pbCh4_09;
    private System.Windows.Forms.PictureBox pbCh4_10;
    private System.Windows.Forms.PictureBox pbCh4_11;
    private System.Windows.Forms.PictureBox pbCh4_12;
    private System.Windows.Forms.PictureBox pbCh4_13;
    private System.Windows.Forms.PictureBox pbCh4_14;
    private System.Windows.Forms.PictureBox pbCh4_15;
    private System.Windows.Forms.PictureBox pbCh4_16;
    private RadCheckBox cbCh4_02;
    private RadCheckBox cbCh4_03;
    private RadCheckBox cbCh4_04;
    private RadCheckBox cbCh4_05;
    private RadCheckBox cbCh4_06;
    private RadCheckBox cbCh4_07;
    private RadCheckBox cbCh4_08;
    private RadCheckBox cbCh4_09;
    private RadCheckBox cbCh4_10;
    private RadCheckBox cbCh4_11;
    private RadCheckBox cbCh4_12;
    private RadCheckBox cbCh4_13;
    private RadCheckBox cbCh4_14;
    private RadCheckBox cbCh4_15;
    private RadCheckBox cbCh4_16;
    private System.Windows.Forms.PictureBox pbCh3_02;
    private System.Windows.Forms.PictureBox pbCh3_03;
    private System.Windows.Forms.PictureBox pbCh3_04;
    private System.Windows.Forms.PictureBox pbCh3_05;
    private System.Windows.Forms.PictureBox pbCh3_06;
    private System.Windows.Forms.PictureBox pbCh3_07;
    private System.Windows.Forms.PictureBox pbCh3_08;
    private System.Windows.Forms.PictureBox pbCh3_09;
    private System.Windows.Forms.PictureBox pbCh3_10;
    private System.Windows.Forms.PictureBox pbCh3_11;
    private System.Windows.Forms.PictureBox pbCh3_12;
    private System.Windows.Forms.PictureBox pbCh3_13;
    private System.Windows.Forms.PictureBox pbCh3_14;
    private System.Windows.Forms.PictureBox pbCh3_15;
    private System.Windows.Forms.PictureBox pbCh3_16;
    private RadCheckBox cbCh3_02;
    private RadCheckBox cbCh3_03;
    private RadCheckBox cbCh3_04;
    private RadCheckBox cbCh3_05;
    private RadCheckBox cbCh3_06;
    private RadCheckBox cbCh3_07;
    private RadCheckBox cbCh3_08;
    private RadCheckBox cbCh3_09;
    private RadCheckBox cbCh3_10;
    private RadCheckBox cbCh3_11;
    private RadCheckBox cbCh3_12;
    private RadCheckBox cbCh3_13;
    private RadCheckBox cbCh3_14;
    private RadCheckBox cbCh3_15;
    private RadCheckBox cbCh3_16;
    private System.Windows.Forms.PictureBox pbCh2_02;
    private System.Windows.Forms.PictureBox pbCh2_03;
    private System.Windows.Forms.PictureBox pbCh2_04;
    private System.Windows.Forms.PictureBox pbCh2_05;
    private System.Windows.Forms.PictureBox pbCh2_06;
    private System.Windows.Forms.PictureBox pbCh2_07;
    private System.Windows.Forms.PictureBox pbCh2_08;
    private System.Windows.Forms.PictureBox pbCh2_09;
    private System.Windows.Forms.PictureBox pbCh2_10;
    private System.Windows.Forms.PictureBox pbCh2_11;
    private System.Windows.Forms.PictureBox pbCh2_12;
    private System.Windows.Forms.PictureBox pbCh2_13;
    private System.Windows.Forms.PictureBox pbCh2_14;
    private System.Windows.Forms.PictureBox pbCh2_15;
    private System.Windows.Forms.PictureBox pbCh2_16;
    private RadCheckBox cbCh2_02;
    private RadCheckBox cbCh2_03;
    private RadCheckBox cbCh2_04;
    private RadCheckBox cbCh2_05;
    private RadCheckBox cbCh2_06;
    private RadCheckBox cbCh2_07;
    private RadCheckBox cbCh2_08;
    private RadCheckBox cbCh2_09;
    private RadCheckBox cbCh2_10;
    private RadCheckBox cbCh2_11;
    private RadCheckBox cbCh2_12;
    private RadCheckBox cbCh2_13;
    private RadCheckBox cbCh2_14;
    private RadCheckBox cbCh2_15;
    private RadCheckBox cbCh2_16;
    private System.Windows.Forms.PictureBox pbCh1_02;
    private System.Windows.Forms.PictureBox pbCh1_03;
    private System.Windows.Forms.PictureBox pbCh1_04;
    private System.Windows.Forms.PictureBox pbCh1_05;
    private System.Windows.Forms.PictureBox pbCh1_06;
    private System.Windows.Forms.PictureBox pbCh1_07;
    private System.Windows.Forms.PictureBox pbCh1_08;
    private System.Windows.Forms.PictureBox pbCh1_09;
    private System.Windows.Forms.PictureBox pbCh1_10;
    private System.Windows.Forms.PictureBox pbCh1_11;
    private System.Windows.Forms.PictureBox pbCh1_12;
    private System.Windows.Forms.PictureBox pbCh1_13;
    private System.Windows.Forms.PictureBox pbCh1_14;
    private System.Windows.Forms.PictureBox pbCh1_15;
    private System.Windows.Forms.PictureBox pbCh1_16;
    private RadCheckBox cbCh1_02;
    private RadCheckBox cbCh1_03;
    private RadCheckBox cbCh1_04;
    private RadCheckBox cbCh1_05;
    private RadCheckBox cbCh1_06;
    private RadCheckBox cbCh1_07;
    private RadCheckBox cbCh1_08;
    private RadCheckBox cbCh1_09;
    private RadCheckBox cbCh1_10;
    private RadCheckBox cbCh1_11;
    private RadCheckBox cbCh1_12;
    private RadCheckBox cbCh1_13;
    private RadCheckBox cbCh1_14;
    private RadCheckBox cbCh1_15;
    private RadCheckBox cbCh1_16;
    private RadButton btCh1All;
    private RadButton btCh2All;
    private RadButton btCh3All;
    private RadButton btCh4All;
    private RadLabel lblChecking;
    private RadButton btSaveLog;
    private System.Windows.Forms.PictureBox pictureBox1;
    private RadLabel radLabel18;
    private RadSpinEditor numericUpDownLoopCount;
    private RadSpinEditor numericUpDownMcSec;
    private RadLabel radLabel19;
    private RadPageView radPageView1;
    private RadPageViewPage radPageViewPage1;
    private RadPageViewPage radPageViewPage2;
    private RadPageViewPage radPageViewPage3;

    /// <summary>
    /// Built once for the type and used only by IsValidHost; its pattern comes from StringTable.
    /// </summary>
    private static readonly System.Text.RegularExpressions.Regex _regex =
        new System.Text.RegularExpressions.Regex(StringTable.Get(-2109344232));

    #region Initial

    public ProtocolTesterForm()
    {
        // InitializeComponent has to run first because ResetStatusIcons and LoadSettings both
        // write to the controls it creates.
        InitializeComponent();
        ResetStatusIcons();
        LoadSettings();
    }

    // Initial
    public void LoadSettings()
    {
        // Fields are first set back to defaults, the drop-down lists are filled on the first call
        // only, and then each key found in the file overrides its default. When the file is
        // missing a message is shown and the defaults stay, with no drop-down selection and
        // neither mode radio checked.
        String setFile = JALVATRA.RadioTools.Common.SettingsManager.GetSettingsFileName();
        // Clearing every field first means that a key absent from the file never leaves a value
        // from an earlier load, or an unsaved edit, in place.
        txTelnetIp.Text = null;
        numericUpDownTotalScoutLoop.Value = 1500;
        numericUpDownCH.Value = 10001;
        ddlSerialCliPortmName.SelectedItem = null;
        ddlSerialCliBand.SelectedItem = null;
        ddlSerialCliDataBit.SelectedItem = null;
        ddlSerialCliStopBit.SelectedItem = null;
        ddlSerialCliParity.SelectedItem = null;
        ddlOpCode.SelectedItem = null;
        rbSerialConsole.CheckState = CheckState.Unchecked;
        rbCommandLine.CheckState = CheckState.Unchecked;
        // Items are added only inside this block and are never cleared, so running it again would
        // append a second copy of every list.
        if (!isClick)
        {
            // 串口下拉列表
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                // Ports are listed as the system reports them at the first load; a port that
                // appears later shows in the PortNames message but not in this list.
                ddlSerialCliPortmName.Items.Add(s);
            }

            if (ddlSerialCliPortmName.Items.Count > 0)
            {
                // Preselects the first port; a saved port name read further down replaces this
                // choice.
                ddlSerialCliPortmName.SelectedIndex = 0;
            }

            // 波特率列表
            var m_9600X = new[]
            {
                StringTable.Get(-2109348881), StringTable.Get(-2109348902), StringTable.Get(-2109348922),
                StringTable.Get(-2109349326), StringTable.Get(-2109349314), StringTable.Get(-2109349333),
                StringTable.Get(-2109349360), StringTable.Get(-2109349347), StringTable.Get(-2109353493),
                StringTable.Get(-2109353519), StringTable.Get(-2109353505)
            };
            // SendCommand reads the selected text of this list with int.Parse for BaudRate, so a
            // serial run opens only when the selected entry is integer text.
            foreach (var c in m_9600X)
            {
                ddlSerialCliBand.Items.Add(c);
            }

            // 数据位
            var m_5875X = new[]
            {
                StringTable.Get(-2109348978), StringTable.Get(-2109348986), StringTable.Get(-2109348962),
                StringTable.Get(-2109348970)
            };
            // The selected entry is likewise parsed with int.Parse into DataBits during a serial
            // run.
            foreach (var m in m_5875X)
            {
                ddlSerialCliDataBit.Items.Add(m);
            }

            // 停止位
            var m_StopBit = new[]
            {
                StringTable.Get(-2109361336), StringTable.Get(-2109349018), StringTable.Get(-2109349010),
                StringTable.Get(-2109349036)
            };
            // SendCommand compares the stop-bit text with these same four StringTable keys, so in
            // this order the entries become StopBits None, One, OnePointFive and Two.
            foreach (var m in m_StopBit)
            {
                ddlSerialCliStopBit.Items.Add(m);
            }

            // 校验位
            var m_ParityX = new[]
            {
                StringTable.Get(-2109353531), StringTable.Get(-2109353934), StringTable.Get(-2109353928),
                StringTable.Get(-2109353947), StringTable.Get(-2109353966)
            };
            // In this order these entries become Parity None, Odd, Even, Mark and Space in
            // SendCommand, again by comparing with the same keys.
            foreach (var m in m_ParityX)
            {
                ddlSerialCliParity.Items.Add(m);
            }

            // 指令
            var m_OpcodeList = new[]
            {
                StringTable.Get(-2109430314), StringTable.Get(-2109341747), StringTable.Get(-2109430725),
                StringTable.Get(-2109430740), StringTable.Get(-2109430687), StringTable.Get(-2109430720),
                StringTable.Get(-2109430594)
            };
            // SendCommand matches each of these seven display names to its own send string, and
            // the selected display name is also the text a reply must contain to pass.
            foreach (var m in m_OpcodeList)
            {
                ddlOpCode.Items.Add(m);
            }

            // Only reached on the first call, after every list has been filled.
            isClick = true;
        }

        // The settings file is never created here; without it the method stops with the defaults
        // set above.
        if (!System.IO.File.Exists(setFile))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109430649) + setFile + StringTable.Get(-2109430644));
            return;
        }

        // Each ReadValue goes straight to the file through the Windows profile API, and every key
        // is read from the same section; an empty result is treated below as keep the default.
        var readSettings = new IniFile(setFile);
        // The address is copied as read, so an absent key leaves the box empty.
        Telerik.WinControls.UI.RadTextBoxBase mconfig = txTelnetIp;
        mconfig.Text = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109353804));

        // total scout loop
        string total = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109362475));
        if (total != string.Empty)
        {
            // Convert.ToInt32 throws on text that is not an integer, and nothing in this method
            // catches it.
            numericUpDownTotalScoutLoop.Value = System.Convert.ToInt32(total);
        }

        // CH
        string ch = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109349584));
        if (ch != string.Empty)
        {
            // The saved CH value, e.g. the default 10001, is what SendCommand later uses as the
            // TCP port.
            numericUpDownCH.Value = System.Convert.ToInt32(ch);
        }

        // CLI Port
        string cliPort = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109353954));
        if (cliPort != string.Empty)
        {
            // IndexOf gives -1 when the saved name is not among the items, for example a port no
            // longer present, and that -1 is assigned as is.
            ddlSerialCliPortmName.SelectedIndex = ddlSerialCliPortmName.Items.IndexOf(cliPort);
        }

        // CLI Stop
        string cliStop = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109349028));
        if (cliStop != string.Empty)
        {
            // Stop bits, data bits, baud rate and parity below all follow the same rule: saved
            // text is matched against the list items, not parsed.
            ddlSerialCliStopBit.SelectedIndex = ddlSerialCliStopBit.Items.IndexOf(cliStop);
        }

        // CLI Databit
        string cliDataBit = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109348874));
        if (cliDataBit != string.Empty)
        {
            ddlSerialCliDataBit.SelectedIndex = ddlSerialCliDataBit.Items.IndexOf(cliDataBit);
        }

        // CLI Baude
        string cliBaud = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109349366));
        if (cliBaud != string.Empty)
        {
            ddlSerialCliBand.SelectedIndex = ddlSerialCliBand.Items.IndexOf(cliBaud);
        }

        // CLI Parity
        string cliParity = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109349218));
        if (cliParity != string.Empty)
        {
            ddlSerialCliParity.SelectedIndex = ddlSerialCliParity.Items.IndexOf(cliParity);
        }

        // OpCode
        String opCode = readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109430984));
        if (opCode != string.Empty)
        {
            // The opcode is matched by display text, so renaming an entry in the list above makes
            // an older saved value select nothing.
            ddlOpCode.SelectedIndex = ddlOpCode.Items.IndexOf(opCode);
        }

        // serial console radio
        if (readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109353752)) == StringTable.Get(-2109430993))
        {
            // A mode counts as selected only when its saved flag equals one fixed string;
            // SaveSetting writes the chosen radio's CheckState text for one flag and another fixed
            // string for the other.
            rbSerialConsole.CheckState = CheckState.Checked;
            rbCommandLine.CheckState = CheckState.Unchecked;
        }

        // TELNET radio
        if (readSettings.ReadValue(StringTable.Get(-2109430586), StringTable.Get(-2109353841)) == StringTable.Get(-2109430993))
        {
            // This key is read after the serial one, so if both flags held the matching value the
            // command-line radio would end up checked.
            rbCommandLine.CheckState = CheckState.Checked;
            rbSerialConsole.CheckState = CheckState.Unchecked;
        }
    }

    /// <summary>
    /// Returns whether _regex matches the given text; Regex.IsMatch throws ArgumentNullException
    /// when the text is null.
    /// </summary>
    public static bool IsValidHost(string ip)
    {
        return _regex.IsMatch(ip);
    }

    #endregion

    #region 保存Save

    /// <summary>
    /// Each of three checks, an existing file, a chosen mode and a chosen opcode, shows a message
    /// and returns before any key is written. Only the fields of the chosen mode are written, so
    /// the other mode keeps its last saved values apart from the two mode flags, which every save
    /// rewrites.
    /// </summary>
    private void SaveSetting(object sender, EventArgs e)
    {
        String file = JALVATRA.RadioTools.Common.SettingsManager.GetSettingsFileName();
        if (!System.IO.File.Exists(file))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109430649) + file + StringTable.Get(-2109431015));
            return;
        }

        if (rbSerialConsole.CheckState != CheckState.Checked &&
            rbCommandLine.CheckState != CheckState.Checked)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109430932));
            return;
        }

        if (ddlOpCode.SelectedIndex == -1)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109430909));
            return;
        }

        var writeSettings = new IniFile(file);
        var config = txTelnetIp;
        // The address is checked before any command-line key is written; an address the regex
        // rejects returns without saving anything.
        if (rbCommandLine.CheckState == CheckState.Checked)
        {
            if (!IsValidHost(config.Text.ToString()))
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109430833));
                return;
            }

            // Both mode flags are written in this branch and in the serial branch, so the flags
            // always reflect the mode of the latest save.
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109353804), config.Text.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109353841), rbCommandLine.CheckState.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109353752), StringTable.Get(-2109362172));
            // CH is saved only in command-line mode.
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109349584), numericUpDownCH.Value.ToString());
        }

        if (rbSerialConsole.CheckState == CheckState.Checked)
        {
            // All five serial lists need a selection; if any is empty the method returns before
            // any serial key is written.
            if (ddlSerialCliPortmName.SelectedItem == null || ddlSerialCliBand.SelectedItem == null ||
                ddlSerialCliDataBit.SelectedItem == null || ddlSerialCliStopBit.SelectedItem == null ||
                ddlSerialCliParity.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431265));
                return;
            }

            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109353954), ddlSerialCliPortmName.SelectedItem.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109349028), ddlSerialCliStopBit.SelectedItem.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109348874), ddlSerialCliDataBit.SelectedItem.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109349366), ddlSerialCliBand.SelectedItem.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109349218), ddlSerialCliParity.SelectedItem.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109353752), rbSerialConsole.CheckState.ToString());
            writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109353841), StringTable.Get(-2109362172));
        }

        // These two keys are written for either mode, and only after the mode-specific checks have
        // passed.
        writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109362475), numericUpDownTotalScoutLoop.Value.ToString());
        writeSettings.WriteValue(StringTable.Get(-2109430586), StringTable.Get(-2109430984), ddlOpCode.SelectedItem.ToString());

        System.Windows.Forms.Control txtLog = txLogContent;
        // A timestamped line confirms the save; it is appended, so earlier log text stays.
        txtLog.Text += DateTime.Now.ToString() + StringTable.Get(-2109431119) + Environment.NewLine;
    }


    private void PortNames(object sender, EventArgs e)
    {
        // Ports are read at the time of the click, each preceded by a fixed separator string; with
        // no ports the message holds only its leading text.
        String[] portsInfo = System.IO.Ports.SerialPort.GetPortNames();
        var ss = string.Empty;
        foreach (string portInfo in portsInfo)
        {
            ss += StringTable.Get(-2109349959) + portInfo;
        }

        System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109368348) + ss);
    }

    #endregion

    #region ALL CASE

    /// <summary>
    /// The button's caption holds the toggle state: when it equals one fixed caption all 80
    /// checkboxes, 16 tags and 16 for each of four channels, are checked and the caption swaps to a
    /// second string; any other caption unchecks them all and restores the first. The captions of
    /// the per-group buttons are not changed here.
    /// </summary>
    private void btTransAll(object sender, EventArgs e)
    {
        if (btAll.Text.ToString() == StringTable.Get(-2109431147))
        {
            // Tags
            cbTag01.Checked = true;
            cbTag02.Checked = true;
            cbTag03.Checked = true;
            cbTag04.Checked = true;
            cbTag05.Checked = true;
            cbTag06.Checked = true;
            cbTag07.Checked = true;
            cbTag08.Checked = true;
            cbTag09.Checked = true;
            cbTag10.Checked = true;
            cbTag11.Checked = true;
            cbTag12.Checked = true;
            cbTag13.Checked = true;
            cbTag14.Checked = true;
            cbTag15.Checked = true;
            cbTag16.Checked = true;

            // Ch1
            cbCh1_01.Checked = true;
            cbCh1_02.Checked = true;
            cbCh1_03.Checked = true;
            cbCh1_04.Checked = true;
            cbCh1_05.Checked = true;
            cbCh1_06.Checked = true;
            cbCh1_07.Checked = true;
            cbCh1_08.Checked = true;
            cbCh1_09.Checked = true;
            cbCh1_10.Checked = true;
            cbCh1_11.Checked = true;
            cbCh1_12.Checked = true;
            cbCh1_13.Checked = true;
            cbCh1_14.Checked = true;
            cbCh1_15.Checked = true;
            cbCh1_16.Checked = true;

            // Ch2
            cbCh2_01.Checked = true;
            cbCh2_02.Checked = true;
            cbCh2_03.Checked = true;
            cbCh2_04.Checked = true;
            cbCh2_05.Checked = true;
            cbCh2_06.Checked = true;
            cbCh2_07.Checked = true;
            cbCh2_08.Checked = true;
            cbCh2_09.Checked = true;
            cbCh2_10.Checked = true;
            cbCh2_11.Checked = true;
            cbCh2_12.Checked = true;
            cbCh2_13.Checked = true;
            cbCh2_14.Checked = true;
            cbCh2_15.Checked = true;
            cbCh2_16.Checked = true;

            // Ch3
            cbCh3_01.Checked = true;
            cbCh3_02.Checked = true;
            cbCh3_03.Checked = true;
            cbCh3_04.Checked = true;
            cbCh3_05.Checked = true;
            cbCh3_06.Checked = true;
            cbCh3_07.Checked = true;
            cbCh3_08.Checked = true;
            cbCh3_09.Checked = true;
            cbCh3_10.Checked = true;
            cbCh3_11.Checked = true;
            cbCh3_12.Checked = true;
            cbCh3_13.Checked = true;
            cbCh3_14.Checked = true;
            cbCh3_15.Checked = true;
            cbCh3_16.Checked = true;

            // Ch4
            cbCh4_01.Checked = true;
            cbCh4_02.Checked = true;
            cbCh4_03.Checked = true;
            cbCh4_04.Checked = true;
            cbCh4_05.Checked = true;
            cbCh4_06.Checked = true;
            cbCh4_07.Checked = true;
            cbCh4_08.Checked = true;
            cbCh4_09.Checked = true;
            cbCh4_10.Checked = true;
            cbCh4_11.Checked = true;
            cbCh4_12.Checked = true;
            cbCh4_13.Checked = true;
            cbCh4_14.Checked = true;
            cbCh4_15.Checked = true;
            cbCh4_16.Checked = true;
            // Swapping the caption is what sends the next click down the other branch.
            btAll.Text = StringTable.Get(-2109431164);
        }
        else
        {
            // Tags
            cbTag01.Checked = false;
            cbTag02.Checked = false;
            cbTag03.Checked = false;
            cbTag04.Checked = false;
            cbTag05.Checked = false;
            cbTag06.Checked = false;
            cbTag07.Checked = false;
            cbTag08.Checked = false;
            cbTag09.Checked = false;
            cbTag10.Checked = false;
            cbTag11.Checked = false;
            cbTag12.Checked = false;
            cbTag13.Checked = false;
            cbTag14.Checked = false;
            cbTag15.Checked = false;
            cbTag16.Checked = false;

            // Ch1
            cbCh1_01.Checked = false;
            cbCh1_02.Checked = false;
            cbCh1_03.Checked = false;
            cbCh1_04.Checked = false;
            cbCh1_05.Checked = false;
            cbCh1_06.Checked = false;
            cbCh1_07.Checked = false;
            cbCh1_08.Checked = false;
            cbCh1_09.Checked = false;
            cbCh1_10.Checked = false;
            cbCh1_11.Checked = false;
            cbCh1_12.Checked = false;
            cbCh1_13.Checked = false;
            cbCh1_14.Checked = false;
            cbCh1_15.Checked = false;
            cbCh1_16.Checked = false;

            // Ch2
            cbCh2_01.Checked = false;
            cbCh2_02.Checked = false;
            cbCh2_03.Checked = false;
            cbCh2_04.Checked = false;
            cbCh2_05.Checked = false;
            cbCh2_06.Checked = false;
            cbCh2_07.Checked = false;
            cbCh2_08.Checked = false;
            cbCh2_09.Checked = false;
            cbCh2_10.Checked = false;
            cbCh2_11.Checked = false;
            cbCh2_12.Checked = false;
            cbCh2_13.Checked = false;
            cbCh2_14.Checked = false;
            cbCh2_15.Checked = false;
            cbCh2_16.Checked = false;

            // Ch3
            cbCh3_01.Checked = false;
            cbCh3_02.Checked = false;
            cbCh3_03.Checked = false;
            cbCh3_04.Checked = false;
            cbCh3_05.Checked = false;
            cbCh3_06.Checked = false;
            cbCh3_07.Checked = false;
            cbCh3_08.Checked = false;
            cbCh3_09.Checked = false;
            cbCh3_10.Checked = false;
            cbCh3_11.Checked = false;
            cbCh3_12.Checked = false;
            cbCh3_13.Checked = false;
            cbCh3_14.Checked = false;
            cbCh3_15.Checked = false;
            cbCh3_16.Checked = false;

            // Ch4
            cbCh4_01.Checked = false;
            cbCh4_02.Checked = false;
            cbCh4_03.Checked = false;
            cbCh4_04.Checked = false;
            cbCh4_05.Checked = false;
            cbCh4_06.Checked = false;
            cbCh4_07.Checked = false;
            cbCh4_08.Checked = false;
            cbCh4_09.Checked = false;
            cbCh4_10.Checked = false;
            cbCh4_11.Checked = false;
            cbCh4_12.Checked = false;
            cbCh4_13.Checked = false;
            cbCh4_14.Checked = false;
            cbCh4_15.Checked = false;
            cbCh4_16.Checked = false;
            // Restoring the first caption lets the next click check everything again.
            btAll.Text = StringTable.Get(-2109431147);
        }
    }

    /// <summary>
    /// Same caption-as-state toggle as btTransAll, limited to the 16 tag checkboxes and driven by a
    /// pair of caption strings that the four channel buttons also use.
    /// </summary>
    private void btTransAllTags(object sender, EventArgs e)
    {
        if (btTagsAll.Text.ToString() == StringTable.Get(-2109431046))
        {
            cbTag01.Checked = true;
            cbTag02.Checked = true;
            cbTag03.Checked = true;
            cbTag04.Checked = true;
            cbTag05.Checked = true;
            cbTag06.Checked = true;
            cbTag07.Checked = true;
            cbTag08.Checked = true;
            cbTag09.Checked = true;
            cbTag10.Checked = true;
            cbTag11.Checked = true;
            cbTag12.Checked = true;
            cbTag13.Checked = true;
            cbTag14.Checked = true;
            cbTag15.Checked = true;
            cbTag16.Checked = true;
            btTagsAll.Text = StringTable.Get(-2109431063);
        }
        else
        {
            cbTag01.Checked = false;
            cbTag02.Checked = false;
            cbTag03.Checked = false;
            cbTag04.Checked = false;
            cbTag05.Checked = false;
            cbTag06.Checked = false;
            cbTag07.Checked = false;
            cbTag08.Checked = false;
            cbTag09.Checked = false;
            cbTag10.Checked = false;
            cbTag11.Checked = false;
            cbTag12.Checked = false;
            cbTag13.Checked = false;
            cbTag14.Checked = false;
            cbTag15.Checked = false;
            cbTag16.Checked = false;
            btTagsAll.Text = StringTable.Get(-2109431046);
        }
    }

    private void SaveLog(object sender, EventArgs e)
    {
        // Writes the whole log box to the chosen file and replaces any existing file of that name;
        // cancelling the dialog writes nothing.
        var dialog = new System.Windows.Forms.SaveFileDialog { Filter = StringTable.Get(-2109355823) };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            System.IO.File.WriteAllText(dialog.FileName, txLogContent.Text);
        }
    }

    /// <summary>
    /// Caption-driven toggle for the 16 channel-1 checkboxes; the Ch2 to Ch4 handlers repeat it for
    /// their own rows and buttons.
    /// </summary>
    private void btTransAllCh1(object sender, EventArgs e)
    {
        if (btCh1All.Text.ToString() == StringTable.Get(-2109431046))
        {
            cbCh1_01.Checked = true;
            cbCh1_02.Checked = true;
            cbCh1_03.Checked = true;
            cbCh1_04.Checked = true;
            cbCh1_05.Checked = true;
            cbCh1_06.Checked = true;
            cbCh1_07.Checked = true;
            cbCh1_08.Checked = true;
            cbCh1_09.Checked = true;
            cbCh1_10.Checked = true;
            cbCh1_11.Checked = true;
            cbCh1_12.Checked = true;
            cbCh1_13.Checked = true;
            cbCh1_14.Checked = true;
            cbCh1_15.Checked = true;
            cbCh1_16.Checked = true;
            btCh1All.Text = StringTable.Get(-2109431063);
        }
        else
        {
            cbCh1_01.Checked = false;
            cbCh1_02.Checked = false;
            cbCh1_03.Checked = false;
            cbCh1_04.Checked = false;
            cbCh1_05.Checked = false;
            cbCh1_06.Checked = false;
            cbCh1_07.Checked = false;
            cbCh1_08.Checked = false;
            cbCh1_09.Checked = false;
            cbCh1_10.Checked = false;
            cbCh1_11.Checked = false;
            cbCh1_12.Checked = false;
            cbCh1_13.Checked = false;
            cbCh1_14.Checked = false;
            cbCh1_15.Checked = false;
            cbCh1_16.Checked = false;
            btCh1All.Text = StringTable.Get(-2109431046);
        }
    }

    /// <summary>
    /// Same toggle for the channel-2 row, keyed on btCh2All's own caption.
    /// </summary>
    private void btTransAllCh2(object sender, EventArgs e)
    {
        if (btCh2All.Text.ToString() == StringTable.Get(-2109431046))
        {
            cbCh2_01.Checked = true;
            cbCh2_02.Checked = true;
            cbCh2_03.Checked = true;
            cbCh2_04.Checked = true;
            cbCh2_05.Checked = true;
            cbCh2_06.Checked = true;
            cbCh2_07.Checked = true;
            cbCh2_08.Checked = true;
            cbCh2_09.Checked = true;
            cbCh2_10.Checked = true;
            cbCh2_11.Checked = true;
            cbCh2_12.Checked = true;
            cbCh2_13.Checked = true;
            cbCh2_14.Checked = true;
            cbCh2_15.Checked = true;
            cbCh2_16.Checked = true;
            btCh2All.Text = StringTable.Get(-2109431063);
        }
        else
        {
            cbCh2_01.Checked = false;
            cbCh2_02.Checked = false;
            cbCh2_03.Checked = false;
            cbCh2_04.Checked = false;
            cbCh2_05.Checked = false;
            cbCh2_06.Checked = false;
            cbCh2_07.Checked = false;
            cbCh2_08.Checked = false;
            cbCh2_09.Checked = false;
            cbCh2_10.Checked = false;
            cbCh2_11.Checked = false;
            cbCh2_12.Checked = false;
            cbCh2_13.Checked = false;
            cbCh2_14.Checked = false;
            cbCh2_15.Checked = false;
            cbCh2_16.Checked = false;
            btCh2All.Text = StringTable.Get(-2109431046);
        }
    }

    /// <summary>
    /// Same toggle for the channel-3 row, keyed on btCh3All's own caption.
    /// </summary>
    private void btTransAllCh3(object sender, EventArgs e)
    {
        if (btCh3All.Text.ToString() == StringTable.Get(-2109431046))
        {
            cbCh3_01.Checked = true;
            cbCh3_02.Checked = true;
            cbCh3_03.Checked = true;
            cbCh3_04.Checked = true;
            cbCh3_05.Checked = true;
            cbCh3_06.Checked = true;
            cbCh3_07.Checked = true;
            cbCh3_08.Checked = true;
            cbCh3_09.Checked = true;
            cbCh3_10.Checked = true;
            cbCh3_11.Checked = true;
            cbCh3_12.Checked = true;
            cbCh3_13.Checked = true;
            cbCh3_14.Checked = true;
            cbCh3_15.Checked = true;
            cbCh3_16.Checked = true;
            btCh3All.Text = StringTable.Get(-2109431063);
        }
        else
        {
            cbCh3_01.Checked = false;
            cbCh3_02.Checked = false;
            cbCh3_03.Checked = false;
            cbCh3_04.Checked = false;
            cbCh3_05.Checked = false;
            cbCh3_06.Checked = false;
            cbCh3_07.Checked = false;
            cbCh3_08.Checked = false;
            cbCh3_09.Checked = false;
            cbCh3_10.Checked = false;
            cbCh3_11.Checked = false;
            cbCh3_12.Checked = false;
            cbCh3_13.Checked = false;
            cbCh3_14.Checked = false;
            cbCh3_15.Checked = false;
            cbCh3_16.Checked = false;
            btCh3All.Text = StringTable.Get(-2109431046);
        }
    }

    /// <summary>
    /// Same toggle for the channel-4 row, keyed on btCh4All's own caption.
    /// </summary>
    private void btTransAllCh4(object sender, EventArgs e)
    {
        if (btCh4All.Text.ToString() == StringTable.Get(-2109431046))
        {
            cbCh4_01.Checked = true;
            cbCh4_02.Checked = true;
            cbCh4_03.Checked = true;
            cbCh4_04.Checked = true;
            cbCh4_05.Checked = true;
            cbCh4_06.Checked = true;
            cbCh4_07.Checked = true;
            cbCh4_08.Checked = true;
            cbCh4_09.Checked = true;
            cbCh4_10.Checked = true;
            cbCh4_11.Checked = true;
            cbCh4_12.Checked = true;
            cbCh4_13.Checked = true;
            cbCh4_14.Checked = true;
            cbCh4_15.Checked = true;
            cbCh4_16.Checked = true;
            btCh4All.Text = StringTable.Get(-2109431063);
        }
        else
        {
            cbCh4_01.Checked = false;
            cbCh4_02.Checked = false;
            cbCh4_03.Checked = false;
            cbCh4_04.Checked = false;
            cbCh4_05.Checked = false;
            cbCh4_06.Checked = false;
            cbCh4_07.Checked = false;
            cbCh4_08.Checked = false;
            cbCh4_09.Checked = false;
            cbCh4_10.Checked = false;
            cbCh4_11.Checked = false;
            cbCh4_12.Checked = false;
            cbCh4_13.Checked = false;
            cbCh4_14.Checked = false;
            cbCh4_15.Checked = false;
            cbCh4_16.Checked = false;
            btCh4All.Text = StringTable.Get(-2109431046);
        }
    }

    #endregion

    #region 傳送

    /// <summary>
    /// A run resets the icons, reloads saved settings, maps the chosen opcode display name to its
    /// send string and builds one command per checked box. Then, for each of numericUpDownLoopCount
    /// passes, it sends every command over the chosen link, waits, reads the reply and marks pass
    /// or fail. Every return after the caption has changed restores it and hides lblChecking, so
    /// the button can start a new run.
    /// </summary>
    private void SendCommand(object sender, EventArgs e)
    {
        // During a run the caption is the busy string set further down, so this click reached here
        // through Application.DoEvents inside the running loop; it only raises stopRequested and
        // returns, and the outer call sees the flag before its next tag.
        if (btSend.Text == StringTable.Get(-2109431074))
        {
            // 中断
            stopRequested = true;
            System.Windows.Forms.Application.DoEvents();
            return;
        }
        else
        {
            // Icons go back to idle so that a box left out of this run does not show an earlier
            // result.
            ResetStatusIcons();
            // reset flag
            stopRequested = false;
            // Reloading replaces unsaved edits in the form with the saved values, so a run uses
            // what the file holds; with no file the opcode selection is cleared and the check
            // below stops the run.
            LoadSettings();
        }

        if (ddlOpCode.SelectedItem == null)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431544));
            return;
        }

        string sOpCode = string.Empty;
        // The seven checks are independent, so if two display names were equal the later mapping
        // would win.
        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109430314))
        {
            sOpCode = StringTable.Get(-2109431090);
        }

        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109341747))
        {
            sOpCode = StringTable.Get(-2109431498);
        }

        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109430725))
        {
            sOpCode = StringTable.Get(-2109431491);
        }

        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109430740))
        {
            sOpCode = StringTable.Get(-2109431516);
        }

        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109430687))
        {
            sOpCode = StringTable.Get(-2109431533);
        }

        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109430720))
        {
            sOpCode = StringTable.Get(-2109431526);
        }

        if (ddlOpCode.SelectedItem.ToString() == StringTable.Get(-2109430594))
        {
            sOpCode = StringTable.Get(-2109431551);
        }

        // An empty send string means the selected text matched none of the seven names.
        if (sOpCode.Length == 0)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431544));
            return;
        }

        // The display name, not the send string, is what a reply has to contain to count as a
        // pass.
        string sel_OpCode = ddlOpCode.SelectedItem.ToString();

        if (rbSerialConsole.CheckState != CheckState.Checked &&
            rbCommandLine.CheckState != CheckState.Checked)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431378));
            return;
        }

        // Tags
        string[] tagOnlyCmd = new string[80];
        // tagOnlyCmd, declared just above, has room for 80 indices; count is the next free slot,
        // so filled entries are always contiguous from slot 0.
        int count = 0;
        // Every checked control in panelAll with the same runtime type as cbTag01 adds its
        // position in panelAll.Controls; e.g. a checked box at position 12 adds "12", the number
        // that is sent and later matched against a PictureBox TabIndex.
        for (int i = 0; i < panelAll.Controls.Count; i++)
        {
            if ((panelAll.Controls[i].GetType() == cbTag01.GetType()) &&
                ((RadCheckBox)panelAll.Controls[i]).Checked)
            {
                tagOnlyCmd[count] = i.ToString();
                count++;
            }
        }

        // Counting non-null entries gives the same number as count, since slots are filled in
        // order.
        int tagOnlyNum = System.Linq.Enumerable.Count(tagOnlyCmd, s => s != null);
        if (tagOnlyNum == 0)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431351));
            return;
        }

        // Each command is a fixed prefix, the control position and the send string; the log gets
        // one line per command before anything is sent.
        string[] t = new string[tagOnlyNum];
        for (int i = 0; i < tagOnlyNum; i++)
        {
            t[i] = StringTable.Get(-2109351779) + tagOnlyCmd[i] + sOpCode;
            txLogContent.Text += StringTable.Get(-2109351779) + tagOnlyCmd[i] + StringTable.Get(-2109431779) + Environment.NewLine;
        }

        // From here on a click on Send takes the stop branch at the top; DoEvents repaints the
        // caption and label before the blocking work starts.
        btSend.Text = StringTable.Get(-2109431074);
        lblChecking.Visible = true;
        System.Windows.Forms.Application.DoEvents();

        // This spin editor supplies a wait in milliseconds: the serial path sleeps this long after
        // each write, and the TCP path uses it both as ReceiveTimeout and as the length of its
        // polling loop; the default 1500 gives 1.5 s per tag over serial.
        int sleeptimex = System.Convert.ToInt32(numericUpDownTotalScoutLoop.Value.ToString());
        string n = txTelnetIp.Text.ToString();
        int port = System.Convert.ToInt32(numericUpDownCH.Value);
        // The Text of each list is read rather than SelectedItem, so an empty selection gives an
        // empty string, which int.Parse below rejects.
        string portName = ddlSerialCliPortmName.Text.ToString();
        string baudRate = ddlSerialCliBand.Text.ToString();
        string dataBit = ddlSerialCliDataBit.Text.ToString();
        string stopBit = ddlSerialCliStopBit.Text.ToString();
        string parity = ddlSerialCliParity.Text.ToString();

        // The else branch serves command-line mode, the only other choice left after the mode
        // check above.
        if (rbSerialConsole.CheckState == CheckState.Checked)
        {
            txLogContent.Text += StringTable.Get(-2109431690) + Environment.NewLine;
            var sp = new System.IO.Ports.SerialPort();
            try
            {
                // A setting the port rejects returns after restoring the Send button and hiding
                // the label, the same as a failed Open below.
                try
                {
                    sp.PortName = portName;
                    // A FormatException from either parse, like any other exception in this block,
                    // goes to the catch below.
                    sp.BaudRate = int.Parse(baudRate);
                    sp.DataBits = int.Parse(dataBit);

                    // SerialPort rejects StopBits.None with an ArgumentOutOfRangeException, so
                    // choosing the first stop-bit entry ends in the catch; text matching none of
                    // the four keeps the port's default.
                    if (stopBit == StringTable.Get(-2109361336)) { sp.StopBits = System.IO.Ports.StopBits.None; }

                    if (stopBit == StringTable.Get(-2109349018)) { sp.StopBits = System.IO.Ports.StopBits.One; }

                    if (stopBit == StringTable.Get(-2109349010)) { sp.StopBits = System.IO.Ports.StopBits.OnePointFive; }

                    if (stopBit == StringTable.Get(-2109349036)) { sp.StopBits = System.IO.Ports.StopBits.Two; }

                    // Parity text matching none of the five strings likewise keeps the port's
                    // default.
                    if (parity == StringTable.Get(-2109353531)) { sp.Parity = System.IO.Ports.Parity.None; }

                    if (parity == StringTable.Get(-2109353934)) { sp.Parity = System.IO.Ports.Parity.Odd; }

                    if (parity == StringTable.Get(-2109353928)) { sp.Parity = System.IO.Ports.Parity.Even; }

                    if (parity == StringTable.Get(-2109353947)) { sp.Parity = System.IO.Ports.Parity.Mark; }

                    if (parity == StringTable.Get(-2109353966)) { sp.Parity = System.IO.Ports.Parity.Space; }
                }
                catch
                {
                    // The caught exception is not inspected; the message names only the port.
                    System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431730) + portName + StringTable.Get(-2109431648));
                    btSend.Text = StringTable.Get(-2109431562);
                    lblChecking.Visible = false;
                    System.Windows.Forms.Application.DoEvents();
                    return;
                }

                try
                {
                    // Open fails for a port that is missing or already in use; on that return the
                    // outer finally still disposes sp.
                    sp.Open();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431730) + portName + StringTable.Get(-2109431648));
                    btSend.Text = StringTable.Get(-2109431562);
                    lblChecking.Visible = false;
                    System.Windows.Forms.Application.DoEvents();
                    return;
                }

                string txt_receive = string.Empty;
                // Both branches of the pass check below overwrite this for every tag before it is
                // logged, so this initial value is never shown.
                string txt_receive_2 = StringTable.Get(-2109431579);
                // Passes run from 1 to the loop count inclusive; a count of 0 skips straight to
                // the closing log line.
                for (int count_prog = 1; count_prog <= (int)numericUpDownLoopCount.Value; count_prog++)
                {
                    for (int i = 0; i < tagOnlyNum; i++)
                    {
                        // A new filter for each tag carries that tag's index into the
                        // FirstOrDefault search below.
                        var filter = new SerialControlFilter();
                        lblChecking.Text = string.Empty;
                        txt_receive = string.Empty;

                        // The control position is recovered from the command: take the part before
                        // the first '#', drop its last character when it contains the first
                        // opcode's send string, then strip the fixed prefix before
                        // Convert.ToInt32.
                        string[] channel_num = t[i].Split('#');
                        if (channel_num[0].Contains(StringTable.Get(-2109431090)))
                        {
                            channel_num[0] = channel_num[0].Substring(0, channel_num[0].Length - 1);
                        }

                        filter.serialIndex = System.Convert.ToInt32(channel_num[0].Replace(StringTable.Get(-2109351779), string.Empty).ToString());
                        // FirstOrDefault returns the first PictureBox in panelAll whose TabIndex
                        // equals the index, or null when none does.
                        var result1_show = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<System.Windows.Forms.PictureBox>(panelAll.Controls), filter.Matches);

                        // The label shows a fixed text plus the part being tested; DoEvents
                        // repaints it and lets a waiting stop click run before the flag is read.
                        lblChecking.Text = StringTable.Get(-2109431593) + channel_num[0].ToString();
                        System.Windows.Forms.Application.DoEvents();
                        // A stop takes effect only here, between tags, so a wait already under way
                        // finishes first; the finally block still disposes the port on this
                        // return.
                        if (stopRequested)
                        {
                            // 中断
                            btSend.Text = StringTable.Get(-2109431562);
                            lblChecking.Visible = false;
                            return;
                        }

                        // SerialPort.Write(string) encodes with the port's Encoding, which is
                        // ASCII unless changed.
                        sp.Write(t[i]);
                        // The UI thread is blocked for the whole wait, so the window does not
                        // repaint until the next DoEvents.
                        System.Threading.Thread.Sleep(sleeptimex);

                        try
                        {
                            txt_receive = string.Empty;
                            // ReadExisting returns only what arrived during the sleep and does not
                            // wait; a read exception is swallowed and the reply stays empty, which
                            // counts as a fail.
                            txt_receive = sp.ReadExisting();
                        }
                        catch
                        {
                        }

                        // A pass needs the display name anywhere in the reply; the logged copy
                        // drops the reply's last character, e.g. "ABC\r" is logged as "ABC".
                        if (txt_receive.Contains(sel_OpCode))
                        {
                            txt_receive_2 = StringTable.Get(-2109431616) + txt_receive.Substring(0, txt_receive.Length - 1) + StringTable.Get(-2109354316);
                            result1_show.Image = (System.Drawing.Image)ImageResources.PassIcon();
                        }
                        else
                        {
                            // The length check keeps Substring from being asked for length -1 on
                            // an empty reply.
                            if (txt_receive.Length > 0)
                            {
                                txt_receive_2 = StringTable.Get(-2109423817) + txt_receive.Substring(0, txt_receive.Length - 1) + StringTable.Get(-2109354316);
                            }
                            else
                            {
                                txt_receive_2 = StringTable.Get(-2109423817) + txt_receive + StringTable.Get(-2109354316);
                            }

                            result1_show.Image = (System.Drawing.Image)ImageResources.FailIcon();
                        }

                        // One line per tag per pass, so with 3 tags and 2 passes the log gains 6
                        // result lines.
                        txLogContent.Text += channel_num[0] + StringTable.Get(-2109423833) + txt_receive_2 + Environment.NewLine;
                    }

                    // This pause between passes exists only on the serial path; the TCP loop has
                    // none.
                    System.Threading.Thread.Sleep((int)numericUpDownMcSec.Value);
                }

                // Close is reached only after all passes; a return from the stop check relies on
                // Dispose in the finally.
                sp.Close();
            }
            finally
            {
                sp.Dispose();
            }
        }
        else
        {
            txLogContent.Text += StringTable.Get(-2109423854) + Environment.NewLine;

            // The connection uses the address from txTelnetIp and the port from numericUpDownCH,
            // both as just reloaded from the settings file.
            System.Net.Sockets.TcpClient Tc = new System.Net.Sockets.TcpClient();
            try
            {
                try
                {
                    Tc.Connect(n, port);
                    // ReceiveTimeout bounds the first Read of each reply; a value of 0 means no
                    // timeout, so that Read would wait until data arrives or the connection
                    // closes.
                    Tc.ReceiveTimeout = sleeptimex;
                }
                catch
                {
                    // The message names the host and port; the outer finally closes the client on
                    // this return.
                    System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109431730) + n + StringTable.Get(-2109423770) + port.ToString() + StringTable.Get(-2109431648));
                    btSend.Text = StringTable.Get(-2109431562);
                    lblChecking.Visible = false;
                    System.Windows.Forms.Application.DoEvents();
                    return;
                }

                // One stream serves every command of every pass in this run.
                System.Net.Sockets.NetworkStream netStream = Tc.GetStream();

                try
                {
                    // 写入
                    string txt_receive = string.Empty;
                    string txt_receive_2 = StringTable.Get(-2109431579);

                    // Passes run from 1 to the loop count inclusive, the same as on the serial
                    // path.
                    for (int count_prog = 1; count_prog <= (int)numericUpDownLoopCount.Value; count_prog++)
                    {
                        for (int i = 0; i < tagOnlyNum; i++)
                        {
                            var filter = new TcpControlFilter();
                            lblChecking.Text = string.Empty;
                            txt_receive = string.Empty;

                            string[] channel_num = t[i].Split('#');
                            if (channel_num[0].Contains(StringTable.Get(-2109431090)))
                            {
                                channel_num[0] = channel_num[0].Substring(0, channel_num[0].Length - 1);
                            }

                            // Same index recovery as on the serial path, stored in the TCP filter.
                            filter.tcpIndex = System.Convert.ToInt32(channel_num[0].Replace(StringTable.Get(-2109351779), string.Empty).ToString());
                            var result1_show = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<System.Windows.Forms.PictureBox>(panelAll.Controls), filter.Matches);

                            lblChecking.Text = StringTable.Get(-2109431593) + channel_num[0].ToString();
                            System.Windows.Forms.Application.DoEvents();
                            // As on the serial path, a stop is seen only between tags; both
                            // finally blocks still run on this return.
                            if (stopRequested)
                            {
                                // 中断
                                btSend.Text = StringTable.Get(-2109431562);
                                lblChecking.Visible = false;
                                return;
                            }

                            // Commands go out as ASCII bytes, so any character outside ASCII is
                            // sent as '?'.
                            byte[] bSendValue = System.Text.Encoding.ASCII.GetBytes(t[i]);
                            netStream.Write(bSendValue, 0, bSendValue.Length);

                            // 解决接受问题
                            try
                            {
                                // Replies are collected in a 1024-byte buffer: one blocking Read,
                                // then a check every 50 ms for the rest of the wait; with a 1500
                                // ms wait that is 30 checks, about 1.5 s per tag after the first
                                // bytes arrive.
                                byte[] data = new Byte[1024];
                                int waited = 0;
                                // This Read blocks until at least one byte arrives or
                                // ReceiveTimeout expires; a timeout throws, and the empty catch
                                // leaves txt_receive empty, which is a fail.
                                int gg = netStream.Read(data, 0, data.Length);
                                for (; waited < sleeptimex; waited += 50)
                                {
                                    if (netStream.DataAvailable)
                                    {
                                        // New bytes go after those already held; once the buffer
                                        // is full the count asked for is 0, so no more data is
                                        // added to this reply.
                                        gg += netStream.Read(data, gg, data.Length - gg);
                                    }

                                    System.Threading.Thread.Sleep(50);
                                }

                                // Only the gg bytes actually received are decoded.
                                txt_receive = System.Text.Encoding.ASCII.GetString(data, 0, gg);
                            }
                            catch
                            {
                            }

                            // Same pass rule and log trimming as on the serial path.
                            if (txt_receive.Contains(sel_OpCode))
                            {
                                txt_receive_2 = StringTable.Get(-2109431616) + txt_receive.Substring(0, txt_receive.Length - 1) + StringTable.Get(-2109354316);
                                result1_show.Image = (System.Drawing.Image)ImageResources.PassIcon();
                            }
                            else
                            {
                                if (txt_receive.Length > 0)
                                {
                                    txt_receive_2 = StringTable.Get(-2109423817) + txt_receive.Substring(0, txt_receive.Length - 1) + StringTable.Get(-2109354316);
                                }
                                else
                                {
                                    txt_receive_2 = StringTable.Get(-2109423817) + txt_receive + StringTable.Get(-2109354316);
                                }

                                result1_show.Image = (System.Drawing.Image)ImageResources.FailIcon();
                            }

                            txLogContent.Text += channel_num[0] + StringTable.Get(-2109423833) + txt_receive_2 + Environment.NewLine;
                        }
                    }
                }
                finally
                {
                    // The stream is disposed whether the loop ends normally, by a stop return or
                    // by an exception.
                    if (netStream != null)
                    {
                        netStream.Dispose();
                    }
                }
            }
            finally
            {
                // The client is closed on every exit once it was created, including a failed
                // Connect.
                Tc.Close();
            }
        }

        // Reached only when every pass finished without a stop or an early return.
        txLogContent.Text += StringTable.Get(-2109423786) + Environment.NewLine;

        btSend.Text = StringTable.Get(-2109431562);
        lblChecking.Text = string.Empty;
        lblChecking.Visible = false;
        System.Windows.Forms.Application.DoEvents();

        // The message box blocks until dismissed, with the form already back in its idle state.
        System.Windows.Forms.MessageBox.Show(StringTable.Get(-2109423786));
    }

    /// <summary>
    /// All 80 status pictures, 16 tags and 16 for each of four channels, are set to the idle image;
    /// called by the constructor and at the start of every run.
    /// </summary>
    public void ResetStatusIcons()
    {
        pbTag01.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag02.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag03.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag04.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag05.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag06.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag07.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag08.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag09.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag10.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag11.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag12.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag13.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag14.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag15.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbTag16.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_01.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_02.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_03.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_04.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_05.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_06.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_07.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_08.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_09.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_10.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_11.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_12.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_13.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_14.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_15.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh1_16.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_01.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_02.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_03.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_04.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_05.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_06.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_07.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_08.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_09.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_10.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_11.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_12.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_13.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_14.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_15.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh2_16.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_01.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_02.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_03.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_04.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_05.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_06.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_07.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_08.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_09.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_10.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_11.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_12.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_13.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_14.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_15.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh3_16.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_01.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_02.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_03.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_04.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_05.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_06.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_07.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_08.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_09.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_10.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_11.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_12.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_13.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_14.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_15.Image = (System.Drawing.Image)ImageResources.IdleIcon();
        pbCh4_16.Image = (System.Drawing.Image)ImageResources.IdleIcon();
    }

    #endregion

    #region 日志

    private void btContentClean(object sender, EventArgs e)
    {
        // Only the on-screen log is emptied; a file written earlier by SaveLog is not touched.
        txLogContent.Clear();
    }

    // Only when the settings page is selected, reload the settings.
    private void pagev_change(object sender, EventArgs e)
    {
        // Pattern matching on sender ignores the event when it does not come from a RadPageView.
        if (sender is Telerik.WinControls.UI.RadPageView pv)
        {
            // The page is recognised by its caption text, and reloading resets every field first,
            // so unsaved edits on that page are lost.
            if (pv.SelectedPage.Text == StringTable.Get(-2109423800)) { this.LoadSettings(); }
        }
    }

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit dispose and only when one was
        // created; the base form then disposes its controls.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// A status picture box carries the control index of its checkbox as its TabIndex (see
    /// InitializeComponent), so the index sent finds the icon to mark.
    /// </summary>
    private sealed partial class SerialControlFilter
    {
        /// <summary>
        /// Set for each tag from the control position parsed out of the command, before Matches is
        /// passed to FirstOrDefault as its predicate.
        /// </summary>
        public int serialIndex;

        public bool Matches(System.Windows.Forms.PictureBox status)
        {
            return status.TabIndex == serialIndex;
        }
    }

    private sealed partial class TcpControlFilter
    {
        /// <summary>
        /// Same role as serialIndex, used by the TCP path.
        /// </summary>
        public int tcpIndex;

        public bool Matches(System.Windows.Forms.PictureBox status)
        {
            // Exact TabIndex match; the first matching PictureBox in panelAll order is the one
            // returned.
            return status.TabIndex == tcpIndex;
        }
    }

    public sealed partial class IniFile
    {
        #region NativeKernelApi

        /// <summary>
        /// These are the Windows profile-string API entries that ReadValue and WriteValue call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);

        /// <summary>
        /// Copies at most size minus one characters into retVal, and falls back to def when the
        /// section or key is absent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string section,
            string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        #endregion

        /// <summary>
        /// Every call reads or writes this file directly and nothing is cached, so a change made
        /// elsewhere shows on the next read.
        /// </summary>
        string path;

        public IniFile(string path)
        {
            // Only the path is stored; the file is neither opened nor checked here.
            this.path = path;
        }

        public void WriteValue(string section, string key, string value)
        {
            // The API's result is not checked, so the caller learns nothing of a failed write.
            WritePrivateProfileString(section, key, value, this.path);
        }

        /// <summary>
        /// A missing file, section or key reads as an empty string.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            // With a 255-character buffer, longer values come back truncated to 254 characters,
            // because the API keeps one slot for the terminating null.
            var value = new System.Text.StringBuilder(255);
            GetPrivateProfileString(section, key, string.Empty, value, 255, this.path);
            return value.ToString();
        }
    }
}
