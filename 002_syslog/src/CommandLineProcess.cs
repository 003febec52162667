using System.Diagnostics;
using System.Collections.Generic;
using System.IO;

using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Core;

sealed class CommandLineProcess
    : ProcessController
{
    public CommandLineProcess()
        : base(Path.Combine(SettingsManager.RootPath, "Server\\NetworkServer.exe"))
    {

    }

    /// <summary>
    /// Options are added only when the argument is non-null or true; net is passed as the port
    /// value.
    /// </summary>
    public void StartWithOptions(string ip, string interf, string net, bool tracing, bool relayMode, bool discovery)
    {
        var args = new List<string>();
        if (net != null)
        {
            args.Add(string.Format("--port={0}", net));
        }
        if (ip != null)
        {
            args.Add("--ip=" + ip);
        }
        if (interf != null)
        {
            args.Add("--interface=" + interf);
        }
        if (relayMode)
        {
            args.Add("--relayMode");
        }
        if (tracing)
        {
            args.Add("--traceOn");
        }
        if (discovery)
        {
            args.Add("--discovery");
        }
        // Arguments are joined with spaces and not quoted, so a value containing a space splits
        // into separate arguments.
        Start(string.Join(" ", args));
    }

    protected override void ConfigureStartInfo(ProcessStartInfo startInfo)
    {
        base.ConfigureStartInfo(startInfo);
        // Starts the server from its own folder so that relative paths resolve there.
        startInfo.WorkingDirectory = Path.Combine(SettingsManager.RootPath, "Server");
    }
}
