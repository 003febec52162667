using System;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace JALVATRA.RadioTools.Core
{
    /// <summary>
    /// A file transfer session with a radio over SFTP (SSH port 22): log in, then upload or
    /// download files by the names the radio reports.
    /// </summary>
    public class TransferSession : IDisposable
    {
        private readonly string host;
        private SftpClient client;

        public TransferSession(string host)
        {
            this.host = host;
        }

        /// <summary>
        /// Connects with the given login; false when the radio refuses it or the user name is empty.
        /// </summary>
        public bool Authenticate(string userName, string password)
        {
            Disconnect();
            try
            {
                client = new SftpClient(SshConnectionBuilder.Build(host, SshConnectionBuilder.SshPort, userName, password));
                client.Connect();
                return true;
            }
            catch (Exception e) when (e is SshAuthenticationException || e is ArgumentException)
            {
                Disconnect();
                return false;
            }
        }

        public bool Login(string userName, string password)
        {
            return Authenticate(userName, password);
        }

        public void Upload(string fileName, Stream input)
        {
            client.UploadFile(input, fileName);
        }

        public void Download(string fileName, Stream output)
        {
            client.DownloadFile(fileName, output);
        }

        public void Disconnect()
        {
            if (client == null)
            {
                return;
            }
            if (client.IsConnected)
            {
                client.Disconnect();
            }
            client.Dispose();
            client = null;
        }

        public void Logout()
        {
            Disconnect();
        }

        public void Dispose()
        {
            Disconnect();
        }
    }
}
