/*
 * Lists nearby Wi-Fi access points from the native WLAN API, with a signal-strength icon on each
 * row. StartScanning opens a WlanAPIClient on the first interface it finds. A thread-pool timer
 * then asks the radio to scan every four seconds, while a one-second UI timer reads the current
 * BSS list and merges it into the list by BSSID. Scan-complete or scan-fail notifications push the
 * next scan request four seconds out. A failure while starting or reading shows an error text and
 * calls StopScanning, which halts both timers and releases the client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using JALVATRA.RadioTools.WLAN;

using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

public partial class WlanScanPanel : UserControl
{
    /// <summary>
    /// Non-null only between a successful InitializeWLANClient and DisposeWlanClient; IsScanning
    /// and TriggerScan both depend on that.
    /// </summary>
    private WlanAPIClient wlanClient;
    /// <summary>
    /// Set to the first interface returned by GetInterfaces; its GUID is used for both scan
    /// requests and BSS list reads.
    /// </summary>
    private WLAN_INTERFACE_INFO wlanInterfaceInfo;
    /// <summary>
    /// Runs TriggerScan on a thread-pool thread, so that callback never touches controls.
    /// </summary>
    private System.Threading.Timer wlanMonitorTimer;
    /// <summary>
    /// Ticks on the UI thread, so its handler can update the list directly.
    /// </summary>
    private System.Windows.Forms.Timer wlanTriggerScanTimer;

    public WlanScanPanel()
    {
        this.InitializeComponent();

        this.traceWLANScanList.AutoSizeItems = true;
        this.traceWLANScanList.SortStyle = SortStyle.Descending;

        // The list starts hidden behind a waiting text until a non-empty result arrives.
        this.UpdateWLANUIReset();

        this.traceWLANScanList.CreatingVisualListItem += this.CreatingVisualListItemVisualStackListElement;
        this.traceWLANScanList.VisualItemFormatting += this.VisualItemFormattingVisualStackListElement;

        // Built with no due time, so it stays idle until InitializeWLANClient sets its schedule.
        this.wlanMonitorTimer = new System.Threading.Timer(this.TriggerScan);
        this.wlanTriggerScanTimer = new System.Windows.Forms.Timer();
        // Results are polled once a second, independent of how often scans are requested.
        this.wlanTriggerScanTimer.Interval = 1000;
        this.wlanTriggerScanTimer.Tick += this.TimerTriggerWlanScan;
    }

    private void UpdateWLANUIReset()
    {
        this.traceWLANScanList.Visible = false;
        this.panelWLANScan.Text = "Listening...";
    }

    private void CreatingVisualListItemVisualStackListElement(object sender, CreatingVisualListItemEventArgs e)
    {
        // The 35-pixel left padding leaves room for the signal icon added by the formatting
        // handler.
        var visualItem = new RadListVisualItem
        {
            Padding = new Padding(35, 5, 5, 5)
        };

        e.VisualItem = visualItem;
    }

    private void UpdateWLANUISuccess()
    {
        this.traceWLANScanList.Visible = true;
        this.panelWLANScan.Text = string.Empty;
    }
    private void UpdateWLANUIError()
    {
        this.traceWLANScanList.Visible = false;
        this.panelWLANScan.Text = "Cannot Access Radio.\r\nCheck Permissions/Firewall Settings";
    }

    private void UpdateWLANResults(List<WLAN_BSS_ENTRY> list)
    {
        // Guards against a Tick that arrives after the list has been disposed.
        if (this.traceWLANScanList.IsDisposed)
        {
            return;
        }

        foreach (var wlanResult in list)
        {
            // Only the first SSIDLength bytes of the SSID buffer are decoded, as ASCII.
            var ssidName = Encoding.ASCII.GetString(wlanResult.dot11Ssid.SSID, 0, (Int32)wlanResult.dot11Ssid.SSIDLength);
            // PhysicalAddress.ToString gives the MAC as hex digits without separators; this text
            // is the key that identifies a list item.
            var bssidName = new PhysicalAddress(wlanResult.dot11Bssid).ToString();
            var signalStrength = wlanResult.rssi;
            var strengthQuality = wlanResult.linkQuality;
            // The centre frequency is reported in kHz and shown in MHz, so 2412000 becomes
            // "@2412" and 5180000 becomes "@5180".
            var frequency = "@" + ((Double)wlanResult.chCenterFrequency / 1e3).ToString("000");

            // An existing item with the same BSSID is updated in place rather than added a second
            // time.
            var radList = this.traceWLANScanList.Items.Where(val =>
            {
                var wLANScanInfo = val.Value as NetworkData;
                if (wLANScanInfo != null)
                    return wLANScanInfo.BSSID == bssidName;
                return false;
            }).FirstOrDefault();

            if (radList == null)
            {
                var visiualIttem = new RadListDataItem($"Name: {ssidName}  RSS: {signalStrength}  LQ: {strengthQuality}  {frequency}  MAC: {bssidName}")
                {
                    Value = new NetworkData
                    {
                        SSID = ssidName,
                        Signalstrength = signalStrength,
                        StrengthQuality = strengthQuality,
                        Frequency = frequency,
                        BSSID = bssidName
                    }
                };

                this.traceWLANScanList.Items.Add(visiualIttem);
            }
            else
            {

                // The text and the attached NetworkData are both refreshed, because the formatting
                // handler reads signal strength from the data.
                radList.Text = $"Name: {ssidName}  RSS: {signalStrength}  LQ: {strengthQuality}  {frequency}  MAC: {bssidName}";

                ((NetworkData)radList.Value).SSID = ssidName;
                ((NetworkData)radList.Value).BSSID = bssidName;
                ((NetworkData)radList.Value).Signalstrength = signalStrength;
                ((NetworkData)radList.Value).StrengthQuality = strengthQuality;
                ((NetworkData)radList.Value).Frequency = frequency;
            }

        }

        // Items whose BSSID is absent from this scan are removed, so an empty result clears every
        // item.
        var removeItem = this.traceWLANScanList.Items.Where(item => !list.Any(binItem => ((NetworkData)item.Value).BSSID == new PhysicalAddress(binItem.dot11Bssid).ToString())).ToList();
        if (removeItem.Count > 0)
        {
            removeItem.ForEach(item => this.traceWLANScanList.Items.Remove(item));
        }

        // An empty result hides the list and shows the waiting text again, not the error text.
        if (list.Count > 0)
        {
            this.UpdateWLANUISuccess();
        }
        else
        {
            this.UpdateWLANUIReset();
        }
    }
    private void VisualItemFormattingVisualStackListElement(object sender, VisualItemFormattingEventArgs e)
    {
        var stackVisualItem = e.VisualItem;
        if (!stackVisualItem.IsDisposed)
        {
            // Visual items are reused across data items, so the image primitive is added only
            // once, while its image is set again on every formatting pass.
            if (stackVisualItem.Children.Count == 0)
            {
                stackVisualItem.Children.Add(new ImagePrimitive());
            }

            var stackImage = (ImagePrimitive)stackVisualItem.Children[0];
            stackImage.Padding = new Padding(5, 10, 5, 5);
            stackImage.Alignment = ContentAlignment.TopLeft;

            var wifiStack = (NetworkData)stackVisualItem.Data.Value;

            stackImage.Image = GetSignalImage(wifiStack.Signalstrength);
        }
    }

    /// <summary>
    /// Thresholds at -55, -75, -95 and -105 dBm map RSSI to icons 4 down to 0; for example, -60
    /// gives 3, -80 gives 2, -100 gives 1 and -110 gives 0.
    /// </summary>
    private Bitmap GetSignalImage(Int32 signalStrength)
    {
        if (signalStrength >= -55)
        {
            return this.wlanStrengthIcons[4];
        }
        if ((signalStrength >= -75) && (signalStrength < -55))
        {
            return this.wlanStrengthIcons[3];
        }

        if ((signalStrength >= -95) && (signalStrength < -75))
        {
            return this.wlanStrengthIcons[2];
        }

        if ((signalStrength >= -105) && (signalStrength < -95))
        {
            return this.wlanStrengthIcons[1];
        }

        return this.wlanStrengthIcons[0];
    }


    /// <summary>
    /// Runs on the thread-pool timer. The ?. skips the request once the client has been cleared,
    /// and exceptions are swallowed so they cannot escape on the timer thread.
    /// </summary>
    private void TriggerScan(object state)
    {
        try
        {
            this.wlanClient?.TriggerWlanScan(this.wlanInterfaceInfo.interfaceGuid);
        }
        catch (Exception)
        { }
    }

    /// <summary>Gets a value indicating whether scanning is running.</summary>
    /// <value><c>true</c> if scanning is running; otherwise, <c>false</c>.</value>
    public Boolean IsScanning() => this.wlanClient != null;

    /// <summary>Starts scanning.</summary>
    public void StartScanning()
    {
        try
        {
            // A second call while a client exists does nothing.
            if (this.IsScanning())
            {
                return;
            }
            // This throws when no interface is found; the catch then shows the error text and
            // tears down whatever was already set up.
            this.InitializeWLANClient();
            this.wlanTriggerScanTimer.Start();
        }
        catch (Exception)
        {
            this.UpdateWLANUIError();
            this.StopScanning();
        }
    }

    /// <summary>Stops scanning.</summary>
    public void StopScanning()
    {
        this.wlanTriggerScanTimer.Stop();
        this.DisposeWlanClient();
    }

    private void InitializeWLANClient()
    {
        this.wlanClient = new WlanAPIClient();
        this.wlanClient.WlanNotification += this.WLANClient_WlanNotification;
        this.wlanClient.Initialize();
        var interfaceInfo = this.wlanClient.GetInterfaces();

        // An empty interface list becomes an exception, so StartScanning reports it as an error.
        if (interfaceInfo.Count == 0)
        {
            throw new Exception("WLAN Auto Configuration Service is not running.");
        }
        this.wlanInterfaceInfo = interfaceInfo.First();

        // The first scan request goes out at once, then every 4000 ms.
        this.wlanMonitorTimer.Change(0, 4000);
    }

    private void DisposeWlanClient()
    {
        // Due time and period of -1 disable the timer before the client goes away.
        this.wlanMonitorTimer.Change(-1, -1);
        if (this.wlanClient != null)
        {
            // The field is cleared before disposal, so IsScanning reports false and TriggerScan
            // skips its request from then on.
            var wlanClone = this.wlanClient;
            this.wlanClient = null;

            wlanClone.WlanNotification -= this.WLANClient_WlanNotification;
            wlanClone.Dispose();
        }
    }

    /// <summary>WLANs the client wlan notification.</summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="WlanAPIClient.WlanNotificationEventArgs"/> instance containing the event data.</param>
    private void WLANClient_WlanNotification(Object sender, WlanAPIClient.WlanNotificationEventArgs e)
    {
        var wndDt = e.NotificationData;
        // Only a finished or failed scan resets the scan timer
        if (wndDt.notificationSource == JALVATRA.RadioTools.WLAN.WLAN_NOTIFICATION_SOURCE.ACM)
        {
            var acmNots = (WLAN_NOTIFICATION_ACM)wndDt.notificationCode;

            if (acmNots == WLAN_NOTIFICATION_ACM.scan_complete ||
                acmNots == WLAN_NOTIFICATION_ACM.scan_fail)
            {
                // Restarting the countdown here puts the next request 4000 ms after a scan ends,
                // rather than 4000 ms after the previous request.
                this.wlanMonitorTimer.Change(4000, 4000);
            }
        }
    }

    private void TimerTriggerWlanScan(object sender, EventArgs e)
    {
        try
        {
            // Any exception while reading or merging results shows the error text and stops
            // scanning.
            var scanResults = this.wlanClient.GetNetworkBSSList(this.wlanInterfaceInfo.interfaceGuid);
            this.UpdateWLANResults(scanResults);
        }
        catch (Exception)
        {
            this.UpdateWLANUIError();
            this.StopScanning();
        }
    }

    /// <summary>Gets the selected WLAN information.</summary>
    /// <returns>NetworkData.</returns>
    public NetworkData GetSelectedNetwork()
    {
        // Returns null when nothing is selected, or when neither SelectedValue nor the selected
        // item's Tag is a NetworkData.
        var wlanInfo = this.traceWLANScanList.SelectedValue as NetworkData;
        if (wlanInfo == null)
        {
            wlanInfo = this.traceWLANScanList.SelectedItem?.Tag as NetworkData;
        }

        return wlanInfo;
    }

    /// <summary>
    ///WLAN Scan information
    /// </summary>
    public sealed class NetworkData
    {
        public String SSID { get; set; }
        /// <summary>
        /// RSSI in dBm, which chooses the row's icon.
        /// </summary>
        public Int32 Signalstrength { get; set; }
        public UInt32 StrengthQuality { get; set; }
        public String Frequency { get; set; }
        /// <summary>
        /// Hex MAC text without separators; UpdateWLANResults matches items across scans by this
        /// value.
        /// </summary>
        public String BSSID { get; set; }
    }
}
