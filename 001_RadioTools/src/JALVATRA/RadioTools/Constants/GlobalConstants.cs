namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Model names a serial narrowband radio is given when it does not report its model; read
    /// through StringTable like the texts in Messages (ids of this file's own).
    /// </summary>
    public static class GlobalConstants
    {
        public static readonly string IPEthernettModel = StringTable.ToOid(199609001);
        public static readonly string PDx2400Model = StringTable.ToOid(199609002);
    }
}
