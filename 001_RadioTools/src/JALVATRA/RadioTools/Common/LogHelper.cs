using NLog;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Holds the library's general logger.
    /// </summary>
    public static class LogHelper
    {
        public static readonly Logger Logger = LogManager.GetLogger("JALVATRA.RadioTools");
    }
}
