using System.Collections.Generic;
using System.Net;

using JALVATRA.RadioTools.Devices.v2.Objects.Reason;
using JALVATRA.RadioTools.Utilities;

namespace JALVATRA.RadioTools.Devices.v2.Objects.Reason
{
    /// <summary>
    /// Table of per-link reason rows that serializes to bracketed, semicolon-separated text and
    /// parses back.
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

        protected override void Initialize()
        {
            // Each index is a field's slot within one entry's semicolon list, so renumbering or
            // reordering these breaks text already written.
            RegisterSerializeableProperty(0, entry => () => entry.ESSID);
            // Indexes must stay unique and start at zero; a duplicate index throws when the table
            // is constructed.
            RegisterSerializeableProperty(1, entry => () => entry.APMACAddress);
            RegisterSerializeableProperty(2, entry => () => entry.IPAddress);
            RegisterSerializeableProperty(3, entry => () => entry.SignalQuality);
            RegisterSerializeableProperty(4, entry => () => entry.SignalLevel);
            RegisterSerializeableProperty(5, entry => () => entry.NoiseLevel);
            RegisterSerializeableProperty(6, entry => () => entry.FrequencyBand);
            RegisterSerializeableProperty(7, entry => () => entry.Channel);
            RegisterSerializeableProperty(8, entry => () => entry.Frequency);
            RegisterSerializeableProperty(9, entry => () => entry.TxRate);
            RegisterSerializeableProperty(10, entry => () => entry.RxRate);
            RegisterSerializeableProperty(11, entry => () => entry.PercentPacketSuccess);
            RegisterSerializeableProperty(12, entry => () => entry.HopCount);
            RegisterSerializeableProperty(13, entry => () => entry.LocalTxRate);
            RegisterSerializeableProperty(14, entry => () => entry.RemoteTxRate);
            RegisterSerializeableProperty(15, entry => () => entry.LocalRxRate);
            RegisterSerializeableProperty(16, entry => () => entry.RemoteRxRate);
            RegisterSerializeableProperty(17, entry => () => entry.LocalSignalLevel);
            RegisterSerializeableProperty(18, entry => () => entry.RemoteSignalLevel);
            RegisterSerializeableProperty(19, entry => () => entry.LocalRadioName);
            // Serialization writes slots up to the highest registered index, so adding index 21
            // lengthens every serialized entry by one field.
            RegisterSerializeableProperty(20, entry => () => entry.RemoteRadioName);
        }
    }
}
