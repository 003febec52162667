/*
 * Converts the sensor-range text box into pairs of integers. A utility splits the text into string
 * pairs, then each bound is parsed as an int and yielded lazily. Because execution is deferred,
 * any parse exception appears during enumeration, not when the method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JALVATRA.RadioTools.Utilities;
using Telerik.WinControls.UI;

public sealed partial class RangeInputForm : RadForm
{
	private IEnumerable<Tuple<int, int>> ParseSensorRanges()
	{
		IEnumerable<Tuple<string, string>> ranges = Strings.ParseRanges(tbxSensorsToUse.Text, ",", ResourceStrings.Get(-387583286));
		// A null result from the splitter means the text could not be split at all.
		List<Tuple<string, string>> parsedSensorRanges = ranges == null ? null : ranges.ToList();
		if (parsedSensorRanges == null)
		{
			throw new Exception("Unable to parse sensor range");
		}

		foreach (Tuple<string, string> range in parsedSensorRanges)
		{
			int rangeMin = 0, rangeMax = 0;
			if (!int.TryParse(range.Item1, out rangeMin))
			{
				throw new Exception(string.Format("Unable to parse: '{0}'", range.Item1));
			}

			if (!int.TryParse(range.Item2, out rangeMax))
			{
				throw new Exception(string.Format("Unable to parse: '{0}'", range.Item2));
			}
			
			// The bounds are yielded exactly as parsed, without checking or ordering min against
			// max.
			yield return new Tuple<int, int>(rangeMin, rangeMax);
		}
	}
}
