/*
 * Device type that takes the base metric dictionary and adds seven IP address metrics, a DHCP
 * lease metric and six timestamp function metrics spread over several UI pages. Most names and
 * labels come from StringTable lookups. Every addition goes through the dictionary indexer, so an
 * entry whose key equals one already present replaces it. The method returns the dictionary the
 * base built, now extended.
 */
using System;
using JALVATRA.RadioTools.Common;
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices.v2.Metadata;

namespace JALVATRA.RadioTools.Devices.v2.Dynamic.Models
{
    [Tag("1.3.6.1.4.1.4130.10")]
    [DeviceSetup("GE", "Orbit")]
    public class GEOrbitDynamicDevice : DynamicSnmpDevice
    {

        override protected IDictionary<DeviceMetric, MetricMetadata> CreateDeviceMetrics()
        {
            var baseMetrics = base.CreateDeviceMetrics();
            // One variable is reused for all seven IP metrics. Each metric is stored before the
            // variable is reassigned, so nothing is lost. All seven share the IpAddress type, an
            // unspecified meaning, no description and Page1, and differ only in name and label.
            var ipMetric = new CustomMetric(StringTable.ToOid(199444744));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452432), null, UIPage.Page1);
            ipMetric = new CustomMetric(StringTable.ToOid(199444844));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452536), null, UIPage.Page1);
            ipMetric = new CustomMetric(StringTable.ToOid(199444826));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452519), null, UIPage.Page1);
            ipMetric = new CustomMetric(StringTable.ToOid(199444802));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452493), null, UIPage.Page1);
            ipMetric = new CustomMetric(StringTable.ToOid(199444650));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452337), null, UIPage.Page1);
            ipMetric = new CustomMetric(StringTable.ToOid(199444626));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452309), null, UIPage.Page1);
            ipMetric = new CustomMetric(StringTable.ToOid(199444730));
            baseMetrics[ipMetric] = new MetricMetadata(ipMetric, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, StringTable.ToOid(199452409), null, UIPage.Page1);
            // Its name comes from the table, but its label is the literal "DHCPLease". It is
            // placed on Page2 rather than Page1, though it has the same IpAddress type as the
            // seven above.
            var DHCPLease = new CustomMetric(StringTable.ToOid(199444706));
            baseMetrics[DHCPLease] = new MetricMetadata(DHCPLease, null, MetricValueType.IpAddress, MetricValueMeaning.Unspecified, "DHCPLease", null, UIPage.Page2);
            // Each of the six timestamp entries is a FunctionMetric of type Timestamp with
            // DateTime type and PollTimestamp meaning. They differ by name, by UI page (Page1, 2,
            // 4, 5, 6 and 7) and by the extra final argument passed to MetricMetadata.
            var Posix = new FunctionMetric(StringTable.ToOid(199452363), FunctionMetric.FunctionType.Timestamp);
            baseMetrics[Posix] = new MetricMetadata(Posix, null, MetricValueType.DateTime, MetricValueMeaning.PollTimestamp, "PollTimestamp", null, UIPage.Page1, StringTable.ToOid(199467759));
            var Posix2 = new FunctionMetric(StringTable.ToOid(199452169), FunctionMetric.FunctionType.Timestamp);
            baseMetrics[Posix2] = new MetricMetadata(Posix2, null, MetricValueType.DateTime, MetricValueMeaning.PollTimestamp, "PollTimestamp", null, UIPage.Page2, StringTable.ToOid(199452271));
            var Posix3 = new FunctionMetric(StringTable.ToOid(199452252), FunctionMetric.FunctionType.Timestamp);
            baseMetrics[Posix3] = new MetricMetadata(Posix3, null, MetricValueType.DateTime, MetricValueMeaning.PollTimestamp, "PollTimestamp", null, UIPage.Page4, StringTable.ToOid(199458911));
            var Posix4 = new FunctionMetric(StringTable.ToOid(199452224), FunctionMetric.FunctionType.Timestamp);
            baseMetrics[Posix4] = new MetricMetadata(Posix4, null, MetricValueType.DateTime, MetricValueMeaning.PollTimestamp, "PollTimestamp", null, UIPage.Page5, StringTable.ToOid(199464258));
            var Posix5 = new FunctionMetric(StringTable.ToOid(199451044), FunctionMetric.FunctionType.Timestamp);
            // Here the final argument is a literal string rather than a StringTable lookup, unlike
            // the other five timestamp entries.
            baseMetrics[Posix5] = new MetricMetadata(Posix5, null, MetricValueType.DateTime, MetricValueMeaning.PollTimestamp, "PollTimestamp", null, UIPage.Page6, "policerConfigurationPriorityLevel");
            var Posix6 = new FunctionMetric(StringTable.ToOid(199451011), FunctionMetric.FunctionType.Timestamp);
            baseMetrics[Posix6] = new MetricMetadata(Posix6, null, MetricValueType.DateTime, MetricValueMeaning.PollTimestamp, "PollTimestamp", null, UIPage.Page7, StringTable.ToOid(199451105));
            // Returns the dictionary received from the base, with the fourteen entries above added
            // or overwritten.
            return baseMetrics;
        }

    }
}
