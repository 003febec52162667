/*
 * Reads Orbit device metrics. Interface IP metrics are answered by running a show-interface
 * command over SSH and parsing the reply, and the interfaces metric is answered by building a
 * name-to-index map from the radio interfaces fetched over Connection. One SshClient is created on
 * the first IP query, reused by later ones, and released in CleanupExecution. If connecting fails,
 * the client stays assigned but disconnected, so later IP queries return "Not Support" without
 * retrying until cleanup. Unrecognised metrics fall through to the base class, and the four TFTP
 * and config-transfer operations throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Core;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Renci.SshNet;

namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class OrbitDeviceController : LanExtDeviceController<OrbitDevice>
    {
        /// <summary>
        /// Null until the first IP metric is read, and set back to null by CleanupSshClient so that
        /// the next read builds a fresh connection.
        /// </summary>
        private SshClient _sshClient;

        public OrbitDeviceController(OrbitDevice device)
            : base(device)
        {
        }

        #region Override Methods

        /// <summary>
        /// Base cleanup runs first, and the SSH session is dropped afterwards.
        /// </summary>
        public override void CleanupExecution()
        {
            base.CleanupExecution();

            // Clean up SSH client
            CleanupSshClient();
        }

        #endregion

        #region Private Methods

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // Recomputes the interface index map on every read, caches the device's resulting
            // value, then returns that same value.
            if (metric == OrbitDevice.Metrics.Platform.Interfaces)
            {
                // Report device radio interfaces.
                ReportDeviceRadioInterfaces();

                //Set cache value.
                CacheResultValue(OrbitDevice.Metrics.Platform.Interfaces, Device[OrbitDevice.Metrics.Platform.Interfaces], null);

                // E.g, (1/1),(2/1),(3/1)
                return Device[OrbitDevice.Metrics.Platform.Interfaces];
            }
            // Each IP metric maps to one interface name on the device; note that the Eth metrics
            // are offset by one, so Eth1IP queries eth0 and Eth4IP queries eth3.
            if (metric == OrbitDevice.Metrics.Platform.BridgeIP)
            {
                return GetShowInterfacesResult("Bridge.1");
            }
            if (metric == OrbitDevice.Metrics.Platform.LoIP)
            {
                return GetShowInterfacesResult("lo");
            }
            if (metric == OrbitDevice.Metrics.Platform.GREIP)
            {
                return GetShowInterfacesResult("GRE.gre1");
            }
            if (metric == OrbitDevice.Metrics.Platform.Eth1IP)
            {
                return GetShowInterfacesResult("eth0");
            }
            if (metric == OrbitDevice.Metrics.Platform.Eth2IP)
            {
                return GetShowInterfacesResult("eth1");
            }
            if (metric == OrbitDevice.Metrics.Platform.Eth3IP)
            {
                return GetShowInterfacesResult("eth2");
            }
            if (metric == OrbitDevice.Metrics.Platform.Eth4IP)
            {
                return GetShowInterfacesResult("eth3");
            }
            if (metric == OrbitDevice.Metrics.Cellular.Cell_IpAddress)
            {
                return GetShowInterfacesResult("Cellular");
            }
            if (metric == OrbitDevice.Metrics.MCR900.MCR900_IpAddress)
            {
                return GetShowInterfacesResult("MCR900");
            }

            return base.ReadCustomMetric(metric);
        }

        private void CleanupSshClient()
        {
            // Clean up SSH client
            if (_sshClient != null)
            {
                // Clearing the field before disconnecting means that even if Disconnect throws,
                // the next query still starts with a new client instead of reusing this one.
                var client = _sshClient;
                _sshClient = null;
                
                try
                {
                    if (client.IsConnected)
                    {
                        client.Disconnect();
                    }
                }
                catch
                {
                    //Suppress exceptions.
                }
            }
        }

        // Create SSH Client
        private void CreateSShClient()
        {
            var connectionInfo = SshConnectionBuilder.Build(Device);
            _sshClient = SshConnectionBuilder.CreateSshClient(connectionInfo);

            try
            {
                // A connect failure is only logged; _sshClient stays non-null, so
                // GetShowInterfacesResult will not call this again and reports "Not Support"
                // instead.
                _sshClient.Connect();
            }
            catch (Exception e)
            {
                LogHelper.Logger.Error(e, "Failed to create ssh connection.");
            }
        }

        private string GetShowInterfacesResult(string interfaceName)
        {
            // SSH Client has not been initialized
            if (_sshClient == null)
            {
                CreateSShClient();
            }

            // The caller sees "Not Support" here, while the overload below returns null for a
            // missing or disconnected client.
            if (!_sshClient.IsConnected)
            {
                return "Not Support";
            }

            return GetShowInterfacesResult(_sshClient, interfaceName);
        }

        private string GetShowInterfacesResult(SshClient sshClient, string interfaceName)
        {
            if (sshClient == null || !sshClient.IsConnected)
            {
                return null;
            }

            // Runs one remote command per metric read, and nothing is cached between calls.
            var str = sshClient.CreateCommand(OrbitRadioHelper.BuildShowInterfaceIpAddressCommand(interfaceName)).Execute();
            return OrbitRadioHelper.ParseShowInterfaceIpAddressResponse(str);
        }

        private void ReportDeviceRadioInterfaces()
        {
            // Keys are the reporting names, and values are 1-based positions in the fetched
            // interface list. For example, [lo, eth0, GRE.gre1, eth1] gives lo=1, eth1=2,
            // GRE.gre1=3, eth2=4. Two entries matching the same fixed key, such as two names
            // starting with "Cell", make Dictionary.Add throw ArgumentException.
            var interfaces = new Dictionary<string, int>();
            var ethCount = 1;

            // We need to send interface index to MS, otherwise, MS is not able to correctly retrieve interface related statistics.
            var idx = 1;
            foreach (var tbi in OrbitRadioHelper.FetchRadioInterfaces(Connection).Select(ii => ii))
            {
                // e.g, eth0, eth1, eth2, eth3
                if (tbi.StartsWith("eth"))
                {
                    // Ethernet names are renumbered from 1 in the order they are found, whatever
                    // the device called them.
                    interfaces.Add("eth" + ethCount++, idx);
                }

                // LTE Cell interface
                if (tbi.StartsWith("Cell"))
                {
                    interfaces.Add("Cellular", idx);
                }

                // Loopback interface
                if (tbi == "lo")
                {
                    interfaces.Add("lo", idx);
                }

                // GRE interface
                if (tbi.StartsWith("GRE.gre1"))
                {
                    interfaces.Add("GRE.gre1", idx);
                }

                // Bridge interface
                if (tbi.StartsWith("Bridge.1"))
                {
                    interfaces.Add("Bridge.1", idx);
                }

                //MCR900 Cell
                if (tbi.StartsWith("MCR900"))
                {
                    interfaces.Add("MCR900", idx);
                }

                // Advances for every fetched entry, including ones matching no branch, so indexes
                // stay aligned with the device's list.
                idx++;
            }

            Device.SetInterfaceIndexes(interfaces);
        }

        #endregion

        #region Unsupported Methods

        /// <summary>
        /// TFTP server setup, target file naming and config download and upload are not available
        /// on this device type.
        /// </summary>
        public override bool SetTFTPServer(string tftpIpAddress)
        {
            throw new NotSupportedException();
        }

        public override bool SetTFTPTargetFileName(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool SendDownloadConfigRequest()
        {
            throw new NotSupportedException();
        }

        public override bool SendUploadConfigRequest()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
