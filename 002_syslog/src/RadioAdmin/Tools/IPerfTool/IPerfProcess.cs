using System.Diagnostics;
using JALVATRA.RadioTools.Core;

namespace RadioAdmin.Tools.IPerfTool
{
    /// <summary>
    /// The iperf3 client (found on the PATH) with its output redirected, so the tool can show it.
    /// </summary>
    internal sealed class IPerfProcess : ProcessController
    {
        public IPerfProcess()
            : base("iperf3")
        {
        }

        protected override void ConfigureStartInfo(ProcessStartInfo startInfo)
        {
            base.ConfigureStartInfo(startInfo);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
        }
    }
}
