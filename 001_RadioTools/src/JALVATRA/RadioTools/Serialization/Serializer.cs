using System.Collections.Generic;

namespace JALVATRA.RadioTools.Serialization
{
    /// <summary>
    /// Flattens a list of values into one settings value.
    /// </summary>
    public static class Serializer
    {
        public static string SerializeIter(IEnumerable<string> values)
        {
            return values == null ? null : string.Join(",", values);
        }
    }
}
