using System;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using JALVATRA.RadioTools.Navigation.NMEA;

namespace JALVATRA.RadioTools.Navigation
{
	/// <summary>
	/// NMEA 0183 client of a GPS receiver on a serial port (4800 baud, 8N1). A reading thread
	/// takes the port's sentences one line at a time; a sentence whose checksum matches goes to
	/// the <see cref="NmeaParser"/>. Every refresh interval (in seconds) with a new fix, once a
	/// fix's GGA and RMC (same time) are in, the parsed fix, DOP, satellites and date become the
	/// client's data and DataUpdated is raised on the reading thread. Connect throws when the port
	/// cannot be opened.
	/// </summary>
	public class GPSSerialClient : INMEADataClient
	{
		private readonly string portName;
		private readonly NmeaParser parser = new NmeaParser();
		private SerialPort port;
		private Thread reader;
		private volatile bool connected;
		private bool dataInitiated;
		private int publishedFixes;
		private DateTime lastPublish;

		public GPSSerialClient(string portName, int refreshInterval)
		{
			this.portName = portName;
			RefreshInterval = refreshInterval;
			GPGSVData = new GPGSVData();
		}

		/// <summary>Seconds between two updates of the data.</summary>
		protected int RefreshInterval { get; }

		public GPGGAData GPGGAData { get; private set; }

		public GPRMCData GPRMCData { get; private set; }

		public GPGSVData GPGSVData { get; private set; }

		public GPGSAData GPGSAData { get; private set; }

		public DateTime LastDataTime { get; private set; }

		public string LastData { get; private set; }

		public event EventHandler DataUpdated;

		public bool IsConnected()
		{
			return connected;
		}

		public bool DataInitiated()
		{
			return dataInitiated;
		}

		public void Connect()
		{
			OpenSource();
			connected = true;
			dataInitiated = false;
			lastPublish = DateTime.MinValue;
			reader = new Thread(ReadLoop) { IsBackground = true, Name = "NMEA " + portName };
			reader.Start();
		}

		public void Disconnect()
		{
			connected = false;
			CloseSource();
		}

		protected virtual void OpenSource()
		{
			port = new SerialPort(portName, 4800, Parity.None, 8, StopBits.One) { ReadTimeout = 500, NewLine = "\n" };
			port.Open();
		}

		/// <summary>The next line of the source, or null when none came in time.</summary>
		protected virtual string ReadSourceLine()
		{
			try
			{
				return port.ReadLine();
			}
			catch (TimeoutException)
			{
				return null;
			}
		}

		protected virtual void CloseSource()
		{
			port?.Close();
		}

		/// <summary>The number of fixes (GGA sentences) parsed so far.</summary>
		protected int FixCount => parser.Gga.Count;

		private void ReadLoop()
		{
			while (connected)
			{
				string line;
				try
				{
					line = ReadSourceLine();
				}
				catch (Exception ex)
				{
					// Disconnect closes the port under the reading; any other failure (the receiver
					// unplugged) ends the connection.
					if (connected)
						System.Diagnostics.Trace.WriteLine(ex.Message);
					connected = false;
					break;
				}
				if (line != null && HandleLine(line.Trim()))
				{
					LastData = line.Trim();
				}
				// A fix is published once its sentences are in: its GGA and RMC carry the same time,
				// and its GGA parsed whole, so sentences without a position never publish the last one.
				if (FixCount != publishedFixes && parser.Gga.Hour == parser.Rmc.Hour && parser.Gga.Minute == parser.Rmc.Minute && parser.Gga.Second == parser.Rmc.Second
					&& (DateTime.Now - lastPublish).TotalSeconds >= RefreshInterval)
				{
					Publish();
				}
			}
		}

		/// <summary>
		/// Checks "$HEADER,fields*hh" against its checksum (the XOR of the characters between $ and
		/// *) and hands header and fields to the parser.
		/// </summary>
		private bool HandleLine(string line)
		{
			int star = line.LastIndexOf('*');
			if (!line.StartsWith("$") || star < 0 || star + 3 > line.Length)
				return false;
			string content = line.Substring(1, star - 1);
			byte checksum = 0;
			foreach (char c in content)
				checksum ^= (byte)c;
			byte expected;
			if (!byte.TryParse(line.Substring(star + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out expected) || expected != checksum)
				return false;
			int comma = content.IndexOf(',');
			string header = comma < 0 ? content : content.Substring(0, comma);
			string fields = comma < 0 ? string.Empty : content.Substring(comma + 1);
			try
			{
				parser.DispatchSentence(header, Encoding.ASCII.GetBytes(fields));
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		private void Publish()
		{
			publishedFixes = FixCount;
			lastPublish = DateTime.Now;
			GPGGAData = parser.Gga;
			GPGSAData = parser.Gsa;
			GPRMCData = parser.Rmc;
			// The parser only ever adds satellites, so each update takes the satellites of its own
			// sentences and the parser starts a new list.
			if (parser.Gsv.Count > 0)
			{
				GPGSVData = parser.Gsv;
				parser.Gsv = new GPGSVData();
			}
			LastDataTime = lastPublish;
			dataInitiated = true;
			try
			{
				DataUpdated?.Invoke(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				// A failing subscriber (say, a closed window) must not end the reading thread.
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
		}
	}
}
