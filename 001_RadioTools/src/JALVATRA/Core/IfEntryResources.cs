namespace JALVATRA.Core
{
    /// <summary>
    /// Columns of the standard interfaces table (IF-MIB ifEntry).
    /// </summary>
    public static class IfEntryResources
    {
        public static class IfEntryModels
        {
            public const string ifDescr = "1.3.6.1.2.1.2.2.1.2";
        }
    }
}
