/*
 * Fixed catalogue pairing each RadioKind with a display label and the radio type strings that
 * belong to it. The constructor is private, so the entries in KnownItems are the only instances.
 * Code that needs the kind for a type string has to search each entry's RadioTypes.
 */
using System.Collections.Generic;

namespace JALVATRA.RadioTools.Common
{
    public sealed class RadioKindItem
    {
        /// <summary>
        /// Identifies the catalogue entry; each RadioKind value appears in exactly one entry of
        /// KnownItems.
        /// </summary>
        public RadioKind Kind { get; private set; }
        public string DisplayName { get; private set; }
        /// <summary>
        /// Several type strings can map to one kind, and the last entry lists two spellings of the
        /// same type. In the list as written, no string appears under more than one kind.
        /// </summary>
        public IList<string> RadioTypes { get; private set; }

        /// <summary>
        /// Private, so only the KnownItems initializer below can create items.
        /// </summary>
        private RadioKindItem(RadioKind kind, string displayName, IList<string> radioTypes)
        {
            Kind = kind;
            RadioTypes = radioTypes;
            DisplayName = displayName;
        }

        /// <summary>
        /// Built once when the class is first used; entries keep their declaration order, which is
        /// the order any iteration sees.
        /// </summary>
        public static readonly IList<RadioKindItem> KnownItems = new List<RadioKindItem>()
        {
            new RadioKindItem(RadioKind._4RF, "4RF REST", new List<string> {"4RFREST"}),
            new RadioKindItem(RadioKind.Cambium, "Cambium REST", new List<string> {"Cambium PTP", "Cambium PTM-C", "Cambium Canopy", "PTP 820", "Orion PTP"}),
            new RadioKindItem(RadioKind.Cradlepoint, "Cradlepoint REST", new List<string> {"Cradlepoint REST"}),
            new RadioKindItem(RadioKind.Intrepid, "Intrepid FH2 REST", new List<string> {"Intrepid FH2"}),
            new RadioKindItem(RadioKind.LanExtended, "LAN Extended", new List<string> {"Comtech PTP-1k", "Comtech PTP-2k", "Comtech PTP-3k", "Comtech PTP-3k Duplex"}),
            new RadioKindItem(RadioKind.Narrowband, "Narrowband REST", new List<string> {"EST 920", "Narrowband", "EST 900A"}),
            new RadioKindItem(RadioKind.FreeWave, "FreeWave REST", new List<string> {"FreeWave FGR110", "FreeWave FGR115", "FreeWave FGR215" }),
            new RadioKindItem(RadioKind.FreeWaveSerial, "FreeWave Serial", new List<string> {"FreeWave FGR915"}),
            new RadioKindItem(RadioKind.MimoMax, "MimoMax 5828 REST", new List<string> {"MimoMax 5828"}),
            new RadioKindItem(RadioKind.Microhard, "Microhard REST", new List<string> {"Microhard REST"}),
            new RadioKindItem(RadioKind.Ondas, "Ondas REST", new List<string> {"Ondas REST"}),
            new RadioKindItem(RadioKind.Radwin, "Radwin REST", new List<string> {"Radwin REST"}),
            new RadioKindItem(RadioKind.SierraWireless, "Sierra Wireless REST", new List<string> {"Sierra Wireless Streamline", "Airlink Pinnacle Acadia"}),
            new RadioKindItem(RadioKind.Ubiquiti, "Ubiquiti REST", new List<string> {"Ubiquiti AirFiber"}),
            new RadioKindItem(RadioKind.Serial, "Serial", new List<string> {"Serial" }),
            new RadioKindItem(RadioKind.WLAN, "WLAN", new List<string> {"WLAN"}),
            new RadioKindItem(RadioKind.XetaWave, "Xeta Wave Resi REST", new List<string>{ "Xetawave Artemis Resi", "Xeta Wave Artemis Resi" })
        };
    }
}
