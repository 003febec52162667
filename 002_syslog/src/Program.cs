/*
 * Starts the application. It fixes the culture, reads the -c, -n and -f switches to configure
 * logging, removes an old install, upgrades the settings folder and migrates device storage. It
 * then loads the theme, initializes the bootstrapper and runs MainForm2 until it closes. A failure
 * in the upgrade or the migration shows a message and returns before any window opens.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices.Storage.Migration;
using Telerik.WinControls;
using RadioAdmin.Properties;

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Invariant culture on this thread keeps number and date formatting independent of the
        // user's locale.
        Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

        // Ordinal exact matches, so "-C" or "/c" do not count.
        var showConsoleLog = Environment.GetCommandLineArgs().Any(x => string.CompareOrdinal(x, @"-c") == 0);
        var noDSNControllersLoading = Environment.GetCommandLineArgs().Any(x => string.CompareOrdinal(x, @"-n") == 0);


        AppContext.InitializeLogger(Environment.GetCommandLineArgs().Any(x => string.CompareOrdinal(x, @"-f") == 0));


        // The console target is enabled when "-c" is given.
        if (showConsoleLog)
            AppContext.EnableConsoleLogTarget();

        // A log file is created only when both -c and -n are given.
        if (showConsoleLog && noDSNControllersLoading)
        {
            AppContext.CreateLogfile();
        }

        if (!AppContext.IsLoadingDisabled())
        {
            Thread.Sleep(3000);
        }

        new UpdateManager().RemoveOldInstall();

        try
        {
            SettingsManager.UpgradeFolderIfNeeded();
        }

        catch (Exception exception)
        {
            MessageBoxHelper.ShowMessage(exception.Message, Strings.ErrorTitle);
            return;
        }

        try
        {
            if (DeviceStorageMigrator.IsMigrationNeeded())
            {
                DeviceStorageMigrator.Migrate();
            }

        }

        catch (Exception exception)
        {
            MessageBoxHelper.ShowMessage(exception.Message, Strings.MigrationErrorTitle);
            return;
        }

        // Load user interface resources
        ThemeResolutionService.LoadPackageResource("RadioAdmin.Forms.RadioAdmin.RadioAdminTheme.tssp");
        ThemeResolutionService.ApplicationThemeName = "RadioAdminTheme";

        AppContext.GetLogger().Debug("RadioAdmin loaded", AppContext.ApplicationVersion);


        Bootstrapper.Initialize();

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm2());

        // Runs only after the main form closes.
        AppContext.DestroyLogfile();
    }
}
