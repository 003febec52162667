/*
 * Builds the editor for one radio device type: the constructor registers its UI actions,
 * BuildControls adds a reboot button, and the handlers download or upload configuration files and
 * run shell commands on the radio over SSH. Configuration transfers go through
 * TransferConfiguration, which prepares the controller, runs the transfer and cleans up in a
 * finally block. Shell commands go through ExecuteCliCommand. Both set the shared autoLogin flag
 * before any login is needed. LoginToTcpShell, which is also handed to the controller as its
 * credentials callback, uses the stored login once and then falls back to a credentials dialog.
 * Failures are shown and logged, and the handlers report success only when their step returned
 * true.
 */
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.IO;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Core;
using Renci.SshNet.Common;

internal sealed partial class AprisaDynDeviceEditor : DeviceViewBuilder<_4RFAprisaDynDevice>
{
    /// <summary>
    /// The shell command the reboot action runs, and the action's id.
    /// </summary>
    private const string BASH_COMMAND_REBOOT = "reboot";
    /// <summary>
    /// Set by ExecuteCliCommand and TransferConfiguration and cleared by LoginToTcpShell once it
    /// has handed out the stored login, so a repeated credentials request in the same operation
    /// shows the dialog instead.
    /// </summary>
    private bool autoLogin;
    //----------------------------------------------------------------------
    public AprisaDynDeviceEditor()
    {
        CreateUIActionOnly(ActionItem.Keys.NameKeyA, "601");
        CreateFuncUIAction(ActionItem.Keys.NameKeyB, null);
        CreateFuncUIAction(ActionItem.Keys.NameKeyC, null);

        CreateUIActionWithCallback(ActionItem.Keys.NameKeyD, null, OnDownloadConfiguration);
        CreateUIActionWithCallback(ActionItem.Keys.NameKeyE, null, OnUploadConfiguration).Update(true, AppContext.GetLoginRequired());
        CreateUIActionWithHandler(ActionItem.Keys.NameKeyF, null, null, ActionFlags.Confirm, OnCliAlarms).Update(true, AppContext.GetLoginRequired());

        // The reboot action is registered under the same constant that OnReboot passes to
        // RequestAction.
        CreateUIActionWithHandler(BASH_COMMAND_REBOOT, null, null, ActionFlags.None, OnRebootCommand);
        CreateFuncUIAction(ActionItem.Keys.NameKeyG, GetDefaultValue);
    }

    protected override IList<Control> BuildControls()
    {
        var list = base.BuildControls();
        // The reboot button is attached to the first page whose image is the reload image; with no
        // such page the list is returned without it.
        DevicePage flatButton = list.OfType<DevicePage>().FirstOrDefault(x => x.Image == ImageResources.Reload);
        if (flatButton != null)
            GetPageBuilder().AddMetricButton(flatButton, GetDevice().LookupMetric("reboot"), "Reboot", 100, new Action(OnReboot), true);
        return list;
    }

    private void OnDownloadConfiguration(object parameterValue)
    {
        // The configuration is collected in memory first, so nothing is written to disk when the
        // transfer fails.
        MemoryStream fileData = new MemoryStream();
        if (!OnDownloadConfiguration((Stream)fileData))
            return;

        // The name is built from the IP address and the current time, so each download for the
        // same IP writes a separate file.
        string fileName = string.Format("{0}_{1:yyyy-MM-dd_HH-mm-ss}.cfg", GetDevice().ConnectionProperties.IpAddress, DateTime.Now);
        // File.WriteAllBytes needs the ConfigurationBackups folder to exist under the current
        // directory, and it replaces any file of the same name.
        File.WriteAllBytes(Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups", fileName), fileData.ToArray());
        MessageBox.Show("Configuration downloaded", "Downloaded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void OnUploadConfiguration(object parameterValue)
    {
        // The second argument is a string, so the date format is not applied and the suggested
        // name is the IP address followed by "_configuration.cfg".
        string fileName = string.Format("{0}_{1:yyyy-MM-dd_HH-mm-ss}.cfg", GetDevice().ConnectionProperties.IpAddress, "configuration");
        // ChooseFile can replace fileName through ref with the picked file; a false result ends
        // the upload without a message.
        if (!ItemPickerForm.ChooseFile(Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups"), "Select Configuration Backup", "Configuration Backup Files|*.cfg", ref fileName))
            return;

        // The chosen file is read whole into memory before the transfer starts; transfer errors
        // are shown inside TransferConfiguration, so this handler only reports success.
        if (OnUploadConfiguration((Stream)new MemoryStream(File.ReadAllBytes(Path.Combine(Environment.CurrentDirectory, "ConfigurationBackups", fileName)))))
            MessageBox.Show("Configuration uploaded", "Uploaded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void OnCliAlarms(object parameterValue)
    {
        if (MessageBox.Show(string.Format("Are you sure you want to configure the device at: {0}?", GetDevice().GetIpAddress()), "Connect", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

        // The text is sent as a shell command with the stored login tried first; the message
        // appears only if the command ran.
        if (ExecuteCliCommand("** ALARMS **", true))
            MessageBox.Show("Device configured", "Configured", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void OnReinitialize()
    {
        MessageBoxHelper.ShowMessage("reinitialized");
    }

    /// <summary>
    /// Fills login and password through ref. With autoLogin set and both stored values non-empty,
    /// it returns the stored login and the unhashed password at once and clears autoLogin.
    /// Otherwise it shows the credentials dialog seeded with the current values and returns its
    /// result, running it through the sync context when there is one.
    /// </summary>
    private bool LoginToTcpShell(ref string login, ref string password)
    {
        bool loggedIn = false;
        if (autoLogin && !string.IsNullOrEmpty(DefaultSettings.Instance.HTTP.Login) && !string.IsNullOrEmpty(DefaultSettings.Instance.HTTP.Password))
        {
            login = DefaultSettings.Instance.HTTP.Login;
            password = JALVATRA.RadioTools.Utilities.Strings.Unhash(DefaultSettings.Instance.HTTP.Password);
            autoLogin = false;
            return true;
        }

        // Ref parameters cannot be used inside an anonymous method, so the dialog works on local
        // copies that are written back afterwards.
        string shellLogin = login;
        string shellPassword = password;
        SendOrPostCallback callback = delegate
        {
            loggedIn = CredentialsDialog.ShowCredentialsDialog(ref shellLogin, ref shellPassword, false, "601");
        };
        // Send blocks until the callback has run on the context's thread, so loggedIn holds the
        // dialog's result by the time it is returned.
        if (GetSyncContext() != null)
            GetSyncContext().Send(callback, null);
        else
            loggedIn = CredentialsDialog.ShowCredentialsDialog(ref shellLogin, ref shellPassword, false, "601");

        login = shellLogin;
        password = shellPassword;
        return loggedIn;
    }

    private void OnReboot()
    {
        RequestAction(BASH_COMMAND_REBOOT, null);
    }

    private object GetDefaultValue()
    {
        return new _4RFAprisaDynDevice();
    }

    private void OnRebootCommand(object parameterValue)
    {
        if (ExecuteCliCommand(BASH_COMMAND_REBOOT, true))
            MessageBox.Show("Device is rebooting", "Reboot", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Runs the command in the radio's shell over SSH. The login comes from LoginToTcpShell (with
    /// autoLogin the stored one first), and is asked again while the radio refuses it. Errors are
    /// shown and logged, and give false.
    /// </summary>
    private bool ExecuteCliCommand(string command, bool autoLogin)
    {
        // The parameter shadows the field, so this. is needed to store it where LoginToTcpShell
        // reads it.
        this.autoLogin = autoLogin;
        string login = string.Empty;
        string password = string.Empty;
        try
        {
            // Each pass asks for credentials. A refused login moves to the next pass, which shows
            // the dialog because the stored login was already used. For example, a wrong stored
            // password gives one SshAuthenticationException and then the dialog. The loop ends
            // with false when LoginToTcpShell returns false.
            while (LoginToTcpShell(ref login, ref password))
            {
                using (var client = SshConnectionBuilder.CreateSshClient(SshConnectionBuilder.Build(GetDevice().GetIpAddress(), SshConnectionBuilder.SshPort, login, password)))
                {
                    try
                    {
                        client.Connect();
                    }
                    catch (SshAuthenticationException)
                    {
                        // continue leaves the using block, so this client is disposed before the
                        // next attempt.
                        continue;
                    }
                    // The command's result is not read, so true means a connection was made and
                    // the command was run.
                    client.RunCommand(command);
                    client.Disconnect();
                    return true;
                }
            }
        }
        catch (Exception ex)
        {
            // Any other error, including a failed connection, leaves the retry loop and ends in
            // false.
            MessageBoxHelper.ShowMessage(ex.Message);
            AppContext.GetLogger().Error(ex, "Command '{0}' failed.", command);
        }
        return false;
    }

    private bool OnDownloadConfiguration(Stream output)
    {
        // LoginToTcpShell is handed over as the controller's credentials callback, so the
        // autoLogin rule applies to the transfer's logins too.
        return TransferConfiguration(controller => controller.DownloadConfiguration(output, OnTransferProgress, LoginToTcpShell));
    }

    private bool OnUploadConfiguration(Stream input)
    {
        return TransferConfiguration(controller => controller.UploadConfiguration(input, OnTransferProgress, LoginToTcpShell));
    }

    /// <summary>
    /// Runs a configuration transfer of the controller; the radio's file server is logged in to
    /// with the stored login first. Errors are shown and logged, and give false.
    /// </summary>
    private bool TransferConfiguration(Action<_4RFAprisaDynDeviceController> transfer)
    {
        // The controller's first credentials request gets the stored login when both stored values
        // are set.
        autoLogin = true;
        try
        {
            // CleanupExecution runs in finally, so it follows PrepareExecution whether the
            // transfer succeeds or throws.
            Controller.PrepareExecution();
            // If Controller is not of this type the cast throws and is reported like any other
            // transfer error.
            transfer((_4RFAprisaDynDeviceController)Controller);
            return true;
        }
        catch (Exception ex)
        {
            MessageBoxHelper.ShowMessage(ex.Message);
            AppContext.GetLogger().Error(ex, "Configuration transfer failed.");
            return false;
        }
        finally
        {
            Controller.CleanupExecution();
        }
    }

    /// <summary>
    /// Forwards each progress report and returns true for every one.
    /// </summary>
    private bool OnTransferProgress(int percent, string status)
    {
        RaiseProgressChanged(percent, status);
        return true;
    }
}
