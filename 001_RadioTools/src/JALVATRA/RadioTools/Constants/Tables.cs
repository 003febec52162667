// Texts read through StringTable with ids of this project's own, as in Messages.cs.
namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Labels of table layouts (HT503ValueMappers.cs).
    /// </summary>
    public static class Tables
    {
        /// <summary>
        /// Names of the column layouts a setting can choose.
        /// </summary>
        public static class ColumnHeaders
        {
            public static readonly string Standard_v1_0 = StringTable.ToOid(199600131);
            public static readonly string Device_Address = StringTable.ToOid(199600132);
            public static readonly string OID_v2 = StringTable.ToOid(199600133);
            public static readonly string Prop_ID_v3 = StringTable.ToOid(199600134);
            public static readonly string BACnet_v2 = StringTable.ToOid(199600135);
            public static readonly string OID_v2_with_Suffix = StringTable.ToOid(199600136);
            public static readonly string OID_with_Two_Suffix = StringTable.ToOid(199600137);
        }
    }
}
