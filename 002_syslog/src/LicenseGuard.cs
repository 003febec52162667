using System.Windows.Forms;

/// <summary>
/// Licence exemptions. The service that grants them is not part of the sources: no install is
/// exempt and nothing is granted.
/// </summary>
public static class LicenseGuard
{
    public static bool IsLicenseExempt() => false;

    /// <summary>
    /// Whether the guard restricts the views; it never does without an exemption.
    /// </summary>
    public static bool cdv() => false;

    /// <summary>
    /// Restricts a view: it is disabled.
    /// </summary>
    public static void cdv(Control view)
    {
        view.Enabled = false;
    }

    /// <summary>
    /// Checks the install for an exemption; there is none to find, so it grants nothing.
    /// </summary>
    public static void Verify()
    {
    }
}
