/*
 * Describes a GenericDevice whose metrics have no OIDs: one setup value, custom values and poll
 * timestamps. SetConnectionProperties stores a caller's SSID into the Setup-page metric through
 * the inherited SetValue.
 */
using System;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Impl
{
    [DeviceSetup("RA-Internal", "WLAN_Generic")]
    public class WlanDevice : GenericDevice
    {
        public static class Metrics
        {
            /// <summary>
            /// Metrics.SSID is a SetupMetric named SetupSSID. It is a separate field from
            /// Configuration.SSID, a CustomMetric named Configuration_SSID.
            /// </summary>
            [BindDelimitedColumn(2)]
            [MetricUISetup(UIPage.Setup)]
            public static readonly SetupMetric SSID = new SetupMetric("SetupSSID");

            [MetricUISetup(UIPage.Configuration)]
            public static class Configuration
            {
                [BindDelimitedColumn(0)]
                [MetricType(MetricValueType.DateTime), MetricMeaning(MetricValueMeaning.PollTimestamp)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric("Configuration_LastPoll", FunctionMetric.FunctionType.Timestamp);

                /// <summary>
                /// CustomMetric takes only a name, with no OID, command or function type, so this
                /// class does not say where these values come from.
                /// </summary>
                [BindDelimitedColumn(1)]
                public static readonly CustomMetric SSID = new CustomMetric("Configuration_SSID");

                [BindDelimitedColumn(2)]
                [MetricMeaning(MetricValueMeaning.SerialNumber)]
                public static readonly CustomMetric BSSID = new CustomMetric("Configuration_BSSID");

                [BindDelimitedColumn(3)]
                [MetricUISetup(DisplayUnits = "GHz")]
                public static readonly CustomMetric CenterFrequency = new CustomMetric("Configuration_CenterFrequency");

                [BindDelimitedColumn(4)]
                public static readonly CustomMetric BeaconPeriod= new CustomMetric("Configuration_BeaconPeriod");
            }

            [MetricUISetup(UIPage.Performance)]
            public static class Performance
            {
                [BindDelimitedColumn(0)]
                [MetricMeaning(MetricValueMeaning.PollTimestamp)]
                [MetricType(MetricValueType.DateTime)]
                public static readonly FunctionMetric LastPoll = new FunctionMetric("Configuration_LastPoll", FunctionMetric.FunctionType.Timestamp);

                [BindDelimitedColumn(1)]
                [MetricMeaning(MetricValueMeaning.RSSI)]
                [MetricUISetup(DisplayUnits = "dBm")]
                public static readonly CustomMetric RSSI = new CustomMetric("Performance_RSSI");

                [BindDelimitedColumn(2)]
                [MetricUISetup(DisplayUnits = "%")]
                public static readonly CustomMetric Quality = new CustomMetric("Performance_Quality");
            }
        }

        /// <summary>
        /// Writes the given string into this instance's SetupSSID metric. Nothing here checks it,
        /// so a null or empty ssid reaches SetValue unchanged.
        /// </summary>
        public void SetConnectionProperties(String ssid)
        {
            SetValue(Metrics.SSID, ssid);
        }
    }
}
