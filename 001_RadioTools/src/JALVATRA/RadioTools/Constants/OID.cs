namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// OIDs and paths the device controllers read and write. An instance wraps one OID text. The
    /// standard MIB-II / HOST-RESOURCES-MIB columns are written out, as the tables in
    /// Devices/v2/Objects write them; the vendor OIDs and SSH paths are read through StringTable like
    /// the other vendor OIDs of the program (ids of this project's own, see Messages.cs).
    /// </summary>
    public class OID
    {
        /// <summary>
        /// Kept as given, with no check that it is a dotted OID, since SSH paths are wrapped too.
        /// ToString hands back the same text, so a null value yields null.
        /// </summary>
        private readonly string value;

        public OID(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }

        /// <summary>
        /// Separates the sub-identifiers of an OID.
        /// </summary>
        public const char DelimiterChar = '.';

        // IF-MIB and HOST-RESOURCES-MIB columns (table walks start at the column OID).
        public static readonly string ifTable = "1.3.6.1.2.1.2.2";
        /// <summary>
        /// Every column below is ifTable + ".1.&lt;column&gt;": ifIndex is column 1 and
        /// ifOperStatus column 8. A table walk starting at one of these returns one row per
        /// interface.
        /// </summary>
        public static readonly string ifIndex = "1.3.6.1.2.1.2.2.1.1";
        public static readonly string ifType = "1.3.6.1.2.1.2.2.1.3";
        public static readonly string ifMtu = "1.3.6.1.2.1.2.2.1.4";
        public static readonly string ifSpeed = "1.3.6.1.2.1.2.2.1.5";
        public static readonly string ifPhysAddress = "1.3.6.1.2.1.2.2.1.6";
        public static readonly string ifAdminStatus = "1.3.6.1.2.1.2.2.1.7";
        public static readonly string ifOperStatus = "1.3.6.1.2.1.2.2.1.8";
        public static readonly string ifLastChange = "1.3.6.1.2.1.2.2.1.9";
        /// <summary>
        /// This column lies in ifXTable (1.3.6.1.2.1.31.1.1), not under ifTable, so a walk of
        /// ifTable does not reach it.
        /// </summary>
        public static readonly string ifInBroadcastPkts = "1.3.6.1.2.1.31.1.1.1.3";
        /// <summary>
        /// hrStorageTable entry columns 2, 3 and 5. hrStorageSize counts in
        /// hrStorageAllocationUnits (column 4), not in bytes.
        /// </summary>
        public static readonly string storageType = "1.3.6.1.2.1.25.2.3.1.2";
        public static readonly string storageDescr = "1.3.6.1.2.1.25.2.3.1.3";
        public static readonly string storageSize = "1.3.6.1.2.1.25.2.3.1.5";
        /// <summary>
        /// Column 1 of hrProcessorTable is hrProcessorFrwID, an OID value rather than a row number,
        /// as procIndexPath names it.
        /// </summary>
        public static readonly string procIndex = "1.3.6.1.2.1.25.3.3.1.1";
        public static readonly string procLoad = "1.3.6.1.2.1.25.3.3.1.2";

        // Names the column reads are logged under.
        public static readonly string ifMTUPath = "IF-MIB::ifMtu";
        public static readonly string ifSpeedPath = "IF-MIB::ifSpeed";
        public static readonly string ifPhysAddressPath = "IF-MIB::ifPhysAddress";
        public static readonly string ifOperStatusPath = "IF-MIB::ifOperStatus";
        public static readonly string ifLastChangePath = "IF-MIB::ifLastChange";
        /// <summary>
        /// Names the same column as ifInBroadcastPkts, though it does not end in Path like the
        /// others.
        /// </summary>
        public static readonly string ifBroadcastPackets = "IF-MIB::ifInBroadcastPkts";
        public static readonly string storageTablePath = "HOST-RESOURCES-MIB::hrStorageTable";
        public static readonly string procTablePath = "HOST-RESOURCES-MIB::hrProcessorTable";
        public static readonly string procIndexPath = "HOST-RESOURCES-MIB::hrProcessorFrwID";
        public static readonly string procLoadPath = "HOST-RESOURCES-MIB::hrProcessorLoad";

        // Interface counters of the Reason switches: the IF-MIB columns.
        public static readonly string ReasonIfNumber = "1.3.6.1.2.1.2.2.1.1";
        public static readonly string ReasonIfDescr = "1.3.6.1.2.1.2.2.1.2";
        public static readonly string ReasonIfMtu = "1.3.6.1.2.1.2.2.1.4";
        public static readonly string ReasonIfLastChange = "1.3.6.1.2.1.2.2.1.9";
        public static readonly string ReasonIfOperStatus = "1.3.6.1.2.1.2.2.1.8";
        /// <summary>
        /// Octet columns 10 and 16 are Counter32 and wrap after 4294967295. At a steady 1 Gbit/s
        /// that is about every 34 seconds, so rates need reads closer together than that.
        /// </summary>
        public static readonly string ReasonIfInOctets = "1.3.6.1.2.1.2.2.1.10";
        public static readonly string ReasonIfInUcastPkts = "1.3.6.1.2.1.2.2.1.11";
        public static readonly string ReasonIfInDiscards = "1.3.6.1.2.1.2.2.1.13";
        public static readonly string ReasonIfInErrors = "1.3.6.1.2.1.2.2.1.14";
        public static readonly string ReasonIfInUnknownProtos = "1.3.6.1.2.1.2.2.1.15";
        public static readonly string ReasonIfOutOctets = "1.3.6.1.2.1.2.2.1.16";
        public static readonly string ReasonIfOutDiscards = "1.3.6.1.2.1.2.2.1.19";
        public static readonly string ReasonIfOutErrors = "1.3.6.1.2.1.2.2.1.20";
        public static readonly string ReasonIfName = "1.3.6.1.2.1.31.1.1.1.1";
        public static readonly string ReasonIfInMulticastPkts = "1.3.6.1.2.1.31.1.1.1.2";
        public static readonly string ReasonIfInBroadcastPkts = "1.3.6.1.2.1.31.1.1.1.3";
        public static readonly string ReasonIfOutMulticastPkts = "1.3.6.1.2.1.31.1.1.1.4";
        public static readonly string ReasonIfOutBroadcastPkts = "1.3.6.1.2.1.31.1.1.1.5";
        /// <summary>
        /// ifHighSpeed counts Mbit/s, whereas ifSpeed counts bit/s and stops at 4294967295.
        /// </summary>
        public static readonly string ReasonIfHighSpeed = "1.3.6.1.2.1.31.1.1.1.15";

        // Vendor OIDs and SSH paths.
        public static readonly string ReasonIfOperDirection = StringTable.ToOid(199600138);
        public static readonly string ReasonCntlPath = StringTable.ToOid(199600139);
        public static readonly string ReasonPower = StringTable.ToOid(199600140);
        public static readonly string ReasonPowerPrecision = StringTable.ToOid(199600141);
        public static readonly string ReasonPowerValue = StringTable.ToOid(199600142);
        public static readonly string ConfigServerControlPath = StringTable.ToOid(199600143);
        public static readonly string ConfigServerAddressPath = StringTable.ToOid(199600144);
        public static readonly string ConfigServerFileNamePath = StringTable.ToOid(199600145);
        public static readonly string MercuryRFEntityOfflineReason = StringTable.ToOid(199600146);
        public static readonly string MercuryRFEntityOfflineReasonAP = StringTable.ToOid(199600147);
        public static readonly string iNETDownUploadPath = StringTable.ToOid(199600148);
        public static readonly string iNETTftpServerAddrPath = StringTable.ToOid(199600149);
        public static readonly string GEiNETModelTypeOID = StringTable.ToOid(199600150);
        public static readonly string GEiNETModelTypeOID_Xr2 = StringTable.ToOid(199600151);
        public static readonly string GEiNETXr2LanTable = StringTable.ToOid(199600152);
        public static readonly string GEOrbitSerialPath = StringTable.ToOid(199600153);
        public static readonly string GEOrbitDescriptionPath = StringTable.ToOid(199600154);
        public static readonly string GEOrbitSoftwarePartNumberPath = StringTable.ToOid(199600155);
        public static readonly string GEOrbitModePath = StringTable.ToOid(199600156);
        public static readonly string GEOrbitTxFrequencyPath = StringTable.ToOid(199600157);
        public static readonly string GEOrbitRxFrequencyPath = StringTable.ToOid(199600158);
        public static readonly string GEOrbitRoutePath = StringTable.ToOid(199600159);
        public static readonly string GEOrbitDHCPRangePath = StringTable.ToOid(199600160);
        public static readonly string GEOrbitWanIpPath = StringTable.ToOid(199600161);
        public static readonly string GEOrbitLanIpPath = StringTable.ToOid(199600162);
    }
}
