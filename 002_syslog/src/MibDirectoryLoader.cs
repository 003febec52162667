/*
 * Turns MIB sources into a lazy sequence of MibLoadResult items. LoadFiles chooses how to handle
 * each file by its lower-cased extension: an archive can yield several results from one stream, a
 * module yields one result named after the file, and any other file yields an error result instead
 * of throwing. LoadStreams requires StreamProvider to be set first, then loads each named stream
 * it supplies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lextm.SharpSnmpLib.Mib;

internal sealed partial class MibDirectoryLoader
{
	public IEnumerable<MibLoadResult> LoadFiles(IEnumerable<string> filePaths)
	{
		foreach (string filePath in filePaths)
		{
			string fileName = Path.GetFileName(filePath);
			string extension = Path.GetExtension(filePath).ToLowerInvariant();

			// Archive extensions are checked first, so an extension found in both lists counts as
			// an archive.
			bool isArchive = ArchiveExtensions.Any(e => e == extension);
			bool isModule = !isArchive && ModuleExtensions.Any(e => e == extension);

			if (!isModule && !isArchive)
			{
				yield return new MibLoadResult(Path.GetFileNameWithoutExtension(fileName), new MibException(ResourceStrings.Get(-387457939)));
				continue;
			}

			// The stream stays open while archive results are being enumerated. It is disposed
			// when the consumer moves past this file or stops enumerating.
			using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				if (isModule)
				{
					yield return Load(stream, Path.GetFileNameWithoutExtension(fileName));
				}
				else
				{
					foreach (MibLoadResult result in Load(stream))
					{
						yield return result;
					}
				}
			}
		}
	}

	public IEnumerable<MibLoadResult> LoadStreams(string source)
	{
		if (StreamProvider == null)
		{
			throw new Exception(ResourceStrings.Get(-387457962));
		}

		foreach (Tuple<string, Stream> entry in StreamProvider(source))
		{
			yield return Load(entry.Item2, entry.Item1);
			// Close runs only when the consumer asks for the next item, after it has used the
			// current result.
			entry.Item2.Close();
		}
	}
}
