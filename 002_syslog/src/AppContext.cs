using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Utilities.NLog;
using NLog;
using NLog.Config;
using NLog.Targets;

/// <summary>
/// The program's shared services: logging and its targets, the status message queue, the event
/// fan-out between the windows, the form cache, the version and the licence type. It stands in
/// the global namespace, so the program's files bind to it before System.AppContext.
/// </summary>
public static partial class AppContext
{
    private static readonly object sync = new object();
    private static readonly Dictionary<string, MemoryTarget> loggerTargets = new Dictionary<string, MemoryTarget>();
    private static readonly Dictionary<string, Form> forms = new Dictionary<string, Form>();
    private static readonly List<Delegate> subscribers = new List<Delegate>();
    private static LoggingConfiguration configuration;
    private static SingleMessageTarget messageQueue;
    private static FileTarget logFile;
    private static bool fullLog;

    /// <summary>
    /// The licence type the licence check found; null while no licence is valid.
    /// </summary>
    public static string LicenseType { get; set; }

    /// <summary>
    /// The edition: the licence type, which MainForm4 compares with its one-page edition.
    /// </summary>
    public static string crq => LicenseType;

    /// <summary>
    /// Set to leave the provisioning page out of the monitor tab; the program sets it nowhere.
    /// </summary>
    public static bool HideProvisioningPage { get; set; }

    /// <summary>
    /// Set to hide the narrowband setup button of the monitor tab; the program sets it nowhere.
    /// </summary>
    public static bool HideNarrowbandSetupButton { get; set; }

    /// <summary>
    /// The program's base folder, ending with a separator.
    /// </summary>
    public static string BaseFolder => SettingsManager.RootPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

    public static string Version => typeof(AppContext).Assembly.GetName().Version.ToString();

    public static string ApplicationVersion => string.Format("{0} ({1:yyyy-MM-dd HH:mm} UTC)", Version, BuildInfo.GetBuildTime());

    /// <summary>
    /// The running version, as the update check compares it part by part.
    /// </summary>
    public static string cra => Version;

    /// <summary>
    /// The text a metric shows when it has no value.
    /// </summary>
    public static string NoValueText => Messages.NA;

    /// <summary>
    /// The login of the Raspberry Pi serial server, read from the string table.
    /// </summary>
    public static string TelnetUserName => StringTable.Get(199700001);

    public static string TelnetPassword => StringTable.Get(199700002);

    /// <summary>
    /// Device control belongs to the full licence family.
    /// </summary>
    public static bool IsMasterUser() => LicenseType != null && LicenseType.StartsWith(StringTable.Get(-2109390110));

    public static bool IsRestricted() => !IsMasterUser();

    /// <summary>
    /// The radio commands that ask for a login are offered to master users.
    /// </summary>
    public static bool GetLoginRequired() => IsMasterUser();

    /// <summary>
    /// "-n" on the command line disables the start-up loading.
    /// </summary>
    public static bool IsLoadingDisabled() => Environment.GetCommandLineArgs().Any(x => string.CompareOrdinal(x, @"-n") == 0);

    /// <summary>
    /// Under full logging ("-f") files made along the way are kept for inspection.
    /// </summary>
    public static bool isEditMode() => fullLog;

    #region Logging

    /// <summary>
    /// Sets up NLog: the status message queue receives every message from Info up, or from Trace
    /// up with full logging.
    /// </summary>
    public static void InitializeLogger(bool full)
    {
        lock (sync)
        {
            fullLog = full;
            configuration = new LoggingConfiguration();
            messageQueue = new SingleMessageTarget { Name = "MessageQueue", Layout = "${message}" };
            configuration.AddRule(MinLevel, LogLevel.Fatal, messageQueue);
            loggerTargets.Clear();
            logFile = null;
            LogManager.Configuration = configuration;
        }
    }

    public static void EnableConsoleLogTarget()
    {
        AddTarget(new ConsoleTarget("Console"), MinLevel, "*");
    }

    /// <summary>
    /// Writes the log to RadioAdmin.log in the base folder as well.
    /// </summary>
    public static void CreateLogfile()
    {
        var target = new FileTarget("Logfile") { FileName = BaseFolder + "RadioAdmin.log" };
        AddTarget(target, MinLevel, "*");
        logFile = target;
    }

    /// <summary>
    /// Flushes and closes the log file; the file stays.
    /// </summary>
    public static void DestroyLogfile()
    {
        lock (sync)
        {
            if (logFile == null)
                return;
            LogManager.Flush();
            configuration.RemoveTarget(logFile.Name);
            LogManager.Configuration = configuration;
            logFile = null;
        }
    }

    public static Logger GetLogger() => LogManager.GetLogger("RadioAdmin");

    public static Logger csg() => GetLogger();

    /// <summary>
    /// The target that feeds the status bar and the log page.
    /// </summary>
    public static SingleMessageTarget GetMessageQueue()
    {
        lock (sync)
        {
            EnsureLogger();
            return messageQueue;
        }
    }

    /// <summary>
    /// The lines logged through the named logger since the first call for that name.
    /// </summary>
    public static IList<string> GetTarget(string loggerName)
    {
        lock (sync)
        {
            MemoryTarget target;
            if (!loggerTargets.TryGetValue(loggerName, out target))
            {
                target = new MemoryTarget("Lines" + loggerTargets.Count) { Layout = "${longdate} ${message}" };
                AddTarget(target, LogLevel.Trace, loggerName);
                loggerTargets.Add(loggerName, target);
            }
            return target.Logs;
        }
    }

    public static IList<string> csg(string loggerName) => GetTarget(loggerName);

    private static LogLevel MinLevel => fullLog ? LogLevel.Trace : LogLevel.Info;

    private static void EnsureLogger()
    {
        if (configuration == null)
            InitializeLogger(false);
    }

    private static void AddTarget(Target target, LogLevel minLevel, string loggerName)
    {
        lock (sync)
        {
            EnsureLogger();
            configuration.AddRule(minLevel, LogLevel.Fatal, target, loggerName);
            LogManager.Configuration = configuration;
        }
    }

    #endregion

    #region Form cache

    /// <summary>
    /// The form kept under the key, or null once it is closed.
    /// </summary>
    public static Form GetCachedForm(string key)
    {
        lock (sync)
        {
            Form form;
            return forms.TryGetValue(key, out form) && !form.IsDisposed ? form : null;
        }
    }

    public static void CacheForm(string key, Form form)
    {
        lock (sync)
            forms[key] = form;
    }

    #endregion

    #region Events

    /// <summary>
    /// Registers a handler for every event of its argument type that the program publishes
    /// (progress, views to refresh).
    /// </summary>
    public static void Subscribe<T>(EventHandler<T> handler)
    {
        lock (sync)
            subscribers.Add(handler);
    }

    internal static void Publish<T>(object sender, T e)
    {
        Delegate[] handlers;
        lock (sync)
            handlers = subscribers.ToArray();
        foreach (var handler in handlers.OfType<EventHandler<T>>())
            handler(sender, e);
    }

    /// <summary>
    /// Tells the open views that settings or stored devices changed.
    /// </summary>
    public static void RefreshViews() => Publish<EventArgs>(null, EventArgs.Empty);

    /// <summary>
    /// Devices were imported from PulseNET.
    /// </summary>
    public static void reloadPulseNetFile() => RefreshViews();

    /// <summary>
    /// A device was saved.
    /// </summary>
    public static void jlg() => RefreshViews();

    #endregion
}
