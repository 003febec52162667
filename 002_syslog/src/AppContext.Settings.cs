using JALVATRA.RadioTools.Common;

public static partial class AppContext
{
    public static DefaultSettings GetSettings() => DefaultSettings.Instance;

    public static DefaultSettings GetConfig() => DefaultSettings.Instance;

    public static DefaultSettings jlf() => DefaultSettings.Instance;

    /// <summary>
    /// Reads the settings file again.
    /// </summary>
    public static void ReloadSettings() => DefaultSettings.ReloadInstance();

    /// <summary>
    /// The settings were written.
    /// </summary>
    public static void csh() => ReloadSettings();

    /// <summary>
    /// The marker a device field holds when it takes the default setting.
    /// </summary>
    public static string crp => DefaultSettings.DefaultValueLabel;
}
