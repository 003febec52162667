using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Utilities;
using RadioAdmin.Tools.IPerfTool;

/// <summary>
/// The iperf tool: runs an iperf3 client test (TCP or UDP) against a server for some seconds and
/// shows iperf3's report as it comes. The last test's values are kept in RAiperf.cfg.
/// </summary>
public sealed class ToolsView : Form
{
    private const string Section = "IPerf";
    private readonly TextBox serverBox = new TextBox();
    private readonly NumericUpDown portInput = FieldLayout.Number(1, 65535, 5201);
    private readonly ComboBox protocolCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly NumericUpDown secondsInput = FieldLayout.Number(1, 3600, 10);
    private readonly Button startButton = new Button { Text = "Start" };
    private readonly TextBox outputBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
    private readonly IPerfProcess iperf = new IPerfProcess();

    public ToolsView()
    {
        Text = "iperf";
        ClientSize = new System.Drawing.Size(640, 480);
        FieldLayout.AddField(this, "Server", serverBox);
        FieldLayout.AddField(this, "Port", portInput);
        FieldLayout.AddField(this, "Protocol", protocolCombo);
        FieldLayout.AddField(this, "Seconds", secondsInput);
        FieldLayout.AddResult(this, startButton, outputBox);
        outputBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8.25f);
        protocolCombo.Items.AddRange(new object[] { IPerfTestProtocol.TCP, IPerfTestProtocol.UDP });
        startButton.Click += StartButton_Click;

        var config = new IniConfigFile();
        string file = SettingsManager.GetIPerfToolConfigFileName();
        if (File.Exists(file))
        {
            config.Load(file);
        }
        serverBox.Text = config.GetValue(Section, "Server") ?? "127.0.0.1";
        portInput.Value = int.Parse(config.GetValue(Section, "Port") ?? "5201");
        protocolCombo.SelectedItem = config.GetValue(Section, "Protocol") == IPerfTestProtocol.UDP.ToString() ? IPerfTestProtocol.UDP : IPerfTestProtocol.TCP;
        secondsInput.Value = int.Parse(config.GetValue(Section, "Seconds") ?? "10");
    }

    private void StartButton_Click(object sender, EventArgs e)
    {
        // One test at a time.
        if (iperf.IsRunning)
        {
            return;
        }
        outputBox.Clear();
        string arguments = string.Format("-c {0} -p {1} -t {2}{3}", serverBox.Text.Trim(), portInput.Value, secondsInput.Value,
            (IPerfTestProtocol)protocolCombo.SelectedItem == IPerfTestProtocol.UDP ? " -u" : string.Empty);
        Process process;
        try
        {
            process = iperf.Start(arguments);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        process.OutputDataReceived += Process_DataReceived;
        process.ErrorDataReceived += Process_DataReceived;
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();

        var config = new IniConfigFile();
        config.SetValue(Section, "Server", serverBox.Text.Trim());
        config.SetValue(Section, "Port", portInput.Value.ToString());
        config.SetValue(Section, "Protocol", protocolCombo.SelectedItem.ToString());
        config.SetValue(Section, "Seconds", secondsInput.Value.ToString());
        string file = SettingsManager.GetIPerfToolConfigFileName();
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        config.Save(file);
    }

    private void Process_DataReceived(object sender, DataReceivedEventArgs e)
    {
        if (e.Data == null || !IsHandleCreated)
        {
            return;
        }
        try
        {
            BeginInvoke(new Action(() => outputBox.AppendText(e.Data + Environment.NewLine)));
        }
        catch (InvalidOperationException)
        {
            // The view was closed while iperf3 still wrote.
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && iperf.IsRunning)
        {
            iperf.Process.Kill();
        }
        base.Dispose(disposing);
    }
}
