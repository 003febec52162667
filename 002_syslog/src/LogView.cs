/*
 * Turns the range text box's contents into integer pairs for the log view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;

public sealed partial class LogView : RadForm
{
    /// <summary>
    /// This is a lazy iterator, so parsing and every exception below happen only during
    /// enumeration. Each textual pair becomes a (from, to) tuple, e.g. "10" and "20" give (10, 20).
    /// </summary>
    private IEnumerable<Tuple<int, int>> GetRanges()
    {
        IEnumerable<Tuple<string, string>> parsed = Strings.ParseRanges(rangesTextBox.Text, StringTable.Get(-2109363131), StringTable.Get(-2109361694));
        List<Tuple<string, string>> ranges;
        if (parsed == null)
        {
            ranges = null;
        }
        else
        {
            ranges = parsed.ToList();
        }
        if (ranges == null)
        {
            throw new Exception(StringTable.Get(-2109406458));
        }
        foreach (Tuple<string, string> range in ranges)
        {
            int from;
            // A bound that is not a valid int, such as blank or out of Int32 range, stops
            // enumeration with an exception embedding that text; earlier pairs were already
            // yielded.
            if (!int.TryParse(range.Item1, out from))
            {
                throw new Exception(StringTable.Get(-2109406373) + range.Item1 + StringTable.Get(-2109353488));
            }
            int to;
            if (!int.TryParse(range.Item2, out to))
            {
                throw new Exception(StringTable.Get(-2109406373) + range.Item2 + StringTable.Get(-2109353488));
            }
            yield return new Tuple<int, int>(from, to);
        }
    }
}
