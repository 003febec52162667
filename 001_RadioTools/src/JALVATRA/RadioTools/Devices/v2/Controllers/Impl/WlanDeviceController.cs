/*
 * Reads Wi-Fi metrics for one SSID from the first wireless interface the WLAN API client lists.
 * PrepareExecution creates and initializes the client, subscribes to its notifications and starts
 * a timer that triggers a scan at once and then every 4 s. A scan-complete or scan-fail
 * notification pushes the next scan 4 s out. ReadCustomMetric looks up the configured SSID in a
 * BSS list that is refetched at most every 500 ms unless forced, and CleanupExecution stops the
 * timer, unsubscribes and disposes the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;

using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Impl;

using JALVATRA.RadioTools.WLAN;

#pragma warning disable 1591
#pragma warning disable 0419
#pragma warning disable 1587
#pragma warning disable 0168
#pragma warning disable 0414
namespace JALVATRA.RadioTools.Devices.v2.Controllers.Impl
{
    public class WlanDeviceController : DeviceController<WlanDevice>
    {
        private WlanAPIClient _client;
        /// <summary>
        /// The first interface the client listed in PrepareExecution; every scan and BSS query uses
        /// its GUID.
        /// </summary>
        private WLAN_INTERFACE_INFO _device;
        /// <summary>
        /// Created without a due time, so it stays idle until PrepareExecution calls Change.
        /// </summary>
        private Timer _scanTimer;

        /// <summary>
        /// The last fetched BSS list and the local time it was fetched; GetWlanScanResults reuses
        /// the list for 500 ms.
        /// </summary>
        private List<WLAN_BSS_ENTRY> _bss;
        private DateTime _bssCaptured;

        public WlanDeviceController(WlanDevice device)
            : base(device)
        {
            _scanTimer = new Timer(ScanTimerCallback);
        }

        public override void PrepareExecution()
        {
            base.PrepareExecution();
            _client = new WlanAPIClient();
            _client.WlanNotification += ScanNetworkNotification;
            _client.Initialize();

            List<WLAN_INTERFACE_INFO> interfaces = _client.GetInterfaces();
            if (interfaces.Count == 0)
                throw new Exception("No WLAN devices found.");
            _device = interfaces.First();

            // kick the timer off - 4s, because we never want to be caught short at the start of a read cycle
            _scanTimer.Change(0, 4000);
        }

        public override void CleanupExecution()
        {
            // fully stop the timer before exiting
            _scanTimer.Change(-1, -1);

            if (_client != null)
            {
                // The field is cleared before unsubscribing and disposing, so the timer callback's
                // IsExecutionPrepared check sees false from here on.
                var client = _client;
                _client = null;
                client.WlanNotification -= ScanNetworkNotification;
                client.Dispose();
            }
        }

        public override bool IsExecutionPrepared()
        {
            return _client != null;
        }

        /// <summary>
        /// Always reports success; the interface is only opened in PrepareExecution.
        /// </summary>
        protected override bool InternalTestConnection(out string message)
        {
            try
            {
                message = "Successfully connected.";
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        protected override string ReadCustomMetric(DeviceMetric metric)
        {
            // Tries to reuse a recent BSS list first; if the SSID is still missing after the
            // retries in FindNetwork, the read fails with a TimeoutException.
            var network = FindNetwork(false);

            if (!network.HasValue)
                throw new TimeoutException("Could not find SSID '" + Device[WlanDevice.Metrics.SSID] +
                                           "' on the current interface.");

            if (metric == WlanDevice.Metrics.Configuration.SSID)
                return Dot11SsidToString(network.Value.dot11Ssid);
            else if (metric == WlanDevice.Metrics.Configuration.BSSID)
                return new PhysicalAddress(network.Value.dot11Bssid).ToString();
            else if (metric == WlanDevice.Metrics.Configuration.CenterFrequency)
                return (network.Value.chCenterFrequency / 1000000.0).ToString("F6");
            else if (metric == WlanDevice.Metrics.Configuration.BeaconPeriod)
                return network.Value.beaconPeriod.ToString();
            else if (metric == WlanDevice.Metrics.Performance.RSSI)
                return network.Value.rssi.ToString();
            else if (metric == WlanDevice.Metrics.Performance.Quality)
                return network.Value.linkQuality.ToString();
            return base.ReadCustomMetric(metric);
        }

        /// <summary>
        /// Runs on a thread-pool thread and does nothing until the device is prepared. Exceptions
        /// are logged rather than rethrown, because an unhandled exception on a timer thread ends
        /// the process.
        /// </summary>
        void ScanTimerCallback(object a)
        {
            try
            {
                if (IsExecutionPrepared())
                {
                    _client.TriggerWlanScan(_device.interfaceGuid);
                    __logger.Trace("Triggered WLAN scan.");
                }
            }
            catch (Exception ex)
            {
                __logger.Error(ex, "Error during WLAN scan.");
            }
        }

        void ScanNetworkNotification(object sender, WlanAPIClient.WlanNotificationEventArgs e)
        {
            WLAN_NOTIFICATION_DATA notifyData = e.NotificationData;

            string code = string.Empty;
            switch (notifyData.notificationSource)
            {
                case WLAN_NOTIFICATION_SOURCE.ACM:
                    code = Enum.GetName(typeof(WLAN_NOTIFICATION_ACM), notifyData.notificationCode);
                    switch (notifyData.notificationCode)
                    {
                        case (int)WLAN_NOTIFICATION_ACM.scan_complete:
                        case (int)WLAN_NOTIFICATION_ACM.scan_fail:
                            // Restarting the countdown here starts the next scan 4 s after this
                            // one ended, instead of on a fixed schedule.
                            _scanTimer.Change(4000, 4000);
                            break;
                    }
                    break;

                case WLAN_NOTIFICATION_SOURCE.MSM:
                    code = Enum.GetName(typeof(WLAN_NOTIFICATION_MSM), notifyData.notificationCode);
                    break;
            }

            __logger.Debug("Notification received. Source: " +
                           Enum.GetName(typeof(WLAN_NOTIFICATION_SOURCE), notifyData.notificationSource) + ", code: " +
                           notifyData.notificationCode + "=" + code);
        }

        #region Helper methods
        /// <summary>
        /// There are at most 5 attempts. The first uses the caller's forceScan and does not wait;
        /// each later attempt sleeps 500 ms and forces a fresh list, so four retries add 2000 ms at
        /// most. The SSID must match the device's SSID value exactly and case-sensitively, and the
        /// first matching entry in list order wins.
        /// </summary>
        WLAN_BSS_ENTRY? FindNetwork(bool forceScan)
        {
            // pause up to 2 seconds for a scan to be done before performing the search on the current list
            bool scan = true;
            for (int maxCheck = 5; maxCheck > 0; maxCheck--)
            {
                if (scan == false)
                    System.Threading.Thread.Sleep(500);
                List<WLAN_BSS_ENTRY> bssList = GetWlanScanResults(forceScan).Where<WLAN_BSS_ENTRY>(
                    (network) =>
                        Dot11SsidToString(network.dot11Ssid) == (string)Device[WlanDevice.Metrics.SSID]).ToList();

                if (bssList.Count > 0)
                    return bssList.First();

                forceScan = true;
                scan = false;
            }

            return null;
        }

        List<WLAN_BSS_ENTRY> GetWlanScanResults(bool forceScan)
        {
            // get latest set of BSS list, if forced or stale
            if (forceScan || (_bss == null) || (DateTime.Now - _bssCaptured).TotalMilliseconds > 500.0)
            {
                _bss = _client.GetNetworkBSSList(_device.interfaceGuid);
                _bssCaptured = DateTime.Now;
            }
            return _bss;
        }

        static string Dot11SsidToString(DOT11_SSID ssid)
        {
            // Only the first SSIDLength bytes are decoded; bytes outside ASCII come out as '?', so
            // such SSIDs can't match the configured name exactly.
            return System.Text.Encoding.ASCII.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }
        #endregion
    }
}
