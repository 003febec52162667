/*
 * Turns a flat set of devices into a tree of RadioHierarchyItem nodes. Build sorts devices into
 * roots (no parent source), remotes and other parented devices. It places each root under group
 * nodes made from its '/'-separated device group, then attaches remotes to roots and afterwards to
 * already placed remotes, matching by parent id, parent serial or parent name. Three dictionaries,
 * cleared at the start of each Build, index placed nodes by id, name and serial so later phases
 * can find a parent node. Devices still unplaced at the end become top-level items rather than
 * being dropped.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

using JALVATRA.RadioTools.Devices.v2;
using JALVATRA.RadioTools.Devices.v2.Impl;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Class that construct a logical hierarcy with the provided ip radio devices based on the radio device references
    /// This hierarchy is built based on the device group and the parent references of all radio devices
    /// </summary>
    public partial class RadioHierarchyBuilder
    {
        #region Private Members
        /// <summary>
        /// Named logger; Build traces each phase and each placement at Trace level.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger("RadioHierarchyBuilder");

        /// <summary>
        /// Copy taken in the constructor: ToList builds a new list, so later changes to the
        /// caller's collection do not change what Build sees, though the device objects themselves
        /// are shared.
        /// </summary>
        private List<GenericDevice> mDevices;
        /// <summary>
        /// Maps device id to placed node and is filled by UpdateDictionaries; group nodes are never
        /// added to this or the other two indexes, so lookups only return device nodes.
        /// </summary>
        private Dictionary<string, RadioHierarchyItem> mDictDeviceIdToItems = new Dictionary<string, RadioHierarchyItem>();
        private Dictionary<string, RadioHierarchyItem> mDictDeviceNameToItems = new Dictionary<string, RadioHierarchyItem>();
        /// <summary>
        /// Keyed by the serial copied into each node; HaveElementBeenAdded checks it after the id
        /// checks and before the name index.
        /// </summary>
        private Dictionary<string, RadioHierarchyItem> mDictDeviceSerialToItems = new Dictionary<string, RadioHierarchyItem>();
        #endregion

        #region Constructors
        /// <summary>
        /// A null sequence makes Select throw ArgumentNullException here rather than later in
        /// Build.
        /// </summary>
        public RadioHierarchyBuilder(IEnumerable<GenericDevice> devices)
        {
            mDevices = devices.Select(p => p).ToList();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Update the dictionaries where we keep radio tree items
        /// </summary>
        private void UpdateDictionaries(RadioHierarchyItem node)
        {
            // Null or whitespace keys are skipped in all three indexes. A later node with the same
            // id, name or serial overwrites the earlier entry, so each lookup returns the node
            // placed last for that key.
            if (!string.IsNullOrWhiteSpace(node.DeviceId))
            {
                mDictDeviceIdToItems[node.DeviceId] = node;
            }

            if (!string.IsNullOrWhiteSpace(node.DeviceName))
            {
                mDictDeviceNameToItems[node.DeviceName] = node;
            }

            if (!string.IsNullOrWhiteSpace(node.Serial))
            {
                mDictDeviceSerialToItems[node.Serial] = node;
            }
        }

        /// <summary>
        /// returns true if the item has already been added by one criteria.... this may help to avoid to add item wice
        /// </summary>
        private RadioHierarchyItem HaveElementBeenAdded(string elId, string elName, string elSerial)
        {
            // Returns the placed node or null. Criteria are tried in order: exact id; then any
            // indexed node whose id satisfies AreTheseIdsRelated(elId, storedId), taking the first
            // one the scan reaches; then serial; then name. The first hit wins even if a later
            // criterion would pick another node.
            if (!string.IsNullOrEmpty(elId))
            {
                RadioHierarchyItem item;
                if (mDictDeviceIdToItems.TryGetValue(elId, out item))
                {
                    return item;
                }
                
                foreach (RadioHierarchyItem el in mDictDeviceIdToItems.Values)
                {
                    if (AreTheseIdsRelated(elId, el.DeviceId))
                    {
                        return el;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(elSerial) && mDictDeviceSerialToItems.ContainsKey(elSerial))
            {
                return mDictDeviceSerialToItems[elSerial];
            }

            // Name is the last resort, reached only when neither id nor serial found a node.
            if (mDictDeviceNameToItems.ContainsKey(elName))
            {
                return mDictDeviceNameToItems[elName];
            }
            return null;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Builds the logical tree of all devices. Device groups become group nodes.
        /// </summary>
        public IList<RadioHierarchyItem> Build(bool allowRemote2Remote)
        {
            // Devices without a parent source; each becomes a top-level item or sits under group
            // nodes.
            List<PendingDevice> allDevices = new List<PendingDevice>();

            // Remotes waiting for a parent; also receives the other parented devices when
            // allowRemote2Remote is true.
            List<PendingDevice> unmatchedDevices = new List<PendingDevice>();
            // Parented non-remote devices, placed in a later phase by looking up their parent
            // among already placed nodes.
            List<PendingDevice> remoteToRemoteDevices = new List<PendingDevice>();

            // Remotes placed so far, in placement order; the second phase looks for further
            // children only beneath these.
            List<PendingDevice> addedDevices = new List<PendingDevice>();

            List<RadioHierarchyItem> result = new List<RadioHierarchyItem>();
            Logger.Trace("Enter BuildHierachy");
            // Each call creates fresh nodes, so clearing keeps nodes from an earlier Build call
            // out of this call's lookups.
            mDictDeviceIdToItems.Clear();
            mDictDeviceNameToItems.Clear();
            mDictDeviceSerialToItems.Clear();

            mDevices.ForEach((p) =>
            {
                Logger.Trace("working on {0} - ip addr {1}", p.GetName(), p.GetParentSource());
                string ipAddr = p.GetParentSource();
                
                Logger.Trace("ip parent {0}", ipAddr ?? "");

                PendingDevice pair = new PendingDevice(p);
                // Devices without a parent are the roots; a remote waits for its master, any other
                // device with a parent for whichever placed device is its parent.
                if (string.IsNullOrWhiteSpace(ipAddr))
                    allDevices.Add(pair);
                else if (p.IsRemote())
                    unmatchedDevices.Add(pair);
                else
                    remoteToRemoteDevices.Add(pair);
            });

            // With allowRemote2Remote, parented non-remote devices go through the same matching as
            // remotes, so they can hang directly under roots or remotes, and the later
            // remote-to-remote phase finds an empty list.
            if (allowRemote2Remote)
            {
                unmatchedDevices.AddRange(remoteToRemoteDevices);
                remoteToRemoteDevices.Clear();
            }

            Logger.Trace("all radios have been separated by r2r and r2m statuses");
            Logger.Trace("p2p present: {0}, r2m present: {1}, r2r present: {2}", allDevices.Count, unmatchedDevices.Count, remoteToRemoteDevices.Count);

            // loop on all master devices and build tree with remotes
            Logger.Trace("try to build a tree with all masters");
            foreach (PendingDevice radio in allDevices)
            {
                string modelName = radio.Device.GetName();
                Logger.Trace("working on {0} - ip addr {1}", modelName, radio.Serial);
                // Holds the root's Serial, which is compared with each waiting remote's
                // ParentSerial below.
                string ipAddr = radio.Serial;
                Logger.Trace("ip addr: {0}", ipAddr ?? "");

                RadioHierarchyItem radioItem = null;
                RadioHierarchyItem currentItem;
                string deviceGroup = radio.Device.GetDeviceGroup();
                if (!string.IsNullOrWhiteSpace(deviceGroup))
                {
                    // Only the whole group string is trimmed, so 'North / Tower 2' gives 'North '
                    // and ' Tower 2'. Example: with 'North/Tower 2', where 'North' exists at top
                    // level but has no 'Tower 2' child, the walk stops at segmentIndex 1 with
                    // currentItem = North. The fill loop then creates Tower 2 under it, and the
                    // radio goes under Tower 2.
                    string[] pathSegments = deviceGroup.Trim().Split('/');
                    Logger.Trace("GetEquipmentMap dirs: {0}", string.Join("', '", pathSegments));

                    currentItem = null;
                    List<RadioHierarchyItem> hierarchy = result;
                    int segmentIndex = 0;
                    for (; segmentIndex < pathSegments.Length; ++segmentIndex)
                    {
                        // Matching is by DeviceName alone, using a case-sensitive string.Compare,
                        // and ignores IsGroupNode, so a device node whose name equals a segment
                        // can serve as that group.
                        RadioHierarchyItem tmpItem = hierarchy.FirstOrDefault(p => string.Compare(p.DeviceName, pathSegments[segmentIndex]) == 0);
                        if (tmpItem == null)
                            break;

                        currentItem = tmpItem;
                        hierarchy = currentItem.ChildItems;
                    }

                    // Couldn't find the first one, so add it first.
                    if (segmentIndex == 0)
                    {
                        // currentItem is still null here, so the top segment is added straight to
                        // the result list before the fill loop can use AddChild.
                        currentItem = new RadioHierarchyItem { DeviceName = pathSegments[segmentIndex], IsGroupNode = true };
                        result.Add(currentItem);
                        ++segmentIndex;
                    }

                    // Add any missing directory
                    for (; segmentIndex < pathSegments.Length; ++segmentIndex)
                    {
                        // Each new group node becomes the parent of the next segment, so the chain
                        // follows the path order.
                        RadioHierarchyItem dirItem = new RadioHierarchyItem { DeviceName = pathSegments[segmentIndex], IsGroupNode = true };
                        currentItem.AddChild(dirItem);
                        currentItem = dirItem;
                    }

                    radioItem = CreateHierarchyItem(radio);
                    currentItem.AddChild(radioItem);

                    Logger.Trace("created new P2P root make with always the master root . subject name: '{0}'", currentItem.DeviceName);
                }
                else // No Path. Master is root
                {
                    radioItem = CreateHierarchyItem(radio);
                    result.Add(radioItem);
                    Logger.Trace("created new P2P beacuse no path was specified");
                }

                // Only the radio is indexed; the group nodes created above are not.
                UpdateDictionaries(radioItem);

                // Every waiting remote is tested against this root. It matches if its ParentId
                // relates to the root's Id, or its ParentSerial equals the root's Serial, or, only
                // when it has no ParentSerial, its parent device name equals the root's name.
                // Example: a remote with an empty ParentSerial and parent name 'Hill 3' joins the
                // root named 'Hill 3'.
                for (int i = 0; i < unmatchedDevices.Count; ++i)
                {
                    Logger.Trace("the current remote2master works on {0} - ip addr {1}", unmatchedDevices[i].Device.GetName(), unmatchedDevices[i].Serial);
                    string r2mIpAddr = unmatchedDevices[i].ParentSerial;
                    Logger.Trace("r2mIpAddr: {0}", r2mIpAddr ?? "");

                    if (AreTheseIdsRelated(unmatchedDevices[i].Device.ParentId, radio.Device.Id) ||
                        (!string.IsNullOrEmpty(r2mIpAddr) && r2mIpAddr == ipAddr) ||
                        (string.IsNullOrEmpty(r2mIpAddr) && unmatchedDevices[i].Device.GetParentDevice() == radio.Device.GetName()))
                    {
                        RadioHierarchyItem remote2MasterItem = CreateHierarchyItem(unmatchedDevices[i]);
                        radioItem.AddChild(remote2MasterItem);
                        UpdateDictionaries(remote2MasterItem);

                        // Recorded so the next phase can look for children of this remote.
                        addedDevices.Add(unmatchedDevices[i]);
                        // The i-- after RemoveAt makes the next step revisit the same index, which
                        // now holds the following remote, so none is skipped.
                        unmatchedDevices.RemoveAt(i--);

                        Logger.Trace("added r2m to said radio. Name of Master radio: {0}", radioItem.DeviceName);
                    }
                }
            }

            Logger.Trace("all found masters are in tree");
            Logger.Trace("trying to find other remotes, can be remote2master to remote...");

            int addedIndex = 0;
            // Repeats until no placed remote yields a child or nothing is waiting. Each pass
            // either places one device, removing it from unmatchedDevices, or advances addedIndex,
            // so the loop ends.
            while (addedIndex < addedDevices.Count && unmatchedDevices.Count > 0)
            {
                PendingDevice sourceDevice = addedDevices[addedIndex];
                Logger.Trace("working on {0} - ip addr {1}", sourceDevice.Device.GetName(), sourceDevice.Serial);
                string serialNumber = sourceDevice.Serial;
                Logger.Trace("ip addr: {0}", serialNumber ?? "");

                // The node that receives the child is found through the indexes by id, related id,
                // serial and then name, so the first index that knows one of these values decides
                // where the child goes.
                RadioHierarchyItem sourceItem = HaveElementBeenAdded(sourceDevice.Device.Id, sourceDevice.Device.GetName(), serialNumber);
                PendingDevice childDevice = null;

                if (!string.IsNullOrWhiteSpace(sourceDevice.Device.Id))
                {
                    Logger.Trace("looking for remotes linked to id {0}", sourceDevice.Device.Id);
                    // Children are searched by id first, then serial, then parent name, and only
                    // one child is taken per pass; further children of the same device are found
                    // on later passes.
                    childDevice = unmatchedDevices.FirstOrDefault(p => AreTheseIdsRelated(p.Device.ParentId, sourceDevice.Device.Id));
                }

                if (childDevice == null && !string.IsNullOrWhiteSpace(serialNumber))
                {
                    Logger.Trace("looking for remotes linked to serial {0}", serialNumber);
                    childDevice = unmatchedDevices.FirstOrDefault(p => p.ParentSerial == serialNumber);
                }

                if (childDevice == null)
                {
                    string deviceName = sourceDevice.Device.GetName();
                    Logger.Trace("looking for remotes linked to name {0}", deviceName);
                    // Unlike the root phase, this name match does not require an empty
                    // ParentSerial.
                    childDevice = unmatchedDevices.FirstOrDefault(p => p.Device.GetParentDevice() == deviceName);
                }

                if (childDevice != null)
                {
                    RadioHierarchyItem childItem = CreateHierarchyItem(childDevice);
                    sourceItem.AddChild(childItem);
                    UpdateDictionaries(childItem);
                    unmatchedDevices.Remove(childDevice);
                    addedDevices.Add(childDevice);
                    Logger.Trace("added remote {0} to device {1}", string.Join(" - ", new string[] { childDevice.Device.GetName(), childDevice.Serial }), sourceItem.DeviceName);
                    // Scanning restarts from the first placed remote after each placement, so
                    // devices checked earlier are checked again for further children.
                    addedIndex = 0;
                }
                else
                {
                    Logger.Trace("no remote found for this device");
                    addedIndex++;
                }
            }

            Logger.Trace("all remotes linked to added devices are in tree");
            Logger.Trace("trying to find the parents of remote2remote devices...");

            int remoteIndex = 0;
            // Makes one pass: a device can only attach to a node placed before it is reached, so
            // one whose parent comes later in this list stays here and ends up at the top level.
            while (remoteIndex < remoteToRemoteDevices.Count)
            {
                PendingDevice r2rDevicePair = remoteToRemoteDevices[remoteIndex];
                Logger.Trace("working on {0} - ip addr {1}", r2rDevicePair.Device.GetName(), r2rDevicePair.Serial);
                Logger.Trace("looking for the parent of this remote");

                // The parent is looked up by the device's ParentId, parent name and ParentSerial
                // among all placed nodes, roots included.
                RadioHierarchyItem parentItem = HaveElementBeenAdded(r2rDevicePair.Device.ParentId, r2rDevicePair.Device.GetParentDevice(), r2rDevicePair.ParentSerial);
                if (parentItem != null)
                {
                    RadioHierarchyItem r2rItem = CreateHierarchyItem(r2rDevicePair);
                    parentItem.AddChild(r2rItem);
                    UpdateDictionaries(r2rItem);
                    // The index is not advanced, because RemoveAt shifts the next device into this
                    // slot.
                    remoteToRemoteDevices.RemoveAt(remoteIndex);
                    Logger.Trace("added r2r to his parent device: {0}", parentItem.DeviceName);
                }
                else
                {
                    remoteIndex++;
                    Logger.Trace("no parent found for this remote");
                }
            }

            Logger.Trace("have all devices been connected? Or do we have devices dangling around?");
            // Add any remote remaining or P2P
            foreach (PendingDevice devicePair in unmatchedDevices.Union(remoteToRemoteDevices))
            {
                // Leftovers from both lists become top-level items with a null Parent, so they
                // stay in the result.
                RadioHierarchyItem r2mItem = CreateHierarchyItem(devicePair);
                result.Add(r2mItem);
                UpdateDictionaries(r2mItem);
                Logger.Trace("there was a device that was still not added. We added it to the root. Name of it: {0}", string.Join(" - ", new string[] { devicePair.Device.GetName(), devicePair.Serial }));
            }
            // The top-level list holds ungrouped roots, top group nodes and leftovers; every other
            // node is reached through ChildItems.
            return result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// creates a new radio hierarchy item for the given device
        /// </summary>
        private RadioHierarchyItem CreateHierarchyItem(PendingDevice pendingDevice)
        {
            // Serial comes from the PendingDevice wrapper rather than the device. Parent stays
            // null until AddChild is called, so items added straight to the result keep it null.
            return new RadioHierarchyItem()
            {
                DeviceId = pendingDevice.Device.Id,
                DeviceName = pendingDevice.Device.GetName(),
                DeviceModel = pendingDevice.Device.GetModel(),
                Serial = pendingDevice.Serial,
                SearchableContent = GetSearchableContent(pendingDevice.Device)
            };
        }

        /// <summary>
        /// Returns false for a blank parentId and true for equal strings. Otherwise it returns true
        /// only when parentId ends with 'zzzzz' and childId starts with parentId minus its last 11
        /// characters. For example, a 20-character parentId ending in 'zzzzz' relates to any
        /// childId sharing its first 9 characters.
        /// </summary>
        private bool AreTheseIdsRelated(string parentId, string childId)
        {
            if (string.IsNullOrWhiteSpace(parentId)) return false;
            if (parentId == childId) return true;

            // Fix for space with zzzzz. After 11 characters of ABCDEFGHIJK we get to the five "z"
            if (parentId.EndsWith("zzzzz") && childId.StartsWith(parentId.Substring(0, parentId.Length - 11))) return true;

            return false;
        }

        /// <summary>
        /// Only SnmpDevice and NarrowbandDevice contribute values: the IP address, plus the unit id
        /// for the latter. Any other device gets an empty array.
        /// </summary>
        private string[] GetSearchableContent(GenericDevice device)
        {
            List<string> content = new List<string>();

            SnmpDevice snmpDevice = device as SnmpDevice;
            if (snmpDevice != null)
            {
                content.Add(snmpDevice.GetIpAddress());
            }

            NarrowbandDevice narrowbandDevice = device as NarrowbandDevice;
            if (narrowbandDevice != null)
            {
                content.Add(narrowbandDevice.GetIpAddress());
                content.Add(narrowbandDevice.GetDeviceUnitID());
            }

            return content.ToArray();
        }
        #endregion

        private sealed partial class PendingDevice
        {
            private GenericDevice device;
            private string serial;
            private string parentSerial;
        }
    }
}
