using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Xunit;

namespace RadioTools.Tests
{
    [Collection("snmpd")]
    public class DeviceControllerTests
    {
        private readonly Snmpd snmpd;

        public DeviceControllerTests(Snmpd snmpd)
        {
            this.snmpd = snmpd;
        }

        private T Connect<T>(T device, int port) where T : SnmpDevice
        {
            device.SetConnectionProperties(new SnmpConnectionProperties(Snmpd.Host, port, "private", "private", SnmpVersion.Ver2));
            return device;
        }

        [Fact]
        public void FixedModelReadsMappedValuesAndWritesOne()
        {
            var name = FreeWaveSerialDevice.Metrics.Configuration.DeviceName;
            var controller = DeviceController.Create(Connect(new FreeWaveSerialDevice(), snmpd.Port));
            Assert.IsType<FreeWaveSerialDeviceController>(controller);

            controller.PrepareExecution();
            var read = controller.ReadMetricValues(new[] { new ReadMetricRequest(name), new ReadMetricRequest(FreeWaveSerialDevice.Metrics.Configuration.AdminStatus) }).ToList();
            Assert.Equal(new[] { "FGR-Unit-7", "Up" }, read.Select(r => r.Value));

            var written = controller.WriteMetricValues(name, "FGR-Unit-8", new WriteMetricSettings { RereadWrittenValue = true, CheckWrittenValue = true });
            controller.CleanupExecution();
            Assert.True(written.Success);
            Assert.Equal("FGR-Unit-8", BaseSnmp.ResultToString(snmpd.V2c("private").Get(name.OID)));
        }

        [Fact]
        public void JsonDefinedModelReadsMappedValuesAndWritesOne()
        {
            var device = Connect((DynamicSnmpDevice)GenericDevice.Create("Serial"), snmpd.Port);
            var controller = DeviceController.Create(device);
            Assert.IsType<FreeWaveSerialDynDeviceController>(controller);

            controller.PrepareExecution();
            // Data id 199452470 goes through BooleanLabelMapper; its ids are the stand-in's texts.
            var read = controller.ReadMetricValues(new[] { "sysName", "199452470" }.Select(id => new ReadMetricRequest(device.LookupMetric(id)))).ToList();
            Assert.Equal(BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.5.0")), read[0].Value);
            Assert.Equal(StringTable.ToOid(199371418), read[1].Value);

            var written = controller.WriteMetricValues(device.LookupMetric("sysLocation"), "Rack 4", new WriteMetricSettings { RereadWrittenValue = true });
            controller.CleanupExecution();
            Assert.Equal("Rack 4", written.Value);
            Assert.Equal("Rack 4", BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.6.0")));
        }

        [Fact]
        public void TestConnectionToAClosedPortFails()
        {
            string message;
            var controller = DeviceController.Create(Connect(new FreeWaveSerialDevice(), Snmpd.FreeUdpPort()));

            Assert.False(controller.TestConnection(out message));
            Assert.False(string.IsNullOrEmpty(message));
            Assert.False(controller.IsExecutionPrepared());
        }
    }
}
