/*
 * Parses the comma-separated fields of NMEA GSA and GGA sentences into the shared gpGsa and gpGga
 * records, counting each fully parsed sentence. The input starts at the first data field, without
 * the sentence identifier. Any parse failure is written to the trace and swallowed. Fields
 * assigned before the failure keep their new values, and Count is not raised.
 */
using JALVATRA.RadioTools.Navigation;
using JALVATRA.RadioTools.Navigation.NMEA;
using System;

namespace JALVATRA.RadioTools.Utilities
{
    internal sealed partial class GpsNmeaProcessor
    {
        public void ProcessGPGSA (string inputLine)
        {
            try
            {
                // Regex.Split keeps empty fields, so positions stay fixed; a line with fewer than
                // 17 fields throws at a later index, which the catch logs.
                string[] data = System.Text.RegularExpressions.Regex.Split (inputLine, @",");
                // Convert.ToChar on a string needs exactly one character, so an empty mode field
                // throws here and nothing else in the record changes.
                gpGsa.Mode = Convert.ToChar (data[0], System.Globalization.CultureInfo.InvariantCulture);
                gpGsa.mFixMode = Convert.ToByte (data[1], System.Globalization.CultureInfo.InvariantCulture);
                // A fresh 12-slot array each time, so satellite ids from the previous sentence
                // never carry over.
                gpGsa.SatsInSolution = new int[12];
                for (int i = 2; i <= 13; i++)
                {
                    int j = -1;
                    // An empty or non-numeric slot fails TryParse and stays 0, and a parsed -1 is
                    // skipped too; fields "04,,17" give slots 4, 0, 17.
                    if (int.TryParse (data[i], out j) && j != -1)
                    {
                        gpGsa.SatsInSolution[i - 2] = j;
                    }
                }

                gpGsa.PDOP = Convert.ToDouble (data[14], System.Globalization.CultureInfo.InvariantCulture);
                gpGsa.HDOP = Convert.ToDouble (data[15], System.Globalization.CultureInfo.InvariantCulture);
                gpGsa.VDOP = Convert.ToDouble (data[16], System.Globalization.CultureInfo.InvariantCulture);
                gpGsa.Count++;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine ("Error on ProcessGPGSA: " + ex.ToString ());
            }
        }

        /// <summary>
        /// Expects fields in GGA order: time, latitude, N/S, longitude, E/W, quality, satellites in
        /// use, HDOP, altitude.
        /// </summary>
        public void ProcessGPGGA (string inputLine)
        {
            try
            {
                string[] data = System.Text.RegularExpressions.Regex.Split (inputLine, ",");
                // The time field must begin with hhmmss; a field shorter than six characters makes
                // Substring throw and ends the parse.
                gpGga.Hour = Convert.ToInt32 (data[0].Substring (0, 2), System.Globalization.CultureInfo.InvariantCulture);
                gpGga.Minute = Convert.ToInt32 (data[0].Substring (2, 2), System.Globalization.CultureInfo.InvariantCulture);
                gpGga.Second = Convert.ToInt32 (data[0].Substring (4, 2), System.Globalization.CultureInfo.InvariantCulture);
                // Dividing ddmm.mmmm by 100 puts whole degrees before the decimal point, so
                // 4916.45 becomes 49.1645 before DecimalDegreesFrom is applied.
                gpGga.Latitude = Convert.ToDouble (data[1], System.Globalization.CultureInfo.InvariantCulture) / 100;
                gpGga.Latitude = GpsNmeaProcessor.DecimalDegreesFrom (gpGga.Latitude);
                // Anything other than exactly "S", an empty field included, is treated as North.
                if (data[2] == "S")
                {
                    gpGga.LatitudeHemisphere = Cardinal.South;
                }
                else
                {
                    gpGga.LatitudeHemisphere = Cardinal.North;
                }

                gpGga.Longitude = Convert.ToDouble (data[3], System.Globalization.CultureInfo.InvariantCulture) / 100;
                gpGga.Longitude = DecimalDegreesFrom (gpGga.Longitude);
                // Only "E" gives East; every other value, an empty field included, gives West.
                if (data[4] == "E")
                {
                    gpGga.LongitudeHemisphere = Cardinal.East;
                }
                else
                {
                    gpGga.LongitudeHemisphere = Cardinal.West;
                }

                gpGga.GPSQuality = (GPSQuality)Convert.ToUInt32 (data[5], System.Globalization.CultureInfo.InvariantCulture);
                gpGga.NumberOfSatellitesInUse = Convert.ToInt32 (data[6], System.Globalization.CultureInfo.InvariantCulture);
                gpGga.HDOP = Convert.ToDouble (data[7], System.Globalization.CultureInfo.InvariantCulture);
                gpGga.Altitude = Convert.ToDouble (data[8], System.Globalization.CultureInfo.InvariantCulture);
                gpGga.Count++;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine ("Error on ProcessGPGGA: " + ex.ToString ());
            }
        }
    }
}
