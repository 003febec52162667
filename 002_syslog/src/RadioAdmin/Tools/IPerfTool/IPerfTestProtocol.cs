/*
 * Transport protocol, TCP or UDP, chosen for an IPerf tool test.
 */
namespace RadioAdmin.Tools.IPerfTool
{
    internal enum IPerfTestProtocol
    {
        TCP = 0,
        UDP = 1,
    }
}
