/*
 * Discovers the radios behind a FreeWave serial SNMP proxy and returns them as generic device
 * records. Discovery first reads an entry count, then fetches five table columns with GetBulk:
 * name, relay id, status, description and main default relay. It throws if any read returns null.
 * The last OID component of each name row becomes the interface number, which is used to find that
 * row's values in the other columns. Rows are wrapped in DiscoveredDevice and sorted by how many
 * dot-separated parts the interface number has. Each row is then attached under a matching
 * top-level entry or placed at top level itself, and the top-level devices are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpLib;
using NLog;

namespace JALVATRA.RadioTools.Devices
{
    /// <summary>
    /// FreeWave Serial discovery and other helper methods
    /// </summary>
    public static partial class FreeWaveSerialHelper
    {
        /// <summary>
        /// Enumerates the specified discovered devices
        /// </summary>
        /// <returns>The devices.</returns>
        /// <param name="list">List.</param>
        private static IEnumerable<DiscoveredDevice> GenericComparer(IEnumerable<DiscoveredDevice> list)
        {
            // Nothing is compared or sorted here: ToList only materializes the sequence into a new
            // list in the same order, so the caller works on a snapshot.
            return list.ToList();
        }

        /// <summary>
        /// Runs a discovery for a FreeWave serial radio
        /// </summary>
        /// <param name="snmpDevice">A BaseSnmp device that is responsible for the communication</param>
        /// <param name="proxyName">Uniquely identifier for the device running SNMP to access this FreeWave device</param>
        /// <returns>A list of discovered GenericDevice objects (typically for the Q3x radio system or tower site manager, if there are relays that are populated)</returns>
        public static IList<JALVATRA.RadioTools.Devices.v2.GenericDevice> Discovery(BaseSnmp snmpDevice, string proxyName)
        {
            // get the number of entries
            var countValue = snmpDevice.Get(".1.3.6.1.2.1.99.99.1");
            // The count read here is passed to every bulk read below. A null response, or text
            // that is not an integer, stops discovery with an exception before any table is read.
            int count;
            if (countValue == null || !int.TryParse(countValue.ToString(), out count))
            {
                throw new Exception("FreeWave Serial device could not be discovered correctly on the SNMP interface");
            }

            var nameList = snmpDevice.GetBulk(new[] { ".1.3.6.1.2.1.99.99.3.1.0" }, count);
            if (nameList == null)
            {
                throw new Exception("FreeWave Serial device could not be discovered correctly on the SNMP interface");
            }

            var relayIdList = snmpDevice.GetBulk(new[] { ".1.3.6.1.2.1.99.99.3.6.0" }, count);
            if (relayIdList == null)
            {
                throw new Exception("FreeWave Serial device could not be discovered correctly on the SNMP interface");
            }

            var statusList = snmpDevice.GetBulk(new[] { ".1.3.6.1.2.1.99.99.3.3.0" }, count);
            if (statusList == null)
            {
                throw new Exception("FreeWave Serial device could not be discovered correctly on the SNMP interface");
            }

            var descriptionList = snmpDevice.GetBulk(new[] { ".1.3.6.1.2.1.99.99.3.2.0" }, count);
            if (descriptionList == null)
            {
                throw new Exception("FreeWave Serial device could not be discovered correctly on the SNMP interface");
            }

            var mainDefaultRelayList = snmpDevice.GetBulk(new[] { ".1.3.6.1.2.1.99.99.3.4.0" }, count);
            if (mainDefaultRelayList == null)
            {
                throw new Exception("FreeWave Serial device could not be discovered correctly on the SNMP interface");
            }

            var allSystemDevices = new List<DiscoveredDevice>();
            foreach (var dev in nameList)
            {
                // The last OID component is the row index. For example, a name OID ending in ".7"
                // gives "7", which then keys the lookups in the other four columns.
                var interfaceNumber = dev.Id.ToString().Split('.').Last();
                var name = dev.Data.ToString();
                // Each column is matched by OID suffix, and the leading dot keeps index "1" from
                // matching a row ending in ".11". First throws if a column has no row for this
                // index, and int.Parse throws on non-numeric data, so one incomplete row aborts
                // the whole discovery.
                var relayId = int.Parse(relayIdList.Where(r => r.Id.ToString().EndsWith("." + interfaceNumber)).First().Data.ToString());
                var relayState = int.Parse(statusList.Where(r => r.Id.ToString().EndsWith("." + interfaceNumber)).First().Data.ToString());
                var description = descriptionList.Where(r => r.Id.ToString().EndsWith("." + interfaceNumber)).First().Data.ToString();
                var mainDefaultRelay = int.Parse(mainDefaultRelayList.Where(r => r.Id.ToString().EndsWith("." + interfaceNumber)).First().Data.ToString());

                var disDev = new Devices.v2.Dynamic.Models.FreeWaveSerialDynDevice();
                disDev.SetValue(Devices.v2.Dynamic.Models.FreeWaveSerialDynDevice.Metrics.InterfaceNumber, interfaceNumber);
                disDev.SetValue(Devices.v2.GenericDevice.Metrics.Name, name);
                disDev.SetValue(Devices.v2.GenericDevice.Metrics.Model, Devices.v2.Constants.Models.FreeWaveSerialRadio);
                // Each device starts as a repeater whose parent is the proxy. ParentDevice is
                // overwritten further down if a parent radio is found.
                disDev.SetValue(Devices.v2.GenericDevice.Metrics.Relationship, Devices.v2.Constants.DeviceFunctionTypes.Repeater);
                disDev.SetValue(Devices.v2.GenericDevice.Metrics.ParentDevice, proxyName);
                disDev.SetValue(Devices.v2.SnmpDevice.Metrics.IpAddress, snmpDevice.IPAddress);
                disDev.SetValue(Devices.v2.SnmpDevice.Metrics.IpPort, snmpDevice.Port.ToString());
                disDev.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpReadCommunity, snmpDevice.ReadCommunity);
                // The write community is set empty rather than copied from the proxy, unlike the
                // read community above.
                disDev.SetValue(Devices.v2.SnmpDevice.Metrics.SnmpWriteCommunity, string.Empty);
                // The id is generated before any parent link is set on the device.
                disDev.SetId(Devices.v2.GenericDevice.GenerateId(disDev));

                // build the list to be ordered by the hierarchy (simply by sorting interfaceNumber using its XX.YY schema)

                allSystemDevices.Add(new DiscoveredDevice(disDev, description, mainDefaultRelay, relayId, relayState));
            }

            // OrderBy is stable, so rows with the same number of dot-separated parts keep their
            // GetBulk order. Rows with fewer parts come first, so a candidate parent is handled
            // before rows that could sit below it.
            allSystemDevices = allSystemDevices.OrderBy(i => i.InterfaceNumber.Split('.').Length).ToList<DiscoveredDevice>();

            // build the hierarchy relationship value
            var devices = new List<DiscoveredDevice>();
            while (allSystemDevices.Count > 0)
            {
                var dev = allSystemDevices[0];
                allSystemDevices.RemoveAt(0);

                // find the parent
                var parent = GenericComparer(devices)
                      .Where(p => dev.InterfaceNumber.StartsWith(p.InterfaceNumber + "."))
                      .Where(p => p.RelayNumber == dev.RelayNumber)
                      .Where(p => p.RelayState == 0).FirstOrDefault();

                // A parent must already be in the top-level list, must share this row's relay
                // number, and must have relay state 0. In addition, its interface number followed
                // by "." must prefix this one. The first such entry wins. Only top-level entries
                // are searched, so an attached child never becomes a parent in turn.
                if (parent != null)
                {
                    // found the hierarchy, add it in
                    parent.Children.Add(dev);
                    // The link is recorded twice: in the parent's Children list, and on the child
                    // device by id and by name.
                    dev.Device.SetParentId(parent.Device.Id);
                    dev.Device.SetValue(Devices.v2.GenericDevice.Metrics.ParentDevice, parent.Device.GetName());
                }
                else
                {
                    // device not found, so it must be a top level device
                    devices.Add(dev);
                }
            }

            // Only top-level entries are returned; children attached in the loop are not part of
            // the list.
            return GenericComparer(devices).Select(p => p.Device).ToList<Devices.v2.GenericDevice>();
        }

        /// <summary>
        /// Pairs a built device with the discovery columns that are not stored on it and collects
        /// child entries during hierarchy building. All setters are private, so only the Children
        /// list contents change after construction.
        /// </summary>
        private sealed class DiscoveredDevice
        {
            private Devices.v2.Dynamic.Models.FreeWaveSerialDynDevice device;
            private int mainDefaultRelay;
            private int relayNumber;
            private string description;
            private int relayState;
            private List<DiscoveredDevice> children;

            public DiscoveredDevice(Devices.v2.Dynamic.Models.FreeWaveSerialDynDevice device, string description, int mainDefaultRelay, int relayNumber, int relayState)
            {
                Device = device;
                Description = description;
                MainDefaultRelay = mainDefaultRelay;
                RelayNumber = relayNumber;
                RelayState = relayState;
                // Every entry starts with an empty list, so parent.Children.Add never meets null.
                Children = new List<DiscoveredDevice>();
            }

            public Devices.v2.Dynamic.Models.FreeWaveSerialDynDevice Device
            {
                get
                {
                    return device;
                }
                private set
                {
                    device = value;
                }
            }

            public string Description
            {
                get
                {
                    return description;
                }
                private set
                {
                    description = value;
                }
            }

            public int MainDefaultRelay
            {
                get
                {
                    return mainDefaultRelay;
                }
                private set
                {
                    mainDefaultRelay = value;
                }
            }

            public int RelayNumber
            {
                get
                {
                    return relayNumber;
                }
                private set
                {
                    relayNumber = value;
                }
            }

            public int RelayState
            {
                get
                {
                    return relayState;
                }
                private set
                {
                    relayState = value;
                }
            }

            public List<DiscoveredDevice> Children
            {
                get
                {
                    return children;
                }
                private set
                {
                    children = value;
                }
            }

            /// <summary>
            /// Read back from the device metric on each access. The as cast gives null if that
            /// metric is not stored as a string.
            /// </summary>
            public string InterfaceNumber
            {
                get
                {
                    return Device.GetValue(Devices.v2.Dynamic.Models.FreeWaveSerialDynDevice.Metrics.InterfaceNumber) as string;
                }
            }
        }
    }
}
