using System.Collections.Generic;
using System.IO;
using System.Text;

internal static class LineReaderSource
{
	/// <summary>
	/// Lines are read on demand; the file stays open until enumeration ends or is disposed.
	/// </summary>
	public static IEnumerable<string> ReadLines(string path, Encoding enc)
	{
		using (var s = new StreamReader(path, enc)) {
			string line;
			while ((line = s.ReadLine()) != null)
				yield return line;
		}
	}
}
