using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace JALVATRA.RadioTools.Utilities
{
    public static class Converters
    {
        // "3 days, 04:05:06.78", "1 day 2:03:04", "12:34:56": optional days, then h:mm:ss with an
        // optional fraction.
        private static readonly Regex UptimePattern = new Regex(
            @"^\s*(?:(\d+)\s*d(?:ays?)?\s*,?\s*)?(\d+):(\d{1,2}):(\d{1,2})(?:\.(\d+))?\s*$",
            RegexOptions.IgnoreCase);

        private static readonly Regex VersionPattern = new Regex(@"\d+(?:\.\d+){1,3}");

        /// <summary>
        /// Zero-based index of a spreadsheet column: "A" gives 0, "Z" 25, "AA" 26.
        /// </summary>
        public static int ExcelColumnNameToNumber(string columnName)
        {
            if (string.IsNullOrWhiteSpace(columnName))
            {
                throw new ArgumentException("A column name is needed.", nameof(columnName));
            }

            int number = 0;
            foreach (char c in columnName.Trim().ToUpperInvariant())
            {
                if (c < 'A' || c > 'Z')
                {
                    throw new ArgumentException("Not a column name: " + columnName, nameof(columnName));
                }
                number = number * 26 + (c - 'A' + 1);
            }
            return number - 1;
        }

        /// <summary>
        /// The same index for a column given in A1 notation.
        /// </summary>
        public static int A1NameToNumber(string columnName)
        {
            return ExcelColumnNameToNumber(columnName);
        }

        /// <summary>
        /// Parses an uptime text; TimeSpan.Zero when the text is not one.
        /// </summary>
        public static TimeSpan ParseUptime(string value)
        {
            Match match = value == null ? Match.Empty : UptimePattern.Match(value);
            if (!match.Success)
            {
                return TimeSpan.Zero;
            }

            int days = match.Groups[1].Success ? int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
            int hours = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
            int minutes = int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
            int seconds = int.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture);
            if (minutes > 59 || seconds > 59)
            {
                return TimeSpan.Zero;
            }

            TimeSpan uptime = new TimeSpan(days, hours, minutes, seconds);
            if (match.Groups[5].Success)
            {
                uptime += TimeSpan.FromSeconds(double.Parse("0." + match.Groups[5].Value, CultureInfo.InvariantCulture));
            }
            return uptime;
        }

        /// <summary>
        /// "3 days, 04:05:06", or "04:05:06" under a day; ParseUptime reads it back.
        /// </summary>
        public static string FormatTimeSpan(TimeSpan value)
        {
            string time = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", value.Hours, value.Minutes, value.Seconds);
            if (value.Days == 0)
            {
                return time;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0} {1}, {2}", value.Days, value.Days == 1 ? "day" : "days", time);
        }

        /// <summary>
        /// The first dotted number of two to four parts in the text ("v2.1.3 build 7" gives
        /// 2.1.3), or null.
        /// </summary>
        public static Version ParseVersion(string value)
        {
            Match match = value == null ? Match.Empty : VersionPattern.Match(value);
            Version version;
            return match.Success && Version.TryParse(match.Value, out version) ? version : null;
        }

        public static double MetersToFeets(double meters)
        {
            return meters / 0.3048;
        }

        /// <summary>
        /// Parses a decimal with the invariant culture (or the current one), giving defaultValue
        /// when the text is not a number.
        /// </summary>
        public static decimal ParseDecimalOrDefault(string value, decimal defaultValue, bool useCurrentCulture)
        {
            decimal result;
            var culture = useCurrentCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture;
            return decimal.TryParse(value, NumberStyles.Float, culture, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Reads a boolean from a bool, a number (non-zero is true), or the text "true"/"false" or
        /// a number; false when the value is none of these.
        /// </summary>
        public static bool TryGetBoolean(object value, out bool result)
        {
            result = false;
            if (value == null)
            {
                return false;
            }
            if (value is bool)
            {
                result = (bool)value;
                return true;
            }
            if (value is IConvertible && !(value is string))
            {
                try
                {
                    result = Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
                    return true;
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                    return false;
                }
            }

            string text = value.ToString().Trim();
            if (bool.TryParse(text, out result))
            {
                return true;
            }
            decimal number;
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                result = number != 0;
                return true;
            }
            return false;
        }
    }
}
