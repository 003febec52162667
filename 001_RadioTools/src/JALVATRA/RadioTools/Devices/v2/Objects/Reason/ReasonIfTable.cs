/*
 * Registers twenty-one ReasonIfEntry properties at fixed positions. The inherited
 * SerializeableTable logic uses these positions to write each entry as one bracketed row and to
 * rebuild entries from such rows. The base constructor calls Initialize before any entry is read
 * or written, so the position map is complete when Serialize or Deserialize runs.
 */
using System.Collections.Generic;
using System.Net;

using JALVATRA.RadioTools.Devices.v2.Objects.Reason;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Reason
{
    /// <summary>
    /// Table of switch port rows (interface counters with port status and settings) that
    /// serializes to bracketed, semicolon-separated text and parses back.
    /// </summary>
    public class ReasonIfTable : SerializeableTable<ReasonIfEntry>
    {
        #region Constructors

        public ReasonIfTable()
        { }

        public ReasonIfTable(IEnumerable<ReasonIfEntry> entries)
            : base(entries)
        { }

        #endregion Constructors

        /// <summary>
        /// Positions run without gaps from 0 to 20, so a serialized row always holds exactly 21
        /// fields and none is left empty for lack of a registration. Each position may be
        /// registered once only, because the base adds to a dictionary and a repeated index throws.
        /// </summary>
        protected override void Initialize()
        {
            RegisterSerializeableProperty(0, entry => () => entry.IfIndex);
            RegisterSerializeableProperty(1, entry => () => entry.IfDescr);
            RegisterSerializeableProperty(2, entry => () => entry.IfSpeed);
            RegisterSerializeableProperty(3, entry => () => entry.IfPhysAddress);
            RegisterSerializeableProperty(4, entry => () => entry.IfAdminStatus);
            RegisterSerializeableProperty(5, entry => () => entry.IfOperStatus);
            RegisterSerializeableProperty(6, entry => () => entry.IfInOctets);
            RegisterSerializeableProperty(7, entry => () => entry.IfInErrors);
            RegisterSerializeableProperty(8, entry => () => entry.IfOutOctets);
            RegisterSerializeableProperty(9, entry => () => entry.IfOutErrors);
            // Positions 10 onward hold the port settings that follow the interface counters.
            // Inserting a property in the middle shifts every later field, and text laid out with
            // the old positions no longer reads back correctly.
            RegisterSerializeableProperty(10, entry => () => entry.PortLink);
            RegisterSerializeableProperty(11, entry => () => entry.PortConfig);
            RegisterSerializeableProperty(12, entry => () => entry.PortType);
            RegisterSerializeableProperty(13, entry => () => entry.PortSpeed);
            RegisterSerializeableProperty(14, entry => () => entry.PortStatus);
            RegisterSerializeableProperty(15, entry => () => entry.PortSpeedConfig);
            RegisterSerializeableProperty(16, entry => () => entry.PortMedia);
            RegisterSerializeableProperty(17, entry => () => entry.PortConfigConfig);
            RegisterSerializeableProperty(18, entry => () => entry.PortFlowMode);
            RegisterSerializeableProperty(19, entry => () => entry.PortMtu);
            RegisterSerializeableProperty(20, entry => () => entry.PortRestartSetting);
        }
    }
}
