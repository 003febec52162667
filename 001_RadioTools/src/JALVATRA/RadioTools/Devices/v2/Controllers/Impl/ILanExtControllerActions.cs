namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    /// <summary>
    /// Each method returns a bool reporting whether the request was carried out.
    /// </summary>
    public interface ILanExtControllerActions
    {
        /// <summary>
        /// The 'DefaultController' implementation of this method implements
        /// a string metric named 'File_Transfer/SetTftpserver' and executes
        /// the following query {q, p1, string, none, '33;10;AA;{1};03'} with
        /// the value being the ASCII encoding of the provided string.
        /// </summary>
        /// <param name="tftpIpAddress">Ip address of tftp server</param>
        bool SetTFTPServer(string tftpIpAddress);

        /// <summary>
        /// The 'DefaultController' implementation of this method implements
        /// a string metric named 'File_Transfer/SetTftpDestinationFile' and
        /// executes the following query {q, p1, string, none,
        /// '33;10;AA;{1};03'} with the value being the ASCII encoding of the
        /// provided string.
        /// </summary>
        /// <param name="filename">Name of the Configuration file</param>
        bool SetTFTPTargetFileName(string filename);

        /// <summary>
        /// The 'DefaultController' implementation of this method implements
        /// an enumeration metric named 'File_Transfer/ConfigFileOperation'
        /// and executes the query {q, m/.../p2, enum, none, '33;0C;AA;{1};03'}
        /// where the metric has a named value of 'DownloadConfig' mapped to a
        /// data value of '$65'.
        /// </summary>
        bool SendDownloadConfigRequest();

        /// <summary>
        /// The 'DefaultController' implementation of this method implements
        /// an enumeration metric named 'File_Transfer/ConfigFileOperation'
        /// and executes the query {q, m/.../p2, enum, none, '33;0C;AA;{1};03'}
        /// where the metric has a named value of 'UploadConfig' mapped to a
        /// data value of '$35'.
        /// </summary>
        bool SendUploadConfigRequest();
    }
}
