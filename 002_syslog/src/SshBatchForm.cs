/*
 * Collects SSH targets and six topology values, then pushes configuration commands to each target
 * in turn. Targets come either from the single-station boxes or from CSV rows with "IP Address",
 * "User Name" and "Password" columns. OnChangeClick validates the input and builds the target list
 * through CreateConnections, which attaches the parameter set to every entry. It then hands the
 * list to ApplyChanges along with a progress callback and a cancel check. Everything runs on the
 * UI thread; the DoEvents call in IsCancelRequested lets a second Change click set
 * cancelRequested, which the loop polls. The running flag decides whether a click starts a run or
 * cancels one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Core;
using Telerik.WinControls.UI;
using NLog;
using Renci.SshNet;
using JALVATRA.RadioTools.Utilities;
#pragma warning disable CS0618 // Old usage of RadControl.Text

/// <summary>
/// Form which performs mass changes on many base stations to update topology settings
/// </summary>
public sealed partial class SshBatchForm : RadForm {

    #region Static and Instance variables
    /// <summary>
    /// ApplyChanges writes a trace line per station step and an error line per failed station to
    /// this logger; OnChangeClick logs any exception that escapes the run.
    /// </summary>
    private static readonly Logger logger = LogManager.GetLogger("mmb");

    // Running state for the Change action
    private bool running;
    /// <summary>
    /// Set only by a Change click while running is true and read through IsCancelRequested; it is
    /// cleared at the start of every run so an old request cannot stop a new one.
    /// </summary>
    private bool cancelRequested;
    #endregion

    /// <summary>
    /// Constructor for the form
    /// </summary>
    public SshBatchForm() {
        // Must come first because it creates the controls and hooks OnSourceCheckStateChanged;
        // checking the radio button afterwards fires that handler, which sets the panels' enabled
        // states.
        InitializeComponent();

        // Default to a single station as the source
        singleStationRadioButton.CheckState = CheckState.Checked;
    }

    /// <summary>
    /// Select a file for file-based input
    /// </summary>
    private void OnBrowseClick(object sender, EventArgs e) {
        // The chosen path only fills the read-only file name box, which ValidateInput checks for
        // blank and CreateConnections reads when the CSV source is selected.
        using (var ofd = new OpenFileDialog()) {
            ofd.Filter = "CSV Files|*.csv|Text Files|*.txt|All Files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK) {
                csvFileNameTextBox.Text = ofd.FileName;
            }
        }
    }

    /// <summary>
    /// The selected source changed
    /// </summary>
    private void OnSourceCheckStateChanged(object sender, EventArgs e) {
        // Both radio buttons share this handler, so it fires for the one being unchecked too;
        // UpdateControls reads the CSV button directly, so either call gives the same result.
        UpdateControls(running);
    }

    /// <summary>
    /// Run the change, or cancel it when already running
    /// </summary>
    private void OnChangeClick(object sender, EventArgs e) {

        //If already running we are now cancelling the process
        if (running) {
            // A click during a run only raises the flag; ApplyChanges notices it at its next
            // check, so a station whose shell commands have already started finishes them first.
            cancelRequested = true;
            changeButton.Text = "Cancelling";
            Application.DoEvents();
            return;
        }

        string message;
        // On failure only the first problem found is shown and running stays false, so no state
        // changes.
        if (!ValidateInput(out message)) {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            return;
        }

        // Set before any work so that the DoEvents calls inside the run send the next Change click
        // into the cancel branch above.
        running = true;
        cancelRequested = false;
        changeButton.Text = "Cancel";
        outputTextBox.Text = string.Empty;
        Application.DoEvents();

        // Opened only when debug is checked; the path is relative to the working directory and
        // File.CreateText overwrites any earlier file. AutoFlush puts each Report line on disk as
        // it is written.
        StreamWriter csvLog = null;
        try {
            if (debugCheckBox.Checked) {
                Directory.CreateDirectory("Diagnostics");
                csvLog = File.CreateText("Diagnostics\\opmsUpdates.csv");
                csvLog.AutoFlush = true;
            }

            // A missing CSV column throws here, before any station is contacted, and lands in the
            // catch below.
            var connections = CreateConnections();
            Log("Starting topology changes...");
            ApplyChanges(connections, Report, IsCancelRequested);
        } catch (Exception ex) {
            // Per-station failures are caught inside ApplyChanges, so this catch sees errors from
            // building the target list or opening the log file.
            logger.Error(ex, "Error updating DNIDs: " + ex.Message);
            Log("Error updating topology parameters: " + ex.Message);
        } finally {
            // Runs after success, cancel or error alike, so "Complete" is logged in every case.
            running = false;
            changeButton.Text = "Change";
            Log("Complete 🏁");
            if (csvLog != null) csvLog.Close();
        }

        void Log(string text) {
            outputTextBox.Text += text + Environment.NewLine;
        }

        void Report(int index, string text) {
            Log(text);
            if (csvLog != null) csvLog.WriteLine(index + "," + text);
        }
    }

    /// <summary>
    /// Validation of user input
    /// </summary>
    private bool ValidateInput(out string message) {

        // Each test runs only while message is still null, so the message names the first blank
        // field in source-then-parameters order.
        message = null;
        if (singleStationRadioButton.CheckState == CheckState.Checked) {
            if (message == null && string.IsNullOrWhiteSpace(ipAddressTextBox.Text))
                message = "Invalid IP address input data source";
            if (message == null && string.IsNullOrWhiteSpace(userNameTextBox.Text))
                message = "Invalid user name input data source";
            if (message == null && string.IsNullOrWhiteSpace(passwordTextBox.Text))
                message = "Invalid password input data source";
        } else {
            if (message == null && string.IsNullOrWhiteSpace(csvFileNameTextBox.Text))
                message = "Invalid CSV file input data source.";
        }

        if (message == null && string.IsNullOrWhiteSpace(gatewayIpAddressTextBox.Text))
            message = "Invalid topology gateway subnet mask value.";
        if (message == null && string.IsNullOrWhiteSpace(gatewaySubnetTextBox.Text))
            message = "Invalid topology gateway IP address value.";
        if (message == null && string.IsNullOrWhiteSpace(stationSubnetMaskTextBox.Text))
            message = "Invalid topology station subnet mask value.";
        if (message == null && string.IsNullOrWhiteSpace(stationGatewayTextBox.Text))
            message = "Invalid topology station IP address gateway value.";
        if (message == null && string.IsNullOrWhiteSpace(stationIpAddressTextBox.Text))
            message = "Invalid topology station IP address start value.";
        if (message == null && string.IsNullOrWhiteSpace(stationRangeTextBox.Text))
            message = "Invalid topology station range value.";
        // After trimming, any whitespace or control character left inside a topology value is
        // rejected, since these values are joined into shell command lines; "10 1" fails, while "
        // 10 " passes and is trimmed by CreateParameters.
        if (message == null && new[] { gatewayIpAddressTextBox, gatewaySubnetTextBox, stationSubnetMaskTextBox,
                stationGatewayTextBox, stationIpAddressTextBox, stationRangeTextBox }
                .Any(box => box.Text.Trim().Any(c => char.IsWhiteSpace(c) || char.IsControl(c))))
            message = "Topology values must not contain spaces or control characters.";
        return message == null;
    }

    /// <summary>
    /// Enable/disable UI controls based upon the inputs specified
    /// </summary>
    private void UpdateControls(bool busy) {

        // When busy, every input is disabled; otherwise only the panel for the selected source is
        // enabled.
        var csvSelected = csvFileRadioButton.CheckState == CheckState.Checked;

        //Update the enabled status for each input control
        singleStationPanel.Enabled = !busy && !csvSelected;
        csvFilePanel.Enabled = !busy && csvSelected;
        parametersPanel.Enabled = !busy;
        debugCheckBox.Enabled = !busy;
        changeButton.Text = busy ? "Cancel" : "Change";
    }

    /// <summary>
    /// Create a new instance of the user parameters
    /// </summary>
    private LabelSet CreateParameters() {
        // Slots 1 to 6 hold gateway IP, gateway subnet, station subnet mask, station gateway,
        // station IP and station range, in that order; ApplyChanges builds its commands from the
        // slots by number.
        var parameters = new LabelSet();
        parameters.Text1(gatewayIpAddressTextBox.Text.Trim());
        parameters.Text2(gatewaySubnetTextBox.Text.Trim());
        parameters.Text3(stationSubnetMaskTextBox.Text.Trim());
        parameters.Text4(stationGatewayTextBox.Text.Trim());
        parameters.Text5(stationIpAddressTextBox.Text.Trim());
        parameters.Text6(stationRangeTextBox.Text.Trim());
        return parameters;
    }

    /// <summary>
    /// Create a new instance of the connection parameters
    /// </summary>
    private SettingEntry CreateConnection() {
        var connection = new SettingEntry();
        connection.SetName(ipAddressTextBox.Text.Trim());
        connection.SetKey(userNameTextBox.Text.Trim());
        // The password is not trimmed, so leading or trailing spaces are sent as typed.
        connection.SetValue(passwordTextBox.Text);
        return connection;
    }

    /// <summary>
    /// Create a connection sequence based upon the user input
    /// </summary>
    private List<SettingEntry> CreateConnections() {

        // Single connection is provided then we just return a single connection
        if (singleStationRadioButton.CheckState == CheckState.Checked) {
            // The single-station path reads the typed boxes and ignores the CSV file name
            // entirely.
            var single = new List<SettingEntry> { CreateConnection() };
            single[0].SetSource(CreateParameters()); // Update with the user parameters
            return single;
        }

        // Read the file that has the connection information & load a sequence to browse through
        LabelSet parameters;
        var connections = new List<SettingEntry>();
        // A row missing any of the three columns aborts the whole build with an exception, so no
        // station is changed when the file is incomplete.
        var list = CSVUtil.LoadAsCSVWithHeaders(csvFileNameTextBox.Text, ',');
        foreach (var item in list) {
            if (!item.TryGetValue("IP Address", out string address))
                throw new Exception("Address does not exist.");

            if (!item.TryGetValue("User Name", out string userName))
                throw new Exception("Invalid user name.");

            if (!item.TryGetValue("Password", out string password))
                throw new Exception("Invalid password.");

            var connection = new SettingEntry();
            connection.SetName(address);
            connection.SetKey(userName);
            connection.SetValue(password);
            connections.Add(connection);
        }

        // One LabelSet instance is shared by every entry, so all stations receive identical
        // topology values.
        parameters = CreateParameters();
        connections.ForEach(connection => connection.SetSource(parameters));
        return connections;
    }

    /// <summary>
    /// Apply the topology changes to each station in turn
    /// </summary>
    private void ApplyChanges(List<SettingEntry> connections, Action<int, string> progress, Func<bool> isCancelled) {

        // Called before connecting and again after connecting; once the shell commands begin, a
        // cancel takes effect only at the next station.
        void ThrowIfCancelled() {
            if (isCancelled()) throw new OperationCanceledException();
        }

        SshClient ssh = null;
        var index = 0;

        foreach (var item in connections) {
            try {

                // Counts from 1 and increments before the cancel check, so a cancel message
                // carries the number of the station about to be processed.
                index++;
                ThrowIfCancelled();
                if (progress != null) progress(index, item.GetName() + ": Processing...");

                logger.Trace("Trace: [" + item.GetName() + "] Connecting...");
                // Port 22 is fixed; the entry's name is the host, its key the user name and its
                // value the password.
                ssh = SshConnectionBuilder.CreateSshClient(SshConnectionBuilder.Build(item.GetName(),
                    22, item.GetKey(), item.GetValue()));
                ssh.Connect();
                logger.Trace("Trace: [" + item.GetName() + "] Connected");

                ThrowIfCancelled();
                // The shell stream is opened with an 80 by 24 character terminal, 800 by 600
                // pixels and a 1024-byte buffer.
                var stream = ssh.CreateShellStream("ssh", 80, 24, 800, 600, 1024);

                using (stream) {
                    var shell = new SshShellWrapper(stream, TimeSpan.FromSeconds(5), "#");
                    shell.ClearBuffer();
                    shell.RunCommand("configure terminal", true);
                    if (progress != null) progress(index, item.GetName() + ": Entering configuration...");
                    shell.RunCommand(
                        "voice-mgr station-admin " + item.GetSource().Text1() + "." + item.GetSource().Text2() + "." +
                        item.GetSource().Text3() + ".0", true);
                    shell.RunCommand("ip address " + item.GetSource().Text1() + "." + item.GetSource().Text2() + "." +
                                     item.GetSource().Text3() + "." + item.GetSource().Text4() + " " +
                                     item.GetSource().Text5() + ".255 " + item.GetSource().Text6() + ".0", true);
                    if (progress != null) progress(index, item.GetName() + ": Setting topology parameters...");
                    // The order is fixed: two exits, write memory, exit, write memory again, and
                    // reload last, after both saves.
                    shell.RunCommand("exit", true);
                    shell.RunCommand("exit", true);
                    shell.RunCommand("write memory", true, "Building configuration"); 
                    shell.RunCommand("exit", true);
                    shell.RunCommand("write memory", true, "Building configuration");
                    shell.RunCommand("reload", true);
                    if (progress != null) progress(index, item.GetName() + ": Committing changes...");
                    logger.Trace("Trace: [" + item.GetName() + "] Settings applied");
                }
            } catch (OperationCanceledException) {
                // Returning here skips all remaining stations; the finally block still disconnects
                // the current one.
                logger.Warn("Operation cancelled");
                if (progress != null) progress(index, "Operation cancelled");
                return;
            } catch (CommandRejectedException) {
                // A rejected command is reported and the loop moves on to the next station.
                logger.Error("Error: [" + item.GetName() + "] Rejecting changes");
                if (progress != null) progress(index, "Error: [" + item.GetName() + "] Rejecting changes");
            } catch (Exception ex) {
                logger.Error("Error: [" + item.GetName() + "] Error while updating topology parameters: " + ex.Message);
                if (progress != null)
                    progress(index, "Error: [" + item.GetName() + "] Error while updating topology parameters: " +
                             ex.Message);
            } finally {
                // Disconnect errors are swallowed so one lost link does not stop the remaining
                // stations; ssh is reset so a later failure before connecting does not touch this
                // client.
                if (ssh != null) {
                    try {
                        if (ssh.IsConnected) ssh.Disconnect();
                    } catch {
                        // Consume any error as we're disconnecting and lost connection
                        // for one reason other rather than closing down, e.g.: network down
                    }

                    ssh = null;
                }
            }
        }
    }

    /// <summary>
    /// Process pending UI events and report whether a cancel was requested
    /// </summary>
    private bool IsCancelRequested() {
        // Called at every ThrowIfCancelled check, this lets pending clicks, including Cancel, run
        // during the otherwise blocking loop.
        Application.DoEvents();
        return cancelRequested;
    }


    #region Release resources
    /// <summary>
    /// Release any resources
    /// </summary>
    /// <param name="disposing">True, release managed resources</param>
    protected override void Dispose(bool disposing) {
        // Only the designer container is released here; the base call disposes the form's
        // controls.
        if (disposing && (components != null)) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion

}
#pragma warning restore CS0618 // Old usage of RadControl.Text
