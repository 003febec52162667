/*
 * Parses comma-separated records into shared state. ParseConfigRecord fills ParserSettings with a
 * device id, a poll delay, twelve slave addresses and three measurements, and ParseGgaSentence
 * fills GgaFix from GPS fix fields. A malformed field is written to the trace and swallowed, so
 * fields set before the failure stay overwritten.
 */
using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;

internal sealed partial class RecordParser
{
	public void ParseConfigRecord(string str)
	{
		try
		{
			string[] values = System.Text.RegularExpressions.Regex.Split(str, ",");

			// Field 0 must be exactly one character and field 1 must fit in a byte (0–255).
			// Otherwise Convert throws and the catch ends parsing.
			ParserSettings.SlaveDeviceID = Convert.ToChar(values[0]);
			ParserSettings.PollDelay = Convert.ToByte(values[1]);

			// A new array is created for each record, so slots that are not filled stay 0 rather
			// than keeping earlier values.
			ParserSettings.strslaveAddresses = new int[12];

			for (int i = 2; i <= 13; i++)
			{
				int slAddr = -1;

				// Fields 2 to 13 go into slots 0 to 11. A non-numeric field or -1 leaves its slot
				// at 0.
				if (int.TryParse(values[i], out slAddr))
					if (slAddr != -1)
						ParserSettings.strslaveAddresses[i - 2] = slAddr;
			}

			ParserSettings.Battery = Convert.ToDouble(values[14]);
			ParserSettings.VOutPowerAmplifier = Convert.ToDouble(values[15]);
			ParserSettings.RSSI = Convert.ToDouble(values[16]);

			// Items is incremented only when every field up to index 16 has converted.
			ParserSettings.Items++;
		}
		catch (Exception ex)
		{
			Trace.WriteLine("Unable to proccess AddRadioInfo" + ex.ToString());
		}

	}

	public void ParseGgaSentence(string str)
	{
		try
		{
			string[] data = Regex.Split(str, ",");
            // Field 0 is hhmmss: for example, "123519" gives 12 h, 35 min and 19 s.
            GgaFix.UTCTimeHours = Convert.ToInt32(data[0].Substring(0, 2));
            GgaFix.UTCTimeMinutes = Convert.ToInt32(data[0].Substring(2, 2));
            GgaFix.UTCTimeSeconds = Convert.ToInt32(data[0].Substring(4, 2));
            
			// Dividing by 100 turns ddmm.mmmm into dd.mmmmmm, so 4807.038 becomes 48.07038 before
			// ConvertToDecDegrees.
			GgaFix.Latitude = ConvertToDecDegrees(Convert.ToDouble(data[1], CultureInfo.InvariantCulture) / 100);
			// Any value other than "S", including an empty field, is taken as North. Likewise,
			// anything other than "E" is taken as West.
			if (data[2] == "S")
				GgaFix.latNorthOrSouth = Hemisphere.South;
			else
				GgaFix.latNorthOrSouth = Hemisphere.North;
				
			GgaFix.Longitude = ConvertToDecDegrees(Convert.ToDouble(data[3], CultureInfo.InvariantCulture) / 100);
			if (data[4] == "E")
				GgaFix.longEastOrWest = Hemisphere.East;
			else
				GgaFix.longEastOrWest = Hemisphere.West;

            GgaFix.gpsQuailityIndicater = (FixQuality)Convert.ToUInt32(data[5]);
            GgaFix.satQtyUsed = Convert.ToInt32(data[6]);
			GgaFix.horDilation = Convert.ToDouble(data[7], CultureInfo.InvariantCulture);
			GgaFix.alt = Convert.ToDouble(data[8], CultureInfo.InvariantCulture);

            // numDataSets counts only sentences in which every field converted.
            GgaFix.numDataSets++;
		}
		catch (Exception ex)
		{
			Trace.WriteLine("Unable to proccess GPS Data " + ex.ToString());
		}

	}
}
