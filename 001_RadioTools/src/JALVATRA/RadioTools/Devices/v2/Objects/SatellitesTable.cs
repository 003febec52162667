/*
 * Gives SatelliteEntry rows their text layout by registering each property at a position, so a row
 * reads index;used;elevation;azimuth;snr, for example "[7;1;45;120;38]".
 */
using System;
using System.Collections.Generic;

using JALVATRA.RadioTools.Devices.v2.Objects;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class SatellitesTable : SerializeableTable<SatelliteEntry>
    {
        #region Constructors

        public SatellitesTable()
        { }

        public SatellitesTable(IEnumerable<SatelliteEntry> entries)
            : base(entries)
        { }

        #endregion Constructors

        /// <summary>
        /// The order here is the text order: swapping two registrations swaps those columns in
        /// every row written or read.
        /// </summary>
        protected override void Initialize()
        {
            RegisterSerializeableProperty(0, entry => () => entry.Index);
            RegisterSerializeableProperty(1, entry => () => entry.IsUsed);
            RegisterSerializeableProperty(2, entry => () => entry.Elevation);
            RegisterSerializeableProperty(3, entry => () => entry.Azimuth);
            RegisterSerializeableProperty(4, entry => () => entry.SNR);
        }
    }
}
