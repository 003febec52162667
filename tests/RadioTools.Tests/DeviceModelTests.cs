/*
 * Unit tests of the device model that need no agent. They cover metric metadata read from field
 * attributes, a condition that gates a metric on the device type, how SetValue keeps the old value
 * and raises MetricValueSet, and a serializer round trip that must keep values of one page apart.
 */
using System.Collections.Generic;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;
using JALVATRA.RadioTools.Devices.v2.Objects;
using Xunit;

namespace RadioTools.Tests
{
    public class DeviceModelTests
    {
        [Fact]
        public void MetadataComesFromTheFieldAttributesAndTheGroupCondition()
        {
            // GetMetricMetadata reads the value mapper, target page and affiliation from the
            // attributes on the metric field.
            var adminStatus = GenericDevice.GetMetricMetadata(FreeWaveSerialDevice.Metrics.Configuration.AdminStatus);
            Assert.IsType<GainValueMapper>(adminStatus.ValueMapper);
            Assert.Equal(UIPage.Configuration, adminStatus.TargetPage);
            Assert.Equal(MetricAffiliationType.InventoryRecord, adminStatus.AffiliationType);
            // A table's index metric is affiliated as a table column, not as an inventory record.
            Assert.Equal(MetricAffiliationType.TableColumn, GenericDevice.GetMetricMetadata(InterfacesTable.Index).AffiliationType);

            var device = new TornadoDevice();
            var rruOnly = TornadoDevice.Metrics.Configuration.RRUT.MwlRfSerialNumber;
            Assert.False(rruOnly.ConditionPassed(device));
            // Raw device type 2 passes the condition that the new device's default fails.
            device.RawDeviceType = 2;
            Assert.True(rruOnly.ConditionPassed(device));
        }

        [Fact]
        public void SettingAValueKeepsThePreviousOneAndReportsTheChange()
        {
            var device = new FreeWaveSerialDevice();
            var name = FreeWaveSerialDevice.Metrics.Configuration.DeviceName;
            var events = new List<MetricValueSetEventArgs>();
            device.MetricValueSet += (s, e) => events.Add(e);

            device.SetValue(name, "first");
            device.SetValue(name, "second");

            Assert.Equal("second", device[name]);
            // The old value is kept under the "display" key with MODIFIER_PREVIOUS appended.
            Assert.Equal("first", device.MetricValues[name]["display" + GenericDevice.MODIFIER_PREVIOUS]);
            // The event is raised for each set, the first one included.
            Assert.Equal(2, events.Count);
        }

        [Fact]
        public void EachValueOfAPageKeepsItsOwnColumnInTheSavedLine()
        {
            var device = new iNETDevice();
            device.SetValue(iNETDevice.Metrics.Performance.Eth0_In, "1200");
            device.SetValue(iNETDevice.Metrics.Performance.RemotesCountMax, "8");

            var serializer = device.CreateDataSerializer();
            // Two metrics of the same Performance page must survive one serialize and deserialize;
            // if they shared a column, one would overwrite the other.
            var read = serializer.Deserialize(serializer.Serialize(device.MetricValues));
            Assert.Equal("1200", read[iNETDevice.Metrics.Performance.Eth0_In]["display"]);
            Assert.Equal("8", read[iNETDevice.Metrics.Performance.RemotesCountMax]["display"]);
        }
    }
}
