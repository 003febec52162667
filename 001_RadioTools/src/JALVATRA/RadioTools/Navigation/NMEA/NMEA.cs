using System;
using System.Collections.Generic;

/// <summary>Contains items specific to an interface to a Global Positioning System.</summary>
namespace JALVATRA.RadioTools.Navigation.NMEA
{
	/// <summary>Enumeration of quality codes for an NMEA 0183 Global Positioning System Fix.</summary>
	public enum GPSQuality : uint
	{
		/// <summary>Fix not available.</summary>
		FixNotAvailable = 0,

		/// <summary>GPS - SPS Mode, fix valid.</summary>
		GPS_SPSMode = 1,

		/// <summary>Differential GPS, SPS Mode, fix valid.</summary>
		Differential_GPS_SPSMode_FixValid = 2,

		/// <summary>GPS - PPS Mode, fix valid.</summary>
		GPS_PPSMode_FixValid = 3,

		/// <summary>No valid fix (the name the replayed tracks use).</summary>
		Invalid = FixNotAvailable
	}

	/// <summary>Structure corresponding to an NMEA 0183 Global Positioning System Fix.</summary>
	public struct GPGGAData
	{
		/// <summary>Gets or sets the hour as reported in the GPS, in hours.</summary>
		public Int32 Hour;

		/// <summary>Gets or sets the minute as reported in the GPS, in minutes.</summary>
		public Int32 Minute;

		/// <summary>Gets or sets the second as reported in the GPS, in seconds.</summary>
		public Int32 Second;

		/// <summary>Gets or sets the current latitude as reported in the GPS, in degrees.</summary>
		public double Latitude;

		/// <summary>Gets or sets the current latitude's hemisphere as reported in the GPS.</summary>
		public Cardinal LatitudeHemisphere;

		/// <summary>Gets or sets the current longitude as reported in the GPS, in degrees.</summary>
		public double Longitude;

		/// <summary>Gets or sets the current longitude's hemisphere as reported in the GPS.</summary>
		public Cardinal LongitudeHemisphere;

		/// <summary>Gets or sets the status, corresponding to GPS Quality, to report whether
		/// or not the GPS data is valid.</summary>
		public GPSQuality GPSQuality;

		/// <summary>Gets or sets the number of satellites currently being used to calculate
		/// the fix.</summary>
		public Int32 NumberOfSatellitesInUse;

		/// <summary>Gets or sets the horizontal dilution of precision as reported in the GPS.</summary>
		public double HDOP; //Horizontal dilution of precision.

		/// <summary>Gets or sets the altitude as reported in the GPS, in meters.</summary>
		public double Altitude; //antenna altitude above mean sea leve, in meters.

		/// <summary>Gets or sets the number of data values read by methods in the
		/// NMEADataClient since the last Connect was initiated.</summary>
		public Int32 Count;
	}

	/// <summary>Structure corresponding to an NMEA 0183 Global Positioning System DOP and Active Satellites.</summary>
	public struct GPGSAData
	{
		/// <summary>
		/// Mode comes from field 0 and must be exactly one character, otherwise Convert.ToChar
		/// throws and the whole sentence is dropped.
		/// </summary>
		public char Mode;
		/// <summary>
		/// Set from field 1 and must fit in a byte.
		/// </summary>
		public byte mFixMode;

		/// <summary>Gets or sets the satellites used to calculate the solution, or
		/// least common denominator of the PDOP, HDOP, and VDOP.</summary>
		public Int32[] SatsInSolution; //List of Satellite used in calculating solution

		/// <summary>Gets or sets the position dilution of precision as reported by the
		/// GPS.</summary>
		public double PDOP; //position dilution of precision

		/// <summary>Gets or sets the horizontal dilution of precision as reported by the
		/// GPS.</summary>
		public double HDOP; //Horizontal dilution of precision

		/// <summary>Gets or sets the vertical dilution of precision as reported by the
		/// GPS.</summary>
		public double VDOP;

		/// <summary>Gets or sets the number of data values read by methods in the
		/// NMEADataClient since the last Connect was initiated.</summary>
		public Int32 Count;
	}

	/// <summary>Structure corresponding to an NMEA 0183 Global Positioning System Recommended Minimum Specific Data.</summary>
	public struct GPRMCData
	{
		/// <summary>Gets or sets the hour, in hours, as reported in the GPS.</summary>
		/// <remarks>According to the specification of the Air America Ti-4100's interface guide,
		/// the time is expressed in Coordinated Universal Time (UTC).</remarks>
		public Int32 Hour; //Hour

		/// <summary>Gets or sets the minute, in minutes, as reported in the GPS.</summary>
		/// <remarks>According to the specification of the Air America Ti-4100's interface guide,
		/// the time is expressed in Coordinated Universal Time (UTC).</remarks>
		public Int32 Minute; //Minute

		/// <summary>Gets or sets the second, in seconds, as reported in the GPS.</summary>
		/// <remarks>According to the specification of the Air America Ti-4100's interface guide,
		/// the time is expressed in Coordinated Universal Time (UTC).</remarks>
		public Int32 Second; //Second

		/// <summary>Gets or sets a character representing the GPSStatus as reported by the GPS.</summary>
		/// <remarks>The 'A' character signifies all readings are valid, while the 'V' character
		/// signifies all readings are invalid.</remarks>
		public char DataValid; //GPS Status, Valid, or Not Valid

		/// <summary>Gets or sets the current latitude as reported in the GPS, in degrees.</summary>
		public double Latitude; //Latitude, in degrees

		/// <summary>Gets or sets the current latitude's hemisphere as reported in the GPS.</summary>
		public Cardinal LatitudeHemisphere; //North or South Latitude

		/// <summary>Gets or sets the current longitude as reported in the GPS, in degrees.</summary>
		public double Longitude; //Longitude, in degrees

		/// <summary>Gets or sets the current longitude's hemisphere as reported in the GPS.</summary>
		public Cardinal LongitudeHemisphere; //East or West Longitude

		/// <summary>Gets or sets the speed over the ground (SOG), in nautical miles per hour.</summary>
		public double GroundSpeed; //Speed Over Ground in Nautical MAs Per Hour

		/// <summary>Gets or sets the day, in days, as reported in the GPS.</summary>
		public Int32 Day; //Day

		/// <summary>Gets or sets the month, in months, as reported in the GPS.</summary>
		public Int32 Month; //Month

		/// <summary>Gets or sets the year, in years, as reported in the GPS.</summary>
		public Int32 Year; //Year

		/// <summary>Gets or sets the number of data values read by methods in the
		/// NMEADataClient since the last Connect was initiated.</summary>
		public Int32 Count;
	}

	/// <summary>One satellite of an NMEA 0183 Satellites in View sentence.</summary>
	public class Satellite
	{
		/// <summary>Gets or sets the satellite PRN number.</summary>
		public Int32 Id { get; set; }

		/// <summary>Gets or sets the elevation, in degrees.</summary>
		public Int32 Elevation { get; set; }

		/// <summary>Gets or sets the azimuth, in degrees from true north.</summary>
		public Int32 Azimuth { get; set; }

		/// <summary>Gets or sets the signal to noise ratio, in dB.</summary>
		public Int32 SignalQuality { get; set; }

		/// <summary>Gets or sets whether the satellite is used in the solution.</summary>
		public Boolean Used { get; set; }
	}

	/// <summary>The satellites in view by id; adding a satellite again replaces the earlier report.</summary>
	public class Satellites : Dictionary<Int32, Satellite>
	{
		public void Add(Satellite satellite)
		{
			this[satellite.Id] = satellite;
		}
	}

	/// <summary>Class corresponding to NMEA 0183 Global Positioning System Satellites in View sentences.</summary>
	public class GPGSVData
	{
		/// <summary>Gets or sets the number of sentences in the current cycle.</summary>
		public UInt32 TotalNumberOfMessages;

		/// <summary>Gets or sets the number of satellites in view.</summary>
		public Int32 SatellitesInView;

		/// <summary>Gets or sets the satellites reported.</summary>
		public Satellites Satellites = new Satellites();

		/// <summary>Gets or sets the number of data values read by methods in the
		/// NMEADataClient since the last Connect was initiated.</summary>
		public Int32 Count;
	}
}
