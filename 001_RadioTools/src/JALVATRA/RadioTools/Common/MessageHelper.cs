namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Status texts the controllers report; read through StringTable like the texts in
    /// Constants.Messages (ids of this file's own).
    /// </summary>
    public static class MessageHelper
    {
        public static readonly string SuccessfulConnectionTest = StringTable.ToOid(199609101);
    }
}
