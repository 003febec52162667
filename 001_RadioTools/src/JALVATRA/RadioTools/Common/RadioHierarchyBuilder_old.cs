/*
 * Turns a flat list of device rows (string arrays) into a tree of RadioHierarchyItem nodes and
 * returns its root nodes. Build first records each row's name against its serial and parent
 * serial. It then places handsets at the root, or under group nodes built from a slash-separated
 * group path, and attaches below each handset the remotes whose parent serial or parent name
 * matches it. Remaining remotes are chained under devices already placed, rows of other types are
 * attached to any stored node found by parent serial or name, and whatever is still unplaced
 * becomes a root node. The name and serial dictionaries are refilled on every Build and drive
 * those parent lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Build hierarchy in handsets
    /// </summary>
    public class RadioHierarchyBuilder_old
    {
        #region Fields

        /// <summary>
        /// Rows as given to the constructor, read by DeviceFile column positions, so each row must
        /// be long enough to hold COLUMN_NAME and COLUMN_PARENT.
        /// </summary>
        private List<string[]> m_Devices;
        /// <summary>
        /// Device name to (serial, parent serial), filled by StorePairedDevices; a later row with
        /// the same name overwrites the earlier entry.
        /// </summary>
        private Dictionary<string, Tuple<string, string>> m_DeviceSerialParent = new Dictionary<string, Tuple<string, string>>();
        /// <summary>
        /// Nodes already placed in the tree, keyed by name here and by serial below; StoreDevice
        /// fills both and FindDevice reads them, so a node can act as a parent only after it has
        /// been stored.
        /// </summary>
        private Dictionary<string, RadioHierarchyItem> m_DevicesByName = new Dictionary<string, RadioHierarchyItem>();
        private Dictionary<string, RadioHierarchyItem> m_DevicesBySerial = new Dictionary<string, RadioHierarchyItem>();

        #endregion

        #region Constructors

        public RadioHierarchyBuilder_old(IEnumerable<string[]> devices)
        {
            // Copies the sequence into a new list, so later changes to the caller's collection do
            // not change the set of rows Build sees.
            m_Devices = new List<string[]>(devices);
        }

        #endregion

        #region Fields

        static Logger logger = LogManager.GetLogger("RadioHierarchyBuilder_old");

        #endregion

        #region Private Methods

        private void StorePairedDevices()
        {
            // Clearing all three dictionaries lets Build run again on the same instance without
            // lookups hitting nodes from a previous tree.
            m_DeviceSerialParent.Clear();
            m_DevicesByName.Clear();
            m_DevicesBySerial.Clear();
            foreach (string[] d in m_Devices)
            {
                string name = d[DeviceFile.COLUMN_NAME];
                string serial = DeviceFile.GetSerial(d, false);
                string parentSerial = DeviceFile.GetParentSerial(d);

                m_DeviceSerialParent[name] = new Tuple<string, string>(serial, parentSerial);
            }
        }

        private void StoreDevice(RadioHierarchyItem hItem)
        {
            // A blank name or serial is not indexed, so such a node can only be found through its
            // other key.
            if (!string.IsNullOrWhiteSpace(hItem.DeviceName))
            {
                m_DevicesByName[hItem.DeviceName] = hItem;
            }
            if (!string.IsNullOrWhiteSpace(hItem.Serial))
            {
                m_DevicesBySerial[hItem.Serial] = hItem;
            }
        }


        /// <summary>
        /// Search the given device via: 1. serial  2. deviceName
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="deviceSerial"></param>
        /// <returns></returns>
        private RadioHierarchyItem FindDevice(string deviceName, string deviceSerial)
        {
            // The serial lookup wins; the name is tried only when the serial is blank or not
            // stored. Example: serial S1 unknown but name HH1 stored returns the HH1 node.
            RadioHierarchyItem res = null;
            if (!string.IsNullOrWhiteSpace(deviceSerial))
            {
                if (m_DevicesBySerial.ContainsKey(deviceSerial))
                {
                    res = m_DevicesBySerial[deviceSerial];
                }
            }
            if (res == null)
            {
                if (m_DevicesByName.ContainsKey(deviceName))
                {
                    res = m_DevicesByName[deviceName];
                }
            }
            return res;
        }


        private string SearchDeviceSerial(string deviceName)
        {
            // Returns null when the name never appeared in the rows; a known name may still map to
            // an empty serial.
            if (m_DeviceSerialParent.ContainsKey(deviceName))
            {
                return m_DeviceSerialParent[deviceName].Item1;
            }
            return null;
        }

        private string SearchDeviceSerial(string[] dev)
        {
            // Prefers the serial read from the row itself and falls back to the serial recorded
            // under the row's name when that one is blank.
            string res = DeviceFile.GetSerial(dev, true);
            if (!string.IsNullOrWhiteSpace(res))
            {
                return res;
            }
            return SearchDeviceSerial(dev[DeviceFile.COLUMN_NAME]);
        }

        private string SearchDeviceParentSerial(string deviceName)
        {
            // Returns null for an unknown name; a known name may still carry an empty parent
            // serial, which callers treat as having no serial parent.
            if (m_DeviceSerialParent.ContainsKey(deviceName))
            {
                return m_DeviceSerialParent[deviceName].Item2;
            }
            return null;
        }

        private string SearchDeviceParentSerial(string[] dev)
        {
            return SearchDeviceParentSerial(dev[DeviceFile.COLUMN_NAME]);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// allowRemote2Remote moves rows that are neither Handset nor Remote into the remote list,
        /// so they are placed by the handset and chaining passes instead of the final parent-lookup
        /// pass.
        /// </summary>
        public IList<RadioHierarchyItem> Build(bool allowRemote2Remote)
        {
            logger.Trace("Build");

            // Must run first: every SearchDeviceSerial and SearchDeviceParentSerial call below
            // reads the map it fills.
            StorePairedDevices();

            logger.Trace("Split HH and Remote");

            List<string[]> hhList = m_Devices.Where(d => DeviceFile.GetDeviceType(d) == DeviceType.Handset).ToList();
            List<string[]> remoteList = m_Devices.Where(d => DeviceFile.GetDeviceType(d) == DeviceType.Remote).ToList();
            List<string[]> otherList = m_Devices.Where(d => DeviceFile.GetDeviceType(d) != DeviceType.Remote && DeviceFile.GetDeviceType(d) != DeviceType.Handset).ToList();

            if (allowRemote2Remote)
            {
                remoteList.AddRange(otherList);
                otherList.Clear();
            }

            logger.Trace("HH:" + hhList.Count + " - Remote:" + remoteList.Count + " - Other:" + otherList.Count);

            List<RadioHierarchyItem> retRoot = new List<RadioHierarchyItem>();

            {
                logger.Trace("Adding HH and GRP");

                List<string[]> hhAdded;
                hhAdded = new List<string[]>();
                foreach (string[] hh in hhList)
                {
                    logger.Trace("HH> " + string.Join(";", hh));
                    string hhSerial = SearchDeviceSerial(hh);
                    logger.Trace("SearchDeviceSerial:" + (hhSerial ?? "<null>"));


                    RadioHierarchyItem hhItem = null;
                    // The group path is read by position from the data values; ElementAtOrDefault
                    // gives null when that column is missing, which sends the handset straight to
                    // the root.
                    string deviceGroup = DeviceFile.GetDataValues(hh).ElementAtOrDefault(DeviceFile.COLUMN_DEVICEGROUP);

                    if (!string.IsNullOrWhiteSpace(deviceGroup))
                    {

                        //CCCC/BBBB/HH1102
                        string[] groups = deviceGroup.Trim().Split('/');
                        logger.Trace("Create Group if not exists:" + string.Join(";", groups));
                        // root: CCCC
                        RadioHierarchyItem deviceGroupItem=null;
                        var listItems = retRoot;

                        int i = 0;
                        // Walks down the existing tree one path segment at a time, so i ends as
                        // the count of leading segments already present and deviceGroupItem as the
                        // deepest of them. Example: with CCCC and CCCC/BBBB present, the path
                        // CCCC/BBBB/HH1102 stops at i = 2 under BBBB.
                        while (i<groups.Length) {
                            //fai il lookup
                            var foundItem = listItems.FirstOrDefault(g => g.DeviceName == groups[i]);
                            if (foundItem == null)
                                break;

                            deviceGroupItem = foundItem;
                            listItems = deviceGroupItem.ChildItems;
                            i++;
                        }

                        // create root CCCC (not existing)
                        if (i == 0)
                        {
                            // When even the first segment is missing there is no parent node yet,
                            // so it is added to the root list and i moves past it before the
                            // nesting loop.
                            deviceGroupItem = new RadioHierarchyItem()
                            {
                                DeviceName = groups[i],
                                IsGroupNode = true
                            };
                            retRoot.Add(deviceGroupItem);
                            i++;
                        }


                        // generate the remains
                        for (;i < groups.Length; i++)
                        {
                            // Each remaining segment becomes a new group node nested under the
                            // previous one; group nodes are never passed to StoreDevice, so later
                            // passes cannot attach devices to them.
                            var curItem = new RadioHierarchyItem()
                            {
                                DeviceName = groups[i],
                                IsGroupNode = true
                            };

                            deviceGroupItem.AddChild(curItem);

                            deviceGroupItem = curItem;
                        }

                        // fill leaf node with the device
                        hhItem = new RadioHierarchyItem()
                        {
                            DeviceName = hh[DeviceFile.COLUMN_NAME],
                            Serial = hhSerial,
                            DataValues = DeviceFile.GetDataValues(hh).ToArray()
                        };

                        // The handset is the leaf under the deepest group node, whether that group
                        // was found or just created.
                        deviceGroupItem.AddChild(hhItem);


                        logger.Trace("Child of group " + deviceGroupItem.DeviceName);
                    }
                    else
                    {
                        hhItem = new RadioHierarchyItem()
                        {
                            DeviceName = hh[DeviceFile.COLUMN_NAME],
                            Serial = hhSerial,
                            DataValues = DeviceFile.GetDataValues(hh).ToArray()
                        };

                        retRoot.Add(hhItem);
                        logger.Trace("Create HH");
                    }

                    StoreDevice(hhItem);

                    // Matched remotes are removed from the list, so i advances only on a miss;
                    // otherwise the row that shifts into slot i would be skipped.
                    for (int i = 0; i < remoteList.Count; )
                    {
                        logger.Trace("R  > " + string.Join(";", remoteList[i]));
                        string remoteParent = SearchDeviceParentSerial(remoteList[i]);
                        logger.Trace("Parent serial " + (remoteParent ?? "<null>"));

                        // Since && binds tighter than ||, a remote matches when its parent serial
                        // equals the handset serial, or when it has no parent serial and its
                        // parent column equals the handset name. Example: empty parent serial and
                        // parent column HH1 attaches it under handset HH1.
                        if (!string.IsNullOrEmpty(remoteParent) && remoteParent == hhSerial
                            || string.IsNullOrEmpty(remoteParent) && remoteList[i][DeviceFile.COLUMN_PARENT] == hh[DeviceFile.COLUMN_NAME])
                        {
                            RadioHierarchyItem remoteItem = new RadioHierarchyItem()
                            {
                                DeviceName = remoteList[i][DeviceFile.COLUMN_NAME],
                                Serial = SearchDeviceSerial(remoteList[i]),
                                DataValues = DeviceFile.GetDataValues(remoteList[i]).ToArray()
                            };

                            hhItem.AddChild(remoteItem);
                            StoreDevice(remoteItem);

                            // hhAdded holds rows already placed under a handset; the chaining pass
                            // below uses them as candidate parents.
                            hhAdded.Add(remoteList[i]);

                            remoteList.RemoveAt(i);

                            logger.Trace("Add R to " + hhItem.DeviceName);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }

                logger.Trace("REMOTE 2 REMOTE");

                logger.Trace("Add other remotes");

                int t = 0;
                // Looks for a remaining remote whose parent is one of the placed rows. After each
                // attachment the new remote joins the candidates and t resets to 0, so chains of
                // any depth are built. The loop ends when a full scan finds no match or no remotes
                // remain.
                while (t < hhAdded.Count && remoteList.Count > 0)
                {
                    var hhR = new
                    {
                        Data = hhAdded[t]
                    };
                    logger.Trace("hhR> " + string.Join(";", hhR.Data));
                    string hhRSerial = SearchDeviceSerial(hhR.Data);
                    logger.Trace("SearchDeviceSerial " + (hhRSerial ?? "<null>"));

                    // The candidate row was stored by StoreDevice when it was attached, so its
                    // node is found by serial or, failing that, by name.
                    var hhRItem = FindDevice(hhR.Data[DeviceFile.COLUMN_NAME], hhRSerial);

                    string[] remote = null;

                    if (hhRSerial != null)
                    {
                        logger.Trace("Check parent serial A2A " + hhRSerial);
                        string serial = hhRSerial;
                        // A remote whose recorded parent serial equals this candidate's serial is
                        // preferred; only when none exists is the parent name column compared.
                        remote = remoteList.FirstOrDefault(r => SearchDeviceParentSerial(r) == serial);
                    }

                    if (remote == null)
                    {
                        logger.Trace("Check parent serial B2A " + hhR.Data[DeviceFile.COLUMN_NAME]);
                        remote = remoteList.FirstOrDefault(r => r[DeviceFile.COLUMN_PARENT] == hhR.Data[DeviceFile.COLUMN_NAME]);
                    }

                    if (remote != null)
                    {
                        var remoteItem = new RadioHierarchyItem()
                        {
                            DeviceName = remote[DeviceFile.COLUMN_NAME],
                            Serial = SearchDeviceSerial(remote),
                            DataValues = DeviceFile.GetDataValues(remote).ToArray()                            
                        };

                        hhRItem.AddChild(remoteItem);
                        StoreDevice(remoteItem);

                        remoteList.Remove(remote);
                        hhAdded.Add(remote);

                        logger.Trace("Add " + string.Join(";", remote) + " to " + hhRItem.DeviceName);

                        t = 0;
                    }
                    else
                    {
                        logger.Trace("No devices add");
                        t++;
                    }
                }
                logger.Trace("Done remote 2 remote");
                logger.Trace("Add remote N2P to HH");

                // Single forward pass: each row is attached to any stored node found by parent
                // serial, then by parent name, and is removed; a row whose parent is placed only
                // later in this list stays unmatched.
                for (int i = 0; i < otherList.Count; )
                {
                    var remote = otherList[i]; ;

                    logger.Trace("R> " + string.Join(";", remote));
                    // Serial or name
                    string rRemote2Serial = SearchDeviceParentSerial(remote);


                    logger.Trace("Find hh or remote to attach");
                    // R2H also as remote not linked to remote
                    string parentDev = remote[DeviceFile.COLUMN_PARENT];
                    RadioHierarchyItem rR = FindDevice(parentDev, rRemote2Serial);


                    if (rR != null)
                    {
                        RadioHierarchyItem remote2Remote = new RadioHierarchyItem()
                        {
                            DeviceName = remote[DeviceFile.COLUMN_NAME],
                            Serial = SearchDeviceSerial(remote),
                            DataValues = DeviceFile.GetDataValues(remote).ToArray()
                        };

                        rR.AddChild(remote2Remote);
                        StoreDevice(remote2Remote);

                        otherList.RemoveAt(i);

                        logger.Trace("Add R to R2R " + rR.DeviceName);
                    }
                    else
                    {
                        i++;
                        logger.Trace("No HH for R");
                    }
                }

                logger.Trace("Add other devices");

                // Remotes and other rows still unplaced become root nodes and are stored like the
                // rest.
                foreach (string[] o in remoteList.Union(otherList))
                {
                    RadioHierarchyItem oItem = new RadioHierarchyItem()
                    {
                        DeviceName = o[DeviceFile.COLUMN_NAME],
                        Serial = SearchDeviceSerial(o),
                        DataValues = DeviceFile.GetDataValues(o).ToArray()
                    };
                    retRoot.Add(oItem);
                    StoreDevice(oItem);
                    logger.Trace("Add other device " + string.Join(";", o));
                }

            }

            return retRoot;
        }

        #endregion
    }
}
