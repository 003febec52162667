/*
 * Privacy cipher choices: None, DES, three AES key sizes and TripleDES, numbered 0 to 5.
 */
namespace JALVATRA.RadioTools.Common
{
    public enum PrivacyProtocols
    {
        None = 0,
        DES = 1,
        AES128 = 2,
        AES192 = 3,
        AES256 = 4,
        TripleDES = 5
    }
}
