/*
 * File transfer protocols, numbered TFTP 0, SFTP 1 and FTP 2.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum FileServerProtocol
    {
        TFTP = 0,
        SFTP = 1,
        FTP = 2
    }
}
