using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Lextm.SharpSnmpLib.Mib;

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

	/// <summary>
	/// The text without its HTML tags; null stays null.
	/// </summary>
	public static string Trim_Html(string value)
	{
		return value == null ? null : Regex.Replace(value, "<[^>]*>", string.Empty);
	}

	/// <summary>
	/// The MIB section of a type's details: msg, its header, lists the enumerated values on one
	/// line, detail one a line; both are empty without values. The types give no text here (the
	/// SNMP library's stand-in parses no MIB). trimHtml takes the values' HTML tags out.
	/// </summary>
	public static void GetDefaultDesAndInfo(IList<string> values, ITypeAssignment baseType, ITypeAssignment objectType, out string msg, out string detail, bool trimHtml)
	{
		var texts = (values ?? new List<string>()).Select(v => trimHtml ? Trim_Html(v) : v).ToList();
		msg = string.Join(", ", texts);
		detail = string.Join(Environment.NewLine, texts);
	}

	/// <summary>
	/// The enumerated values as a MIB writes them, name(number), one after another; the header as
	/// it is when there are none.
	/// </summary>
	public static string RGInfoToMD(IEnumerable<KeyValuePair<int, string>> values, string header)
	{
		var list = string.Join(", ", (values ?? Enumerable.Empty<KeyValuePair<int, string>>()).Select(v => v.Value + "(" + v.Key + ")"));
		return list.Length == 0 ? header : list;
	}
}
