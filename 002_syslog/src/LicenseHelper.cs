using System.Collections.Generic;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// Reads and checks licence keys. The key format and the verification behind it are not part
/// of the sources, so no key can be made here and every key is refused.
/// </summary>
public static class LicenseHelper
{
    /// <summary>
    /// The key LicenseActivationForm writes: Security/CustomerKey of the licence file.
    /// </summary>
    public static string ReadLicenseKeyFile(string fileName)
    {
        var file = new IniConfigFile();
        file.Load(fileName);
        return file.GetValue("Security", "CustomerKey");
    }

    /// <summary>
    /// Refuses the key: it cannot be verified.
    /// </summary>
    public static bool IsValidLicense(string licenseKey, string[] licenseTypes, IList<string> macAddresses, out string licenseType, out string message)
    {
        licenseType = null;
        message = "The licence key cannot be verified.";
        return false;
    }
}
