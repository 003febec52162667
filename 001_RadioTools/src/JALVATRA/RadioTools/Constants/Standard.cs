// Texts read through StringTable with ids of this project's own, as in Messages.cs.
namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Labels of operating modes shared by the serial and I/O mappers (HT503ValueMappers.cs).
    /// </summary>
    public static class Standard
    {
        public static readonly string Automatic = StringTable.ToOid(199600086);
        public static readonly string Off = StringTable.ToOid(199600087);
        public static readonly string On = StringTable.ToOid(199600088);
        public static readonly string One = StringTable.ToOid(199600089);
        public static readonly string Routed = StringTable.ToOid(199600090);
        public static readonly string Transparent = StringTable.ToOid(199600091);
        public static readonly string GatewayMode = StringTable.ToOid(199600092);
        public static readonly string Tunneling = StringTable.ToOid(199600093);
        public static readonly string Modbus_TCP = StringTable.ToOid(199600094);
        public static readonly string Modbus_RTU = StringTable.ToOid(199600095);
        public static readonly string Energenie_Autodetect = StringTable.ToOid(199600096);
        public static readonly string Velleman_Autodetect = StringTable.ToOid(199600097);
    }
}
