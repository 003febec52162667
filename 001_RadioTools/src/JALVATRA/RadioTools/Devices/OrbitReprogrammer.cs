/*
 * Starts, monitors and finishes a firmware download on a radio over an SSH session. Initiate sends
 * a single "config … download image" command that includes the FTP settings. RefreshStatus then
 * polls the download status and parses the percent, state and failure reason into fields that the
 * properties expose. Restart reboots the master unit. Each instance can start only one download,
 * and Dispose disposes the SshClient only when the instance owns it.
 */
using System;
using System.Text.RegularExpressions;
using Renci.SshNet;

namespace JALVATRA.RadioTools.Devices
{
    public class OrbitReprogrammer : IDisposable
    {
        /// <summary>
        /// The session that every command runs on. Dispose sets it to null when the instance owns
        /// it.
        /// </summary>
        private SshClient sshClient;
        /// <summary>
        /// When false, the caller keeps responsibility for the client, and Dispose leaves it open
        /// and referenced.
        /// </summary>
        private bool ownClient;

        /// <summary>
        /// "master" addresses the master unit. Any other value goes after "members" in the command,
        /// so "3" gives "config members 3 download …".
        /// </summary>
        private readonly string firmwareTarget;
        /// <summary>
        /// Set only after Initiate succeeds, so an instance whose command failed can try again.
        /// </summary>
        private bool initiated = false;

        /// <summary>
        /// The three status fields hold what the last RefreshStatus parsed. Until it runs they stay
        /// null, 0 and null.
        /// </summary>
        private string statusMessage;
        private int statusPercent;
        private string statusState;


        public OrbitReprogrammer(string firmwareTarget, SshClient sshClient, bool ownClient = true)
        {
            this.sshClient = sshClient;
            this.ownClient = ownClient;
            this.firmwareTarget = firmwareTarget;
        }


        #region Properties
        
        public bool Initiated => initiated;
        public string StatusMessage => statusMessage;
        public int StatusPercent => statusPercent;
        public string StatusState => statusState;

        #endregion


        #region Methods

        /// <summary>
        /// A failure is reported by an exception, so the method never returns false.
        /// </summary>
        public bool Initiate(string firmwareFileName, string fileServerIp, string fileServerUsername, string fileServerPassword)
        {
            if (Initiated)
            {
                throw new Exception($"This instance has already been used to start a reprogramming operation. " +
                    $"Use another instance of OrbitReprogrammer for Initiating reprogramming.");
            }

            // Build command text.
            string ftpConfStr = OrbitRadioHelper.PrepareCommandFtpConfigurationString(fileServerIp, fileServerUsername, fileServerPassword);
            // For example, target "master" and file "fw.bin" give "config master download image
            // fw.bin".
            string commandTextWithoutFtp = $"config {(firmwareTarget == "master" ? "master" : $"members {firmwareTarget}")} download image " +
                $"{firmwareFileName}";
            // The error message below uses commandTextWithoutFtp, so the FTP user name and
            // password stay out of it.
            string commandText = $"{commandTextWithoutFtp} {ftpConfStr}";

            // Execute
            using (SshCommand cmd = sshClient.CreateCommand(commandText))
            {
                string result = cmd.Execute();
                // Any output containing "Error: " counts as failure, and any other output counts
                // as success.
                if (result.Contains("Error: "))
                {
                    throw new Exception("Failed to initiqte reprogramming (Reason: " + result +
                        $"). Attempted to execute command [{commandTextWithoutFtp}] omitting ftp configuration string.");
                }
            }
            initiated = true;

            return true;
        }


        public void RefreshStatus()
        {
            using (SshCommand cmd = sshClient.CreateCommand($"show config {(firmwareTarget == "master" ? "master" : $"members {firmwareTarget}")} download status"))
            {
                string rawResult = cmd.Execute();

                // The digits must follow the colon directly, so "percent   :45" yields 45.
                Match m = Regex.Match(rawResult, @"percent\s+:(\d+)");
                if (!m.Success)
                {
                    throw new Exception("Error getting percent.");
                }
                // If percent parses but a later field is missing, percent keeps its new value
                // while state and message keep their old ones.
                this.statusPercent = int.Parse(m.Groups[1].Value.Trim());

                // "." stops at a newline, so the capture is the rest of the line, and Trim drops a
                // trailing "\r".
                m = Regex.Match(rawResult, @"state\s+:(.+)");
                if (!m.Success)
                {
                    throw new Exception("Error getting state");
                }
                this.statusState = m.Groups[1].Value.Trim();

                m = Regex.Match(rawResult, @"last failure reason\s+:(.+)");
                if (!m.Success)
                {
                    throw new Exception("Error getting last failure reason");
                }
                // The text "=unknown" is removed wherever it appears, so "timeout=unknown" becomes
                // "timeout".
                this.statusMessage = m.Groups[1].Value.Replace("=unknown", string.Empty).Trim();
            }
        }

        /// <summary>
        /// The image name is sent as is, so the default gives "reboot inactive". The command's
        /// output is ignored.
        /// </summary>
        public void Restart(string imageName = "inactive")
        {
            if (this.firmwareTarget != "master")
            {
                throw new InvalidOperationException($"Remote radio restarting not currently supported.");
            }

            using (SshCommand cmd = sshClient.CreateCommand("reboot " + imageName))
            {
                cmd.Execute();
            }
        }

        #endregion



        /// <summary>
        /// A second call finds the field null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.sshClient != null && ownClient)
            {
                this.sshClient.Dispose();
                this.sshClient = null;
            }
        }
    }
}
