using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

using IOPath = System.IO.Path;

namespace JALVATRA.RadioTools.Common
{
    /// <summary>
    /// this class is responsible for reading/writing/creating devices file
    /// </summary>
    public partial class DeviceFile
    {
        /// <summary>
        /// A row matches only when both column 2 and column 7 are among the given pages, compared
        /// without regard to case.
        /// </summary>
        public IEnumerable<string[]> ReadDeviceList(string[] pages)
        {
            var allRows = ReadDeviceList().ToList();

            var results = allRows.Where(row => pages.Contains(row[2], StringComparer.OrdinalIgnoreCase)
                                            && pages.Contains(row[7], StringComparer.OrdinalIgnoreCase)).ToList();

            // results grows while it is being walked, so each related row added here is itself
            // yielded and searched for further related rows.
            for (var i = 0; i < results.Count; i++)
            {
                yield return results[i];

                // A row is added only once, so rows that refer to one another in a cycle do not
                // keep the loop from ending.
                var q1 = allRows.Where(r => string.Equals(r[14],
                                                          StringPartitioner.GetRadioKindString(string.Concat(results[i][2], "_", results[i][3])),
                                                          StringComparison.CurrentCultureIgnoreCase)
                                            && !results.Contains(r)).ToList();
                results.AddRange(q1);
            }
        }
    }
}
