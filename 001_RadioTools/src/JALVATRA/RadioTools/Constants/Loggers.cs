namespace JALVATRA.RadioTools.Constants
{
    /// <summary>
    /// Names of the NLog loggers that classes share by name.
    /// </summary>
    public static class Loggers
    {
        public const string BaseSnmp = "BaseSnmp";
    }
}
