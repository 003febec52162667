using System;
using System.IO;

public static class UniqueFileNamer
{
	/// <summary>
	/// Returns the path unchanged when free; otherwise tries name(1).ext, name(2).ext and so on.
	/// </summary>
	public static string GetUniqueFilePath(string astrFile) {
		if (!File.Exists(astrFile)) {
			return astrFile;
		}
		string strPath = Path.GetDirectoryName(astrFile);
		string strName = Path.GetFileNameWithoutExtension(astrFile);
		string strExt = Path.GetExtension(astrFile);
		// The exception is reached only if every counter is taken.
		for (int i = 1; i < int.MaxValue; i++) {
			string strResult = Path.Combine(strPath, string.Format("{0}({1}){2}", strName, i, strExt));
			if (!File.Exists(strResult)) {
				return strResult;
			}
		}
		throw new Exception("File Name Overflow");
	}
}
