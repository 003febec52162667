/*
 * Asks a device, through its controller, to move a configuration file to or from the TFTP server
 * whose address is held in the application settings, and reports the outcome in message boxes.
 * UploadConfig and PickAndUploadConfig only choose a file name and a direction.
 * ExecuteTftpTransfer does the work: it checks the address, prepares the controller, sets the
 * server and target file name, sends the request, and cleans the controller up once it has been
 * prepared.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JALVATRA.RadioTools;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using RadioAdmin.Properties;

public static class DeviceConfigTransfer
{
    public static void UploadConfig<T>(T snmpDevice, string tftpServerStatusMessageBeginning, DeviceController genericDeviceController) where T : SnmpDevice
    {
        var fileName = string.Format("{0}_{1}.txt",
            snmpDevice.ConnectionProperties.IpAddress, tftpServerStatusMessageBeginning.Substring(0,4).ToLower());

        if (ExecuteTftpTransfer(snmpDevice, genericDeviceController, fileName,false))
        {
            MessageBox.Show(Strings.ConfigPreparedForDownload, Strings.MessageTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static void PickAndUploadConfig<T>(T snmpDevice, DeviceController genericDeviceController) where T : SnmpDevice
    {

        var openFileDialog = new OpenFileDialog();
        openFileDialog.Filter = Strings.ConfigFilesFilterString;
        openFileDialog.InitialDirectory = Environment.CurrentDirectory + Strings.TemporaryFilesDirectory;
        openFileDialog.Title = Strings.SelectFileToUploadTitle;
        using (var loFileDialog = openFileDialog)
        {
            if (loFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the bare file name is sent to the device; the folder chosen in the dialog
                // is dropped.
                if (ExecuteTftpTransfer(snmpDevice, genericDeviceController, Path.GetFileName(loFileDialog.FileName), true))
                {
                    MessageBox.Show(Strings.ConfigPreparedForUpload, Strings.MessageTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }

    public static bool ExecuteTftpTransfer<T>(T snmpDevice, DeviceController genericDeviceController, string fileName, bool isUpload) where T : SnmpDevice
    {

        // Returns before PrepareExecution, so no cleanup is owed on this path.
        if (string.IsNullOrEmpty(AppContext.GetSettings().TFTP.IPAddress))
        {
            MessageBox.Show(Strings.TFTPAddressNotConfiguredInApp);
            return false;
        }

        genericDeviceController.PrepareExecution();

        try
        {

            // If the controller does not implement ILanExtControllerActions, the cast throws. The
            // catch then shows the message, the finally block still cleans up, and the method
            // returns false.
            var configSCPDevice = (ILanExtControllerActions)genericDeviceController;

            if (!configSCPDevice.SetTFTPServer(AppContext.GetSettings().TFTP.IPAddress))
                return false;

            // A null name falls back to the device IP plus a default suffix.
            if (!configSCPDevice.SetTFTPTargetFileName(fileName ?? snmpDevice.ConnectionProperties.IpAddress + Strings.DefaultConfigFileNameSuffix))
                return false;

    
        if (isUpload)
                return configSCPDevice.SendUploadConfigRequest();

            else
                return configSCPDevice.SendDownloadConfigRequest();

        }

        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, Strings.SendingConfigDownloadRequestFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        finally
        {
            genericDeviceController.CleanupExecution();
        }

        return false;
    }



}
