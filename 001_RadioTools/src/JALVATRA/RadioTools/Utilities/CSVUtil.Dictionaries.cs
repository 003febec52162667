/*
 * Reads a CSV file lazily and yields one case-insensitive dictionary per record, keyed by the
 * header line. When ToSingleCSVLine flags a line as continuing, the next line's first cell is
 * joined to the last cell with a line break. This lets one record span several physical lines.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using JALVATRA.RadioTools;

namespace JALVATRA.RadioTools.Utilities
{
    public static partial class CSVUtil
    {
        public static IEnumerable<IDictionary<String, String>> GetManyDictionaries(this String fullyQualifiedPath, Boolean semicolumnDelimited = false)
        {
            IEnumerable<String> records = File.ReadLines(fullyQualifiedPath);
            List<String> header = new List<String>();
            int currentLine = 0;
            bool prevLineIsLongerThanHeader = false;
            List<String> lineParsedResult = new List<String>();

            foreach (String record in records)
            {
                bool lineIsLongerThanHeader;
                String[] columns = record.ToSingleCSVLine(prevLineIsLongerThanHeader, semicolumnDelimited, out lineIsLongerThanHeader);

                if (currentLine++ == 0)
                {
                    // A header must be complete on its first line; a continuing header throws.
                    if (lineIsLongerThanHeader)
                    {
                        throw new Exception("The header is longer than it already should be. Verify the header.");
                    }

                    int emptyColumnIndex = 1;
                    foreach(String key in columns)
                    {
                        // Blank header cells are named [EMPTY_COLUMN_1], [EMPTY_COLUMN_2] and so
                        // on, counting only the blank cells.
                        header.Add(string.IsNullOrWhiteSpace(key) ? String.Format("[EMPTY_COLUMN_{0}]", emptyColumnIndex++) : key);
                    }
                }
                else
                {
                    if (prevLineIsLongerThanHeader)
                    {
                        if (columns.Length > 0)
                        {
                            String newCol = lineParsedResult.Last() + Environment.NewLine + columns.First();
                            lineParsedResult[lineParsedResult.Count - 1] = newCol;
                            lineParsedResult.AddRange(columns.Skip(1));
                        }
                    }
                    else
                    {
                        lineParsedResult.AddRange(columns);
                    }

                    prevLineIsLongerThanHeader = lineIsLongerThanHeader;
                    // A record is yielded only once a line ends it; if the file ends in the middle
                    // of a record, that record is not returned.
                    if (prevLineIsLongerThanHeader) continue;

                    Dictionary<string, string> lineResult = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    // Cells are paired with header names up to the shorter of the two lists: extra
                    // cells are dropped and missing cells are absent keys. Header names that are
                    // equal apart from case make Add throw.
                    for (int i = 0; i < Math.Min(header.Count, lineParsedResult.Count); ++i) lineResult.Add(header[i], lineParsedResult[i]);

                    lineParsedResult.Clear();
                    yield return lineResult;
                }
            }
        }
    }
}
