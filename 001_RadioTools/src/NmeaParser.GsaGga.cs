/*
 * Splits a sentence's fields with a pattern from the string table and converts them with the
 * invariant culture into the shared Gsa and Gga data, raising that data's Count after each full
 * parse. Any failed conversion or missing field is caught and traced, leaving fields set before
 * the failure changed and Count unchanged.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;

/// <summary>Interprets NMEA 0183 sentences received from a Global Positioning System.</summary>
internal sealed partial class NmeaParser
{
	/// <summary>Reads the fields of a DOP and Active Satellites sentence into the GSA data.</summary>
	/// <param name="sentence">The sentence fields to interpret.</param>
	public void ParseGpgsaSentence(string sentence)
	{
		try
		{
			string[] fields = Regex.Split(sentence, StringTable.ToOid(199478386));
			Gsa.Mode = Convert.ToChar(fields[0], CultureInfo.InvariantCulture);
			Gsa.mFixMode = Convert.ToByte(fields[1], CultureInfo.InvariantCulture);
			// A new twelve-slot array is made on each call; fields 2 to 13 fill slots 0 to 11, and
			// an empty or non-numeric field leaves its slot at 0.
			Gsa.SatsInSolution = new int[12];
			for (int index = 2; index <= 13; index++)
			{
				int satellite = -1;
				if (int.TryParse(fields[index], out satellite) && satellite != -1)
				{
					Gsa.SatsInSolution[index - 2] = satellite;
				}
			}
			Gsa.PDOP = Convert.ToDouble(fields[14], CultureInfo.InvariantCulture);
			Gsa.HDOP = Convert.ToDouble(fields[15], CultureInfo.InvariantCulture);
			Gsa.VDOP = Convert.ToDouble(fields[16], CultureInfo.InvariantCulture);
			Gsa.Count++;
		}
		catch (Exception ex)
		{
			Trace.WriteLine(StringTable.ToOid(199333981) + ex.ToString());
		}
	}

	/// <summary>Reads the fields of a Global Positioning System Fix sentence into the GGA data.</summary>
	/// <param name="sentence">The sentence fields to interpret.</param>
	public void ParseGpggaSentence(string sentence)
	{
		try
		{
			string[] fields = Regex.Split(sentence, StringTable.ToOid(199478386));
			// The first field is read as hhmmss, so 123519 gives 12, 35 and 19; fewer than six
			// characters throws and is caught.
			Gga.Hour = Convert.ToInt32(fields[0].Substring(0, 2), CultureInfo.InvariantCulture);
			Gga.Minute = Convert.ToInt32(fields[0].Substring(2, 2), CultureInfo.InvariantCulture);
			Gga.Second = Convert.ToInt32(fields[0].Substring(4, 2), CultureInfo.InvariantCulture);
			// The reading is divided by 100 before ConvertToDegrees, so 4807.038 becomes 48.07038.
			Gga.Latitude = ConvertToDegrees(Convert.ToDouble(fields[1], CultureInfo.InvariantCulture) / 100d);
			// Only one hemisphere string gives South; any other value, empty included, gives
			// North, and longitude likewise falls back to West.
			if (fields[2] == StringTable.ToOid(199477300))
			{
				Gga.LatitudeHemisphere = Cardinal.South;
			}
			else
			{
				Gga.LatitudeHemisphere = Cardinal.North;
			}
			Gga.Longitude = ConvertToDegrees(Convert.ToDouble(fields[3], CultureInfo.InvariantCulture) / 100d);
			if (fields[4] == StringTable.ToOid(199478342))
			{
				Gga.LongitudeHemisphere = Cardinal.East;
			}
			else
			{
				Gga.LongitudeHemisphere = Cardinal.West;
			}
			Gga.GPSQuality = (GPSQuality)Convert.ToUInt32(fields[5], CultureInfo.InvariantCulture);
			Gga.NumberOfSatellitesInUse = Convert.ToInt32(fields[6], CultureInfo.InvariantCulture);
			Gga.HDOP = Convert.ToDouble(fields[7], CultureInfo.InvariantCulture);
			Gga.Altitude = Convert.ToDouble(fields[8], CultureInfo.InvariantCulture);
			Gga.Count++;
		}
		catch (Exception ex)
		{
			Trace.WriteLine(StringTable.ToOid(199333955) + ex.ToString());
		}
	}
}
