/*
 * Digest choices for authentication: None, MD5 or SHA1, numbered 0 to 2.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum AuthenticationDigests
    {
        None = 0,
        MD5 = 1,
        SHA1 = 2
    }
}
