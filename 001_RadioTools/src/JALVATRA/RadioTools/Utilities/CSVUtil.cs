using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace JALVATRA.RadioTools.Utilities
{
    /// <summary>
    /// Provides a set of methods for parsing and handling comma-separated values.
    /// </summary>
    public static partial class CSVUtil
    {
        /// <summary>
        /// The records of a CSV file whose first line holds the column names (see GetCSVContent).
        /// </summary>
        public static IEnumerable<IDictionary<string, string>> LoadAsCSVWithHeaders(string path, char delimiter)
        {
            return GetCSVContent(path, delimiter.ToString());
        }

        /// <summary>
        /// Splits one line into cells. A cell may be quoted; "" inside quotes is one quote, and the
        /// delimiter inside quotes is text. insideQuotes says that the line continues a quoted cell
        /// of the previous line; endsInsideQuotes that a quoted cell runs on to the next line.
        /// </summary>
        private static string[] ParseCSVLine(string line, bool insideQuotes, string delimiter, out bool endsInsideQuotes)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            bool quoted = insideQuotes;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c != '"')
                    {
                        cell.Append(c);
                    }
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                    {
                        cell.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (string.CompareOrdinal(line, i, delimiter, 0, delimiter.Length) == 0)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                    i += delimiter.Length - 1;
                }
                else
                {
                    cell.Append(c);
                }
            }
            cells.Add(cell.ToString());
            endsInsideQuotes = quoted;
            return cells.ToArray();
        }

        private static string[] ToSingleCSVLine(this string line, bool insideQuotes, bool semicolonDelimited, out bool endsInsideQuotes)
        {
            return ParseCSVLine(line, insideQuotes, semicolonDelimited ? ";" : ",", out endsInsideQuotes);
        }

        /// <summary>
        /// Provides a source for reading a CSV string stored in a file at once.
        /// </summary>
        /// <param name="path">File path</param>
        /// <param name="delimiter">Delimiter between fields</param>
        /// <param name="trailing">If true, will add additional empty string at the end if the <paramref name="delimiter"/> is recognized at the end of a line</param>
        /// <returns>List of dictionaries, <see cref="IDictionary{TKey, TValue}"/></returns>
        public static IEnumerable<IDictionary<string, string>> GetCSVContent(string path, string delimiter = ",", bool trailing = true)
        {
            // Lines are read lazily, so the file stays open until the enumeration finishes or is
            // disposed.
            IEnumerable<string> lines = File.ReadLines(path);
            List<string> headers = new List<string>();
            int i = 0;
            bool dontParse = false;
            List<string> merged = new List<string>();

            foreach (string line in lines)
            {
                bool isMarked;
                string[] newSet = ParseCSVLine(line, dontParse, delimiter, out isMarked);
                var c = i++;
                
                // Using first line as the headers.
                if(c == 0)
                {
                    // The header row cannot continue onto another line; an open cell there aborts
                    // the read.
                    if(isMarked)
                    {
                        // Dont parse headers.
                        throw new Exception("Invalid CSV header.");
                    }
                    int vi = 1;
                    foreach(var value in newSet)
                    {
                        // Blank header cells are numbered by their order among blank cells only,
                        // so headers "a", "", "" become a, Column1, Column2.
                        headers.Add(string.IsNullOrWhiteSpace(value) ? string.Format("Column{0}", vi++) : value);
                    }
                    continue;
                }

                // Check if there are new lines in any of the cells.
                if(dontParse && newSet.Length > 0)
                {
                    // A cell left open on the previous line is continued by the first cell of this
                    // line, joined with a CRLF; the remaining cells are appended after it.
                    merged[merged.Count - 1] = merged.Last() + "\r\n" + newSet.First();
                    merged.AddRange(newSet.Skip(1));
                }
                else
                {
                    merged.AddRange(newSet);
                }

                // Rows are emitted only once no cell remains open, so a record spanning three
                // lines yields one dictionary.
                dontParse = isMarked;

                if(isMarked)
                {
                    continue;
                }

                Dictionary<string, string> data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Extra cells beyond the headers are dropped and missing ones are simply absent;
                // Add throws if two headers differ only by case.
                for (var vi = 0; vi < Math.Min(headers.Count, merged.Count); data.Add(headers[vi], merged[vi]), vi++);
                merged.Clear();
                yield return data;
            }
        }
    }
}
