using JALVATRA.RadioTools.Navigation.NMEA;
using System;

namespace JALVATRA.RadioTools.Navigation
{
	/// <summary>
	/// Defines the behavior of a client object that reads and interprets NMEA 0183 commands.
	/// </summary>
	public interface INMEADataClient
	{
		/// <summary>
		/// Connect and Disconnect change the state that IsConnected reports, and DataInitiated is a
		/// separate check on whether sentence data has begun to arrive.
		/// </summary>
		bool IsConnected();
		void Connect();
		void Disconnect();
		bool DataInitiated();

		/// <summary>The NMEA 0183 Global Positioning System Fix.</summary>
		GPGGAData GPGGAData { get;  }

		/// <summary>The NMEA 0183 Global Positioning System Recommended Minimum Specific Data.</summary>
		GPRMCData GPRMCData { get;  }

		/// <summary>The NMEA 0183 Global Positioning System Satellites in View.</summary>
		GPGSVData GPGSVData { get;  }

		/// <summary>The NMEA 0183 Global Positioning System DOP and Active Satellites.</summary>
		GPGSAData GPGSAData { get;  }

		/// <summary>
		/// This is the time of the most recent data, and it pairs with LastData, which holds the
		/// raw text of that same read.
		/// </summary>
		DateTime LastDataTime { get; }

		/// <summary>Raw data received from the last successful communications with the port.</summary>
		string LastData { get; }

		/// <summary>
		/// Raised when new data has been read, so handlers reread the data properties rather than
		/// receive the values in the event arguments.
		/// </summary>
		event EventHandler DataUpdated;
	}
}
