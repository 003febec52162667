using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RadioTools.Tests
{
    /// <summary>
    /// A stand-in from stubs/ run for one test: started, waited for until it prints the line that
    /// says it is ready, killed on dispose.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public StandIn(string program, string arguments, string readyLine)
        {
            process = new Process
            {
                StartInfo = new ProcessStartInfo(program, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WorkingDirectory = Root
                }
            };
            var ready = new ManualResetEventSlim();
            DataReceivedEventHandler take = (s, e) =>
            {
                // Output and error lines arrive on separate threads, so the list and the ready
                // check share this lock. Port reads under it too.
                lock (lines)
                {
                    // A null line marks the end of that stream.
                    if (e.Data == null) return;
                    lines.Add(e.Data);
                    if (e.Data.Contains(readyLine)) ready.Set();
                }
            };
            process.OutputDataReceived += take;
            process.ErrorDataReceived += take;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // The wait is at most twenty seconds. On timeout the process is killed, and the
            // message carries every line printed so far.
            if (!ready.Wait(20000))
            {
                Dispose();
                throw new Exception(program + " " + arguments + " is not ready: " + string.Join("\n", lines));
            }
        }

        /// <summary>The port printed last on the first line that starts with the prefix.</summary>
        public int Port(string prefix)
        {
            // For "listening on 5140" with prefix "listening", this gives 5140. With no matching
            // line, First throws. A last word that is not a number fails the parse.
            lock (lines) return int.Parse(lines.First(l => l.StartsWith(prefix)).Split(' ').Last());
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The port is free again on return, so nothing holds it until the caller binds it.
            listener.Stop();
            return port;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "radiotools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
            process.Dispose();
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "RadioTools.sln"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
