using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace JALVATRA.RadioTools.Navigation
{
	/// <summary>
	/// Simulated GPS receiver: replays the sentences of an NMEA file as the serial client reads a
	/// port, one fix (GGA) per refresh interval, and starts over at the end of the file.
	/// </summary>
	public sealed class FakeNMEAFileDataClient : GPSSerialClient
	{
		private readonly string fileName;
		private List<string> lines;
		private int index;
		private int fixes;
		private bool wrapped;
		private readonly ManualResetEvent closed = new ManualResetEvent(false);

		public FakeNMEAFileDataClient(string fileName, int refreshInterval) : base(fileName, refreshInterval)
		{
			this.fileName = fileName;
		}

		protected override void OpenSource()
		{
			lines = new List<string>(File.ReadAllLines(fileName));
			index = 0;
			fixes = FixCount;
			wrapped = false;
			closed.Reset();
		}

		protected override string ReadSourceLine()
		{
			// After each fix, and before the file starts over, the replay waits one refresh
			// interval, as a receiver would.
			if (FixCount != fixes || wrapped)
			{
				fixes = FixCount;
				wrapped = false;
				closed.WaitOne(RefreshInterval * 1000);
			}
			if (lines.Count == 0)
			{
				closed.WaitOne(500);
				return null;
			}
			string line = lines[index];
			index = (index + 1) % lines.Count;
			wrapped = index == 0;
			return line;
		}

		protected override void CloseSource()
		{
			closed.Set();
		}
	}
}
