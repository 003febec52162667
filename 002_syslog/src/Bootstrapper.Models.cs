using JALVATRA.RadioTools.Common;

internal static partial class Bootstrapper
{
    /// <summary>
    /// The reports look models up in the supported-model list, which follows the settings.
    /// </summary>
    static partial void LoadSupportedModels()
    {
        DeviceMetricQuery.LoadSupportedModels(DefaultSettings.Instance);
        DefaultSettings.SettingsLoaded += (sender, e) => DeviceMetricQuery.LoadSupportedModels(e.LoadedSettings);
    }
}
