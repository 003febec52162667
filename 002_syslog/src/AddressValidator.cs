using System.Windows.Forms;
using JALVATRA.RadioTools.Utilities;

/// <summary>
/// Checks an address typed into a form before the form uses it: anything but a dotted IPv4
/// address is refused with a message to the user.
/// </summary>
public static class AddressValidator
{
    public static bool IsValid(string address)
    {
        if (DataValidation.IsValidIP(address))
            return true;
        MessageBox.Show("\"" + address + "\" is not a valid IP address.", "Invalid address", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
    }

    public static bool fxu(string address) => IsValid(address);
}
