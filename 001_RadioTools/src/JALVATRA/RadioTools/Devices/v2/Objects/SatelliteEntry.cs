/*
 * Holds one satellite row as five raw strings with no parsing or validation, plus a derived in-use
 * flag. SatellitesTable maps these strings to and from text by position.
 */
using System;

namespace JALVATRA.RadioTools.Devices.v2.Objects
{
    public class SatelliteEntry
    {
        private string index;
        private string isUsed;
        private string elevation;
        private string azimuth;
        private string snr;

        /// <summary>
        /// Required because SerializeableTable creates entries with new T() while parsing.
        /// </summary>
        public SatelliteEntry()
        { }

        public string Index
        {
            get { return this.index; }
            set { this.index = value; }
        }

        public string IsUsed
        {
            get { return this.isUsed; }
            set { this.isUsed = value; }
        }

        public string Elevation
        {
            get { return this.elevation; }
            set { this.elevation = value; }
        }

        public string Azimuth
        {
            get { return this.azimuth; }
            set { this.azimuth = value; }
        }

        public string SNR
        {
            get { return this.snr; }
            set { this.snr = value; }
        }

        /// <summary>
        /// True only when IsUsed is exactly "1"; null, "0", "yes" and " 1" all give false.
        /// </summary>
        public bool IsUsedValue
        {
            get { return "1".Equals(this.IsUsed, StringComparison.OrdinalIgnoreCase); }
        }
    }
}
