/*
 * Reads a comma-separated recording of GPS readings back into NmeaSample objects, one per data
 * row. The first non-blank line is the header and fixes the column position of every field. Each
 * later line is split on commas, and its fields are parsed with the invariant culture into a
 * sample that is yielded lazily.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using JALVATRA.RadioTools.Devices.v2.Controllers;
using JALVATRA.RadioTools.Navigation;

internal sealed partial class GpsDeviceController : DeviceController<SetupDevice>, INMEADataClient
{
    /// <summary>
    /// This is an iterator, so nothing is read until the caller enumerates. File.ReadLines keeps
    /// the file open until enumeration finishes or the enumerator is disposed, so parse errors also
    /// surface only while enumerating.
    /// </summary>
    internal static IEnumerable<NmeaSample> ReadSentences(string path)
    {
        int timeIndex = -1;
        int modeIndex = -1;
        int gpsTimeIndex = -1;
        int longitudeIndex = -1;
        int latitudeIndex = -1;
        int altitudeIndex = -1;
        int speedIndex = -1;
        int rxPowerIndex = 1;
        // Counts only non-blank lines, because blank ones are skipped before the increment; a file
        // that starts with empty lines still takes its first text line as the header.
        int lineIndex = 0;
        foreach (string line in File.ReadLines(path))
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                continue;
            }
            List<string> fields = line.Split(',').ToList();
            if (lineIndex == 0)
            {
                timeIndex = FindIndexOrThrow(fields, StringTable.Get(-2109217885));
                modeIndex = FindIndexOrThrow(fields, StringTable.Get(-2109415541));
                gpsTimeIndex = FindIndexOrThrow(fields, StringTable.Get(-2109217901));
                longitudeIndex = FindIndexOrThrow(fields, StringTable.Get(-2109450449));
                latitudeIndex = FindIndexOrThrow(fields, StringTable.Get(-2109450472));
                altitudeIndex = FindIndexOrThrow(fields, StringTable.Get(-2109217891));
                speedIndex = FindIndexOrThrow(fields, StringTable.Get(-2109217802));
                rxPowerIndex = FindIndexOrThrow(fields, StringTable.Get(-2109371403));
            }
            else
            {
                // Time and mode are read unconditionally, so an empty or malformed time throws
                // FormatException. The other columns are optional: an empty cell leaves that
                // property unset, e.g. a row with an empty longitude yields a sample without
                // longitude. A row with fewer fields than a header index throws
                // ArgumentOutOfRangeException.
                NmeaSample sample = new NmeaSample();
                sample.SetTime(DateTime.Parse(fields[timeIndex], CultureInfo.InvariantCulture));
                sample.SetMode(fields[modeIndex]);
                if (!string.IsNullOrEmpty(fields[gpsTimeIndex]))
                {
                    sample.SetGpsTime(DateTime.Parse(fields[gpsTimeIndex], CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(fields[longitudeIndex]))
                {
                    sample.SetLongitude(double.Parse(fields[longitudeIndex], CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(fields[latitudeIndex]))
                {
                    sample.SetLatitude(double.Parse(fields[latitudeIndex], CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(fields[altitudeIndex]))
                {
                    sample.SetAltitude(double.Parse(fields[altitudeIndex], CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(fields[speedIndex]))
                {
                    sample.SetSpeed(double.Parse(fields[speedIndex], CultureInfo.InvariantCulture));
                }
                if (!string.IsNullOrEmpty(fields[rxPowerIndex]))
                {
                    sample.SetRxPower(double.Parse(fields[rxPowerIndex], CultureInfo.InvariantCulture));
                }
                yield return sample;
            }
            lineIndex++;
        }
    }
}
