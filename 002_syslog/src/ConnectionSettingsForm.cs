/*
 * Lets the user change a device's baud rate over a telnet session, or detect the baud rate on a
 * serial port. The constructor fills the port list and selects serial mode, and the radio buttons
 * switch which settings panel is shown. Both buttons go through RunInBackground, which runs the
 * work on a BackgroundWorker and shows its progress texts in lbInfo. Code on the worker thread
 * reads controls only through OnUiThread.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using JALVATRA.RadioTools.Core.Base;
using JALVATRA.RadioTools.Core.RaspberryPi;

public sealed partial class ConnectionSettingsForm : Form
{
    public ConnectionSettingsForm()
    {
        InitializeComponent();

        cbBaud.Text = StringTable.Get(-2109348881);
        cbNewBaud.Text = StringTable.Get(-2109348922);

        cbPort.Items.Clear();
        // With no serial ports the list stays empty, nothing is selected and cbPort.Text is empty.
        cbPort.Items.AddRange(SerialPort.GetPortNames());
        if (cbPort.Items.Count > 0)
        {
            cbPort.SelectedIndex = 0;
        }

        rbSerial.Checked = true;
        // Setting Checked raises CheckedChanged only when the value changes, so this explicit call
        // still sets the panels when no event fired.
        UpdatePanelVisibility();
    }

    /// <summary>
    /// Runs on the worker thread. It logs in, then sends four commands, each followed by
    /// WaitForCommandPrompt(5000), and reports progress between steps. It returns true only when
    /// every step completes. Any exception reaches RunWorkerCompleted as args.Error, and the using
    /// block disposes the telnet client either way.
    /// </summary>
    private bool SetDeviceBaudRate(BackgroundWorker worker, int baudRate)
    {
        worker.ReportProgress(0, StringTable.Get(-2109383018));
        using (TelnetClient telnet = new TelnetClient(CreateTransport()))
        {
            RaspberryPiTelnetClient client = new RaspberryPiTelnetClient(telnet);

            worker.ReportProgress(0, StringTable.Get(-2109383030));
            client.Login(AppContext.TelnetUserName, AppContext.TelnetPassword);

            worker.ReportProgress(0, StringTable.Get(-2109382933));
            client.SendCommand(StringTable.Get(-2109382972));
            client.WaitForCommandPrompt(5000);
            client.SendCommand(string.Format(StringTable.Get(-2109383302), baudRate));
            client.WaitForCommandPrompt(5000);
            client.SendCommand(StringTable.Get(-2109383259));
            client.WaitForCommandPrompt(5000);

            worker.ReportProgress(0, StringTable.Get(-2109383287));
            client.SendCommand(StringTable.Get(-2109383192));
            client.WaitForCommandPrompt(5000);

            client.Exit();
            return true;
        }
    }

    /// <summary>
    /// Called from the worker thread, so each control read is marshalled through OnUiThread. If
    /// neither radio button is checked it throws. int.Parse throws if the baud text is not a
    /// number.
    /// </summary>
    private IDataTransport CreateTransport()
    {
        if (OnUiThread(() => rbTcp.Checked))
        {
            return new TcpDataTransport(OnUiThread(() => txtHost.Text), OnUiThread(() => (int)numTcpPort.Value));
        }
        if (OnUiThread(() => rbSerial.Checked))
        {
            return new SerialDataTransport(OnUiThread(() => cbPort.Text), int.Parse(OnUiThread(() => cbBaud.Text)));
        }
        throw new Exception(StringTable.Get(-2109383205));
    }

    /// <summary>
    /// Invoke runs the delegate on the UI thread and returns its result as object, which is cast
    /// back to T. On the UI thread the delegate is called directly.
    /// </summary>
    private T OnUiThread<T>(Func<T> read)
    {
        return InvokeRequired ? (T)Invoke(read) : read();
    }

    private void UpdatePanelVisibility()
    {
        pnlSerial.Visible = rbSerial.Checked;
        pnlTcp.Visible = rbTcp.Checked;
    }

    private void rbTcp_CheckedChanged(object sender, EventArgs e)
    {
        UpdatePanelVisibility();
    }

    private void rbSerial_CheckedChanged(object sender, EventArgs e)
    {
        UpdatePanelVisibility();
    }

    private bool ApplySelectedBaudRate(BackgroundWorker worker)
    {
        return SetDeviceBaudRate(worker, int.Parse(OnUiThread(() => cbNewBaud.Text)));
    }

    private int DetectBaudRate(BackgroundWorker worker)
    {
        return SerialPortTool.DetectBaudRate(OnUiThread(() => cbPort.Text), StringTable.Get(-2109384396), StringTable.Get(-2109349959));
    }

    private void btnApply_Click(object sender, EventArgs e)
    {
        // The completion callback runs on the UI thread, so cbNewBaud.Text is read directly there.
        RunInBackground(worker => ApplySelectedBaudRate(worker), result => lbInfo.Text = "Baud rate changed to " + cbNewBaud.Text + ".");
    }

    /// <summary>
    /// A detected rate becomes the connection's baud rate; none found is reported.
    /// </summary>
    private void btnDetect_Click(object sender, EventArgs e)
    {
        RunInBackground(worker => DetectBaudRate(worker), result =>
        {
            // The detector's result arrives boxed as an int, and 0 means no rate was found.
            if ((int)result == 0)
            {
                MessageBox.Show("No baud rate detected on " + cbPort.Text + ".");
                return;
            }
            cbBaud.Text = result.ToString();
            lbInfo.Text = "Detected baud rate: " + result + ".";
        });
    }

    /// <summary>
    /// Runs the work on a background worker with the buttons disabled; its progress texts show in
    /// lbInfo, and a failure is reported in a message box.
    /// </summary>
    private void RunInBackground(Func<BackgroundWorker, object> work, Action<object> done)
    {
        var worker = new BackgroundWorker { WorkerReportsProgress = true };
        // DoWork runs off the UI thread. An exception thrown by work is not lost: it is handed to
        // RunWorkerCompleted in args.Error.
        worker.DoWork += (s, args) => args.Result = work(worker);
        // Every ReportProgress call in this form passes a string, so the cast to string holds.
        worker.ProgressChanged += (s, args) => lbInfo.Text = (string)args.UserState;
        worker.RunWorkerCompleted += (s, args) =>
        {
            // The buttons are re-enabled before the error check, so they come back after a failure
            // too.
            btnApply.Enabled = btnDetect.Enabled = true;
            if (args.Error != null)
                MessageBox.Show(args.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                done(args.Result);
        };
        // The buttons are disabled before the worker starts, so a second job cannot begin while
        // one is running.
        btnApply.Enabled = btnDetect.Enabled = false;
        worker.RunWorkerAsync();
    }
}
