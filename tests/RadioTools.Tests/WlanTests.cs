using System;
using System.ComponentModel;
using System.IO;
using JALVATRA.RadioTools.WLAN;
using Xunit;

namespace RadioTools.Tests
{
    public class WlanTests
    {
        [Fact]
        public void ClientListsInterfaceAndBssListThatTheStandInReads()
        {
            var adapter = new Guid("0f1e2d3c-4b5a-6978-8796-a5b4c3d2e1f0");
            string file = Path.Combine(Path.GetTempPath(), "wlan-" + Guid.NewGuid() + ".txt");
            // Fields are interface|guid|description|state and bss|ssid|bssid|rssi|quality|center
            // frequency|beacon period. State 1 is read as Connected.
            File.WriteAllText(file, "interface|{" + adapter + "}|Test WLAN adapter|1\n" +
                                    "bss|PlantNet|00:11:22:aa:bb:cc|-61|78|2437000|100\n" +
                                    "bss|Yard|02:00:00:00:00:07|-80|40|5180000|200\n");
            // The client reads this file, so the variable must be set before the client is built.
            Environment.SetEnvironmentVariable("WLANAPI_STUB_FILE", file);
            try
            {
                using (var client = new WlanAPIClient())
                {
                    int scans = 0;
                    // Only ACM scan_complete notifications are counted.
                    client.WlanNotification += (s, e) =>
                    {
                        if (e.NotificationData.notificationSource == WLAN_NOTIFICATION_SOURCE.ACM &&
                            e.NotificationData.notificationCode == (int)WLAN_NOTIFICATION_ACM.scan_complete)
                            scans++;
                    };
                    client.Initialize();

                    var wlan = Assert.Single(client.GetInterfaces());
                    Assert.Equal(adapter, wlan.interfaceGuid);
                    Assert.Equal("Test WLAN adapter", wlan.interfaceDescription);
                    Assert.Equal(WLAN_INTERFACE_STATE.Connected, wlan.isState);

                    client.TriggerWlanScan(adapter);
                    // This is checked straight after the call, so the notification must arrive
                    // before TriggerWlanScan returns.
                    Assert.Equal(1, scans);

                    var bss = client.GetNetworkBSSList(adapter);
                    Assert.Equal(2, bss.Count);
                    Assert.Equal("PlantNet", bss[0].dot11Ssid.ToString());
                    // The colon-separated BSSID becomes six bytes in the same order.
                    Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0xaa, 0xbb, 0xcc }, bss[0].dot11Bssid);
                    Assert.Equal(-61, bss[0].rssi);
                    Assert.Equal(78u, bss[0].linkQuality);
                    Assert.Equal(2437000u, bss[0].chCenterFrequency);
                    Assert.Equal("Yard", bss[1].dot11Ssid.ToString());
                    Assert.Equal((ushort)200, bss[1].beaconPeriod);

                    // An interface GUID that is not in the file raises Win32Exception.
                    Assert.Throws<Win32Exception>(() => client.GetNetworkBSSList(Guid.NewGuid()));
                }
            }
            finally
            {
                // The variable is cleared in finally so later tests in the process do not read a
                // deleted file.
                Environment.SetEnvironmentVariable("WLANAPI_STUB_FILE", null);
                File.Delete(file);
            }
        }
    }
}
