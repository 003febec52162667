using System.Linq;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// Builds the keys that rows of the legacy device list use to point at one another.
    /// </summary>
    public static class StringPartitioner
    {
        /// <summary>
        /// The key of a "kind_id" pair as a related row stores it: each part trimmed, empty parts
        /// left out, joined with "_". " PMP _ 12" gives "PMP_12".
        /// </summary>
        public static string GetRadioKindString(string value)
        {
            if (value == null)
            {
                return null;
            }
            return string.Join("_", value.Split('_').Select(p => p.Trim()).Where(p => p.Length > 0));
        }
    }
}
