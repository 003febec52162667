/*
 * Integration tests for DeviceController.Create, which picks a controller class from the device it
 * is given, and for the connection test, read and write calls that controller offers. SNMP devices
 * point at the shared agent through Connect. Serial and narrowband devices talk to Python radio
 * scripts started through StandIn, and the serial one does so through a socat pseudo-terminal.
 * Reads and writes run between PrepareExecution and CleanupExecution. Writes are confirmed by
 * reading the object straight from the agent with a separate v2c client. Some tests change agent
 * objects that the other classes in the "snmpd" collection also use.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using JALVATRA.RadioTools.Common;
using JALVATRA.RadioTools.Constants;
using JALVATRA.RadioTools.Devices;
using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Devices.v2.Controllers.Impl;
using JALVATRA.RadioTools.Devices.v2.Dynamic;
using JALVATRA.RadioTools.Devices.v2.Dynamic.Models;
using JALVATRA.RadioTools.Devices.v2.Impl;
using Lextm.SharpSnmpLib;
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

        /// <summary>
        /// Sets the agent host, the given port, "private" for both community arguments and SNMP
        /// version 2, and returns the device with its own type so calls can be nested inside
        /// Create.
        /// </summary>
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
            // This device class must map to its own fixed-model controller.
            Assert.IsType<FreeWaveSerialDeviceController>(controller);

            controller.PrepareExecution();
            var read = controller.ReadMetricValues(new[] { new ReadMetricRequest(name), new ReadMetricRequest(FreeWaveSerialDevice.Metrics.Configuration.AdminStatus) }).ToList();
            // "Up" is a mapped label, not the agent's raw value for the admin status.
            Assert.Equal(new[] { "FGR-Unit-7", "Up" }, read.Select(r => r.Value));

            var written = controller.WriteMetricValues(name, "FGR-Unit-8", new WriteMetricSettings { RereadWrittenValue = true, CheckWrittenValue = true });
            controller.CleanupExecution();
            Assert.True(written.Success);
            // An independent v2c read confirms that the agent itself now holds the new name.
            Assert.Equal("FGR-Unit-8", BaseSnmp.ResultToString(snmpd.V2c("private").Get(name.OID)));
        }

        [Fact]
        public void JsonDefinedModelReadsMappedValuesAndWritesOne()
        {
            // Builds the device from the model named "Serial"; Create must give the dynamic
            // controller for it.
            var device = Connect((DynamicSnmpDevice)GenericDevice.Create("Serial"), snmpd.Port);
            var controller = DeviceController.Create(device);
            Assert.IsType<FreeWaveSerialDynDeviceController>(controller);

            controller.PrepareExecution();
            // Data id 199452470 goes through BooleanLabelMapper; its ids are the stand-in's texts.
            var read = controller.ReadMetricValues(new[] { "sysName", "199452470" }.Select(id => new ReadMetricRequest(device.LookupMetric(id)))).ToList();
            Assert.Equal(BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.5.0")), read[0].Value);
            // The expected label is the text StringTable.ToOid gives for that id, not a value read
            // from the agent.
            Assert.Equal(StringTable.ToOid(199371418), read[1].Value);

            var written = controller.WriteMetricValues(device.LookupMetric("sysLocation"), "Rack 4", new WriteMetricSettings { RereadWrittenValue = true });
            controller.CleanupExecution();
            // With RereadWrittenValue set, the result carries the value read back after the write.
            Assert.Equal("Rack 4", written.Value);
            Assert.Equal("Rack 4", BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.6.0")));
        }

        [Fact]
        public void SerialControllerReadsAndWritesInDiagnosticsMode()
        {
            // The device names its port by a prefix text and the stored port number (as "COM" and
            // 3 would): the pty is linked under that name in the working directory.
            string portName = "SerialDevice_SerialDevice_SERIAL_PORT_DEVICE_STRING" + StandIn.FreePort();
            string link = Path.Combine(Environment.CurrentDirectory, portName);
            // The script listens on a port the system picks (port 0) and reports it;
            // Port("LISTENING") reads that port back. The preset RXTXF and DUID values are the
            // frequency and unit ID expected below.
            using (var radio = new StandIn("python3", "stubs/dlink/diag_radio.py --port 0 --set RXTXF=928.50000 --set DUID=1200", "LISTENING"))
            using (new StandIn("socat", "-d -d pty,link=" + link + ",raw,echo=0 tcp:127.0.0.1:" + radio.Port("LISTENING"), "starting data transfer loop"))
            {
                var device = new DLinkSerialDevice();
                // 9600 baud, 8 data bits, no parity and one stop bit.
                device.SetConnectionProperties(portName, 9600, 8, Parity.None, StopBits.One);
                var controller = DeviceController.Create(device);
                Assert.IsType<SerialDeviceController>(controller);

                // Cleanup and link removal sit in finally, so a failed assertion still closes the
                // port and leaves no link behind.
                try
                {
                    controller.PrepareExecution();
                    var metrics = new[] { DLinkSerialDevice.Metrics.Model, DLinkSerialDevice.Metrics.TxFrequency, DLinkSerialDevice.Metrics.UnitID };
                    var read = controller.ReadMetricValues(metrics.Select(m => new ReadMetricRequest(m))).ToList();
                    // The model cannot be read from this radio, so it comes back as
                    // NotSupportedMessage.
                    Assert.Equal(new[] { Messages.NotSupportedMessage, "928.50000", "1200" }, read.Select(r => r.Value));
                    // Without a model reading, a 9xx MHz transmit frequency names the model.
                    Assert.Equal(GlobalConstants.IPEthernettModel, device[DLinkSerialDevice.Metrics.Model]);

                    // The reread value must be the newly written unit ID.
                    var written = controller.WriteMetricValues(DLinkSerialDevice.Metrics.UnitID, "1300", new WriteMetricSettings { RereadWrittenValue = true });
                    Assert.True(written.Success);
                    Assert.Equal("1300", written.Value);
                }
                finally
                {
                    controller.CleanupExecution();
                    File.Delete(link);
                }
            }
        }

        [Fact]
        public void NarrowbandControllerChecksTheUnitsDeviceType()
        {
            // Register 104 holds the device type; its last four decimal digits are the unit's ID.
            using (var radio = new StandIn("python3", "stubs/dlink/dlink_radio.py --port 0 --set 4567:104=0012D687 --set 12:104=0012D687", "LISTENING"))
            {
                string message;
                var device = new NarrowbandDevice();
                device.SetValue(GenericDevice.Metrics.Relationship, GenericDevice.RELATIONSHIP_MASTER);
                // The last argument is the unit ID whose register 104 is read and compared with
                // the type.
                device.SetConnectionProperties("127.0.0.1", radio.Port("LISTENING"), 4567);
                Assert.True(DeviceController.Create(device).TestConnection(out message), message);

                // Unit 12 holds the same register value, so its check fails, and the message names
                // both the unit and the expected type.
                device.SetConnectionProperties("127.0.0.1", radio.Port("LISTENING"), 12);
                Assert.False(DeviceController.Create(device).TestConnection(out message));
                Assert.Equal("Device 12 does not match type 4567.", message);
            }
        }

        [Fact]
        public void TestConnectionToAClosedPortFails()
        {
            string message;
            // FreeUdpPort gives a port with no agent behind it.
            var device = Connect(new FreeWaveSerialDevice(), Snmpd.FreeUdpPort());
            var controller = DeviceController.Create(device);

            Assert.False(controller.TestConnection(out message));
            Assert.False(string.IsNullOrEmpty(message));
            // A failed connection test leaves the controller unprepared.
            Assert.False(controller.IsExecutionPrepared());
            // Set to the agent's port, the same device connects.
            Assert.True(DeviceController.Create(Connect(device, snmpd.Port)).TestConnection(out message), message);
        }

        [Fact]
        public void UbiquitiRadioReadsItsSystemName()
        {
            var controller = DeviceController.Create(Connect(new UbiquitiDevice(), snmpd.Port));
            controller.PrepareExecution();
            // Single asserts that exactly one result comes back for the one request.
            var read = controller.ReadMetricValues(new[] { new ReadMetricRequest(UbiquitiDevice.Metrics.Summary.SystemName) }).Single();
            controller.CleanupExecution();
            Assert.Equal(BaseSnmp.ResultToString(snmpd.V2c("private").Get("1.3.6.1.2.1.1.5.0")), read.Value);
        }

        // The 4RF radio reports 12 (rebooting) as its transfer status: no transfer starts.
        [Fact]
        public void AprisaDynamicControllerRefusesATransferWhileTheRadioReboots()
        {
            // The transfer status object on the agent; the finally block sets it back to 1 so
            // later tests see a radio that is not rebooting.
            const string status = ".1.3.6.1.4.1.26543.2.5.10.1.1.2.1";
            var controller = Assert.IsType<_4RFAprisaDynDeviceController>(DeviceController.Create(Connect(new _4RFAprisaDynDevice(), snmpd.Port)));
            snmpd.V2c("private").Set(status, new Integer32(12));
            try
            {
                controller.PrepareExecution();
                // The exception comes from DownloadConfiguration itself, so CleanupExecution below
                // runs only when the throw is seen.
                var error = Assert.Throws<Exception>(() => controller.DownloadConfiguration(new MemoryStream(), (percent, text) => true, null));
                controller.CleanupExecution();
                Assert.StartsWith("Device is currently rebooting", error.Message);
            }
            finally
            {
                snmpd.V2c("private").Set(status, new Integer32(1));
            }
        }

        // The iNET radio's controller takes its transfer settings in order: the server first.
        // (Its device check reads the system object id, a hidden string: see the README.)
        [Fact]
        public void INetControllerRefusesATransferFileBeforeTheServer()
        {
            var controller = Assert.IsType<iNETDeviceController>(DeviceController.Create(Connect(new iNETDevice(), snmpd.Port)));
            // Setting the file name before any TFTP server is set must throw with this message.
            Assert.Equal("Unable to set file name, set TFTP server first.",
                Assert.Throws<Exception>(() => controller.SetTFTPTargetFileName("inet.cfg")).Message);
        }
    }
}
