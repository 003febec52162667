/*
 * Runs a traceroute-style probe as a lazy sequence. After checking the address, the maximum TTL
 * and the timeout, it sends one-byte pings with the don't-fragment flag, starting at TTL 1 and
 * adding one each round. Each reply produces a PingResult holding the responding hop's address,
 * its reverse-resolved host name and the measured time. Probing stops once a reply succeeds or the
 * TTL passes the limit.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Diagnostics;
using System.Windows.Forms;

public sealed partial class DeviceSearchForm : Form
{
    private IEnumerable<PingResult> ScanAddresses(string doIpAddress, int pingTTL, int pingTimeOut)
    {
        // Any failed check shows a message box and ends the sequence empty, so the caller gets
        // zero results instead of an exception.
        IPAddress ipAddress;
        if (!IPAddress.TryParse(doIpAddress, out ipAddress))
        {
            MessageBox.Show(doIpAddress + " not in a correct IP format");
            yield break;
        }

        if (pingTTL < 1)
        {
            MessageBox.Show("TTL is less then 1");
            yield break;
        }

        if (pingTimeOut < 1)
        {
            MessageBox.Show("Ping Timeout is less then 1ms");
            yield break;
        }

        Ping pingSender = new Ping();
        // A TTL of 1 makes the first probe expire at the nearest hop. The true argument sets the
        // don't-fragment flag.
        PingOptions pingOptions = new PingOptions(1, true);
        Stopwatch timer = new Stopwatch();
        PingReply reply;

        do
        {
            timer.Start();
            // The stopwatch wraps the synchronous Send, so RoundTripTime measures the whole call,
            // including the wait up to pingTimeOut.
            reply = pingSender.Send(ipAddress, pingTimeOut, new byte[1] { 0 }, pingOptions);
            timer.Stop();

            string hname = string.Empty;
            if (reply.Address != null)
            {
                try
                {
                    // A failed reverse lookup leaves the host name empty rather than stopping the
                    // scan.
                    hname = Dns.GetHostEntry(reply.Address).HostName;
                }
                catch (SocketException)
                {
                }
            }

            yield return new PingResult
            {
                Ttl = pingOptions.Ttl,
                Address = reply.Address == null ? "Request timed out." : reply.Address.ToString(),
                HostName = hname,
                RoundTripTime = timer.ElapsedMilliseconds,
                Status = reply.Status
            };

            // With pingTTL 3 and no success, probes go out with TTL 1, 2 and 3. After the third,
            // Ttl becomes 4 and the loop exits. Resetting the timer makes each hop timed on its
            // own.
            pingOptions.Ttl++;
            timer.Reset();
        }
        while ((reply.Status != IPStatus.Success) && (pingOptions.Ttl <= pingTTL));
    }
}
