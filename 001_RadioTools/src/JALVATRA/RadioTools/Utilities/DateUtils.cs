using System;
using System.Globalization;

namespace JALVATRA.RadioTools.Utilities
{
    public static class DateUtils
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The local time as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static string GetCurrentTimeString()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC to a UTC date.
        /// </summary>
        public static DateTime UnixDateToDateTime(long unixSeconds)
        {
            return UnixEpoch.AddSeconds(unixSeconds);
        }
    }
}
