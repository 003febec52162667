/*
 * Starts Server\NetworkServer.exe under the settings root as a child process via
 * ProcessController. StartWithOptions turns the options into one command-line string, with Quote
 * escaping each value, and ConfigureStartInfo sets the working directory to that Server folder
 * before launch.
 */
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
    /// Null string options and false flags are left out, and options appear in the order port, ip,
    /// interface, relayMode, traceOn, discovery.
    /// </summary>
    public void StartWithOptions(string ip, string interf, string net, bool tracing, bool relayMode, bool discovery)
    {
        var args = new List<string>();
        if (net != null)
        {
            args.Add(Quote(string.Format("--port={0}", net)));
        }
        if (ip != null)
        {
            args.Add(Quote("--ip=" + ip));
        }
        if (interf != null)
        {
            args.Add(Quote("--interface=" + interf));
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
        // Arguments are joined with spaces; option values are quoted so a value containing a
        // space stays a single argument.
        Start(string.Join(" ", args));
    }

    /// <summary>
    /// Wraps a value in quotes using Windows argument-escaping rules: backslashes before a quote
    /// are doubled plus one, so a\"b becomes "a\\\"b", and trailing backslashes are doubled so the
    /// closing quote survives.
    /// </summary>
    private static string Quote(string arg)
    {
        var escaped = new System.Text.StringBuilder("\"");
        int backslashes = 0;
        foreach (char c in arg)
        {
            if (c == '\\') { backslashes++; continue; }
            escaped.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
            backslashes = 0;
            escaped.Append(c);
        }
        escaped.Append('\\', backslashes * 2);
        return escaped.Append('"').ToString();
    }

    protected override void ConfigureStartInfo(ProcessStartInfo startInfo)
    {
        base.ConfigureStartInfo(startInfo);
        startInfo.WorkingDirectory = Path.Combine(SettingsManager.RootPath, "Server");
    }
}
