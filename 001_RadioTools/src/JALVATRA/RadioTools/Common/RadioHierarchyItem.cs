using JALVATRA.RadioTools.Devices.v2;

using System.Collections.Generic;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// This represents a radio/gateway in a hierarchy like tree
    /// </summary>
    public class RadioHierarchyItem
    {
        #region public Properties
        /// <summary>
        /// device id
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// device name
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// device model
        /// </summary>
        public string DeviceModel { get; set; }

        /// <summary>
        /// Serial number of the device
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// indicates if this node is just a group node, not a real device
        /// </summary>
        public bool IsGroupNode { get; set; }
        #endregion


         /// <summary>
        /// Parent in the network tree
        /// </summary>
        public RadioHierarchyItem Parent { get; set; }

        /// <summary>
        /// Data values available for this device
        /// </summary>
        public string[] DataValues { get; set; }

        /// <summary>
        /// Values that can be used to search for this device
        /// </summary>
        public string[] SearchableContent { get; set; }

        /// <summary>
        /// Will keep all child radios connected to this radio
        /// </summary>
        public List<RadioHierarchyItem> ChildItems { get; private set; }

        #region constructor
        public RadioHierarchyItem()
        {
            // Created here so ChildItems is never null and callers can add straight away.
            ChildItems = new List<RadioHierarchyItem>();
        }
        #endregion


        /// <summary>
        /// Adds a regular logical item child
        /// </summary>
        /// <param name="item"></param>
        public void AddChild(RadioHierarchyItem item)
        {
            ChildItems.Add(item);

            item.Parent = this;
        }
    }
}
