/// <summary>
/// Sets up, before the main window opens, what the program's parts need and nothing else
/// starts. Each part stands in a file of its own (Bootstrapper.*.cs).
/// </summary>
internal static partial class Bootstrapper
{
    public static void Initialize()
    {
        RegisterDeviceControllers();
        LoadSupportedModels();
    }

    static partial void RegisterDeviceControllers();

    static partial void LoadSupportedModels();
}
