/*
 * Compares a remote version text with the running version, downloads an update package, unpacks it
 * into a folder under the current directory and starts a file from there. CheckForUpdate reads the
 * text through ReadVersionText and takes the first non-blank line as the version and the second as
 * the package address. DownloadPackage streams that address into a temporary file, replaces the
 * update folder and fills it through ExtractArchive. LaunchInstaller starts a file inside that
 * same folder, so it has to run after the download finishes. RemoveOldInstall handles leftovers:
 * it asks the user about one folder or deletes the update folder.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Telerik.WinControls.Zip.Extensions;

internal sealed partial class UpdateManager
{
	private static readonly Logger logger = LogManager.GetLogger(StringTable.bpv(-2109233519));

	public void DownloadPackage(string url, Func<int, bool> progress)
	{
		UpdateManager.logger.Debug(StringTable.bpv(-2109233533), new object[]
		{
			url
		});
		// GetTempFileName creates an empty file, which the FileStream below opens and writes over.
		string tempFile = Path.GetTempFileName();
		UpdateManager.logger.Debug(StringTable.bpv(-2109233436), new object[]
		{
			tempFile
		});
		WebResponse response = this.CreateRequest(url).GetResponse();
		int totalRead = 0;
		using (FileStream fileStream = new FileStream(tempFile, FileMode.OpenOrCreate, FileAccess.Write))
		{
			using (Stream responseStream = response.GetResponseStream())
			{
				byte[] buffer = new byte[32768];
				int read;
				while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					fileStream.Write(buffer, 0, read);
					totalRead += read;
					UpdateManager.logger.Debug(StringTable.bpv(-2109233461), new object[]
					{
						totalRead,
						response.ContentLength
					});
					// The percentage uses decimal division, so 16384 of 65536 bytes gives 25. A
					// true result from the callback stops the download, leaves the temporary file
					// on disk and leaves the update folder untouched.
					bool cancelled = progress != null && progress((int)((decimal)totalRead / (decimal)response.ContentLength * 100m));
					if (cancelled)
					{
						UpdateManager.logger.Debug(StringTable.bpv(-2109233876));
						return;
					}
				}
			}
		}
		// This folder name is the same one LaunchInstaller and RemoveOldInstall build, which keeps
		// extraction, launch and cleanup pointed at one place.
		string targetDirectory = Path.Combine(Environment.CurrentDirectory, StringTable.bpv(-2109233801));
		bool targetExists = Directory.Exists(targetDirectory);
		if (targetExists)
		{
			UpdateManager.logger.Debug(StringTable.bpv(-2109233817), new object[]
			{
				targetDirectory
			});
			// The old folder is removed first because ExtractArchive opens every file with
			// CreateNew, which fails if the file already exists.
			Directory.Delete(targetDirectory, true);
		}
		UpdateManager.logger.Debug(StringTable.bpv(-2109233842), new object[]
		{
			tempFile,
			targetDirectory
		});
		this.ExtractArchive(tempFile, targetDirectory);
		UpdateManager.logger.Debug(StringTable.bpv(-2109233792), new object[]
		{
			tempFile
		});
		// The temporary file is deleted only after extraction succeeds. An exception during
		// extraction leaves it in place.
		File.Delete(tempFile);
		UpdateManager.logger.Debug(StringTable.bpv(-2109386629));
	}

	public void LaunchInstaller()
	{
		try
		{
			new Process
			{
				StartInfo = 
				{
					FileName = Path.Combine(Environment.CurrentDirectory, StringTable.bpv(-2109233801), StringTable.bpv(-2109233685))
				}
			}.Start();
		}
		catch (Exception ex)
		{
			// Any failure to start the process is rethrown as a single exception, with the
			// original kept as its inner exception.
			throw new Exception(StringTable.bpv(-2109233703), ex);
		}
	}

	public void RemoveOldInstall()
	{
		// This folder name differs from the update folder's. If the folder exists, the user is
		// asked a question and Yes exits the application; in that case the update folder is not
		// touched.
		string path = Path.Combine(Environment.CurrentDirectory, StringTable.bpv(-2109234142));
		bool oldInstallExists = Directory.Exists(path);
		if (oldInstallExists)
		{
			bool exitConfirmed = MessageBox.Show(string.Format(StringTable.bpv(-2109234159), path, StringTable.bpv(-2109234142)), StringTable.bpv(-2109233953), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
			if (exitConfirmed)
			{
				Application.Exit();
			}
		}
		else
		{
			path = Path.Combine(Environment.CurrentDirectory, StringTable.bpv(-2109233801));
			bool updateFolderExists = Directory.Exists(path);
			if (updateFolderExists)
			{
				try
				{
					// A failed delete is shown in a message box and not rethrown, so the caller
					// continues.
					Directory.Delete(path, true);
				}
				catch (Exception ex)
				{
					MessageBox.Show(StringTable.bpv(-2109234373) + ex.Message, StringTable.bpv(-2109234307), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}
	}

	public UpdateManager.UpdateInfo CheckForUpdate()
	{
		// The text is split on three separators, blank pieces are dropped and the rest are
		// trimmed. Empty lines therefore cannot shift the version out of position 0 or the address
		// out of position 1.
		List<string> lines = this.ReadVersionText().Split(new string[]
		{
			StringTable.bpv(-2109349959),
			StringTable.bpv(-2109363741),
			StringTable.bpv(-2109348344)
		}, StringSplitOptions.None).Where((string item) => item.Trim().Length > 0).Select((string item) => item.Trim()).ToList<string>();
		bool noLines = lines.Count == 0;
		if (noLines)
		{
			throw new Exception(StringTable.bpv(-2109234342));
		}
		UpdateManager.UpdateInfo info = new UpdateManager.UpdateInfo();
		info.SetVersion(lines[0]);
		bool hasSecondLine = lines.Count > 1;
		if (hasSecondLine)
		{
			// With only one line, the package address stays null.
			info.SetPackageUrl(lines[1]);
		}
		string[] latestParts = info.GetVersion().Split(new char[]
		{
			'.'
		});
		string[] currentParts = AppContext.cra.Split(new char[]
		{
			'.'
		});
		bool currentNotNumeric = false;
		bool isNewer = false;
		bool isOlder = false;
		// Parts are compared left to right, only up to the shorter length, and the first unequal
		// numeric pair decides. For latest 2.1 against current 2.0.5, the code compares 2 with 2
		// and then 1 with 0, so isNewer is set. Extra parts are ignored, so 2.0.1 against 2.0 is
		// not newer. A non-numeric latest part throws. A non-numeric current part sets
		// currentNotNumeric, which stops any later part from deciding.
		for (int i = 0; i < Math.Min(latestParts.Length, currentParts.Length); i++)
		{
			int latestPart;
			bool latestInvalid = !int.TryParse(latestParts[i], out latestPart);
			if (latestInvalid)
			{
				throw new Exception(StringTable.bpv(-2109234266));
			}
			int currentPart;
			bool currentInvalid = !int.TryParse(currentParts[i], out currentPart);
			if (currentInvalid)
			{
				currentNotNumeric = true;
			}
			else
			{
				bool undecided = !currentNotNumeric && !isNewer && !isOlder;
				if (undecided)
				{
					bool greater = latestPart > currentPart;
					if (greater)
					{
						isNewer = true;
					}
					bool smaller = latestPart < currentPart;
					if (smaller)
					{
						isOlder = true;
					}
				}
			}
		}
		// Only isNewer is stored. isOlder just keeps later parts from overriding an earlier
		// "older" result.
		info.SetUpdateAvailable(isNewer);
		bool updateAvailable = info.IsUpdateAvailable();
		if (updateAvailable)
		{
			// The message text depends on whether the update is newer and whether the current
			// version could be fully parsed, which gives one of four formats.
			info.SetMessage(currentNotNumeric ? string.Format(StringTable.bpv(-2109234633), AppContext.cra, info.GetVersion()) : string.Format(StringTable.bpv(-2109234203), new object[]
			{
				info.GetVersion()
			}));
		}
		else
		{
			info.SetMessage(currentNotNumeric ? string.Format(StringTable.bpv(-2109234517), AppContext.cra) : string.Format(StringTable.bpv(-2109234599), AppContext.cra));
		}
		return info;
	}

	private string ReadVersionText()
	{
		string text = string.Empty;
		UpdateManager.logger.Trace(StringTable.bpv(-2109234451), new object[]
		{
			StringTable.bpv(-2109234894)
		});
		using (Stream responseStream = this.CreateRequest(StringTable.bpv(-2109234894)).GetResponse().GetResponseStream())
		{
			text = new StreamReader(responseStream).ReadToEnd();
			UpdateManager.logger.Trace(StringTable.bpv(-2109415565), new object[]
			{
				text
			});
		}
		return text;
	}

	private HttpWebRequest CreateRequest(string url)
	{
		// Each request uses the same method, Accept value, two extra headers and gzip or deflate
		// decompression. KeepAlive is off, so each call opens its own connection.
		HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
		httpWebRequest.Method = StringTable.bpv(-2109404383);
		httpWebRequest.Accept = StringTable.bpv(-2109234944);
		httpWebRequest.Headers.Add(StringTable.bpv(-2109234870), StringTable.bpv(-2109234756));
		httpWebRequest.Headers.Add(StringTable.bpv(-2109234791), StringTable.bpv(-2109234701));
		httpWebRequest.AutomaticDecompression = (DecompressionMethods.GZip | DecompressionMethods.Deflate);
		httpWebRequest.KeepAlive = false;
		return httpWebRequest;
	}

	private void ExtractArchive(string archivePath, string targetDirectory)
	{
		using (Telerik.WinControls.Zip.ZipArchive zipArchive = ZipFile.Open(archivePath, Telerik.WinControls.Zip.ZipArchiveMode.Read, null))
		{
			string fullName = Directory.CreateDirectory(targetDirectory).FullName;
			// The trailing separator stops a sibling such as C:\x\PkgOther from passing the prefix
			// check meant for C:\x\Pkg.
			string rootPrefix = fullName.EndsWith(Path.DirectorySeparatorChar.ToString()) ? fullName : fullName + Path.DirectorySeparatorChar;
			foreach (Telerik.WinControls.Zip.ZipArchiveEntry zipArchiveEntry in zipArchive.Entries)
			{
				// GetFullPath resolves "..", so an entry such as "../a.txt" ends up outside the
				// root. The check below then rejects the whole archive with an exception.
				string fullPath = Path.GetFullPath(Path.Combine(fullName, zipArchiveEntry.FullName));
				bool outsideTarget = !fullPath.StartsWith(rootPrefix, StringComparison.OrdinalIgnoreCase);
				if (outsideTarget)
				{
					throw new IOException(StringTable.bpv(-2109234713));
				}
				// An entry whose name ends in a separator has an empty file name and is treated as
				// a directory. Such an entry that still carries data is rejected.
				bool isFile = Path.GetFileName(fullPath).Length != 0;
				if (isFile)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
					using (FileStream fileStream = File.Open(fullPath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
					{
						using (Stream stream = zipArchiveEntry.Open())
						{
							byte[] buffer = new byte[4096];
							int read;
							while ((read = stream.Read(buffer, 0, buffer.Length)) != 0)
							{
								fileStream.Write(buffer, 0, read);
							}
						}
					}
					// Each extracted file gets the write time stored in the archive, not the time
					// of extraction.
					File.SetLastWriteTime(fullPath, zipArchiveEntry.LastWriteTime.DateTime);
				}
				else
				{
					bool hasContent = zipArchiveEntry.Length != 0L;
					if (hasContent)
					{
						throw new IOException(StringTable.bpv(-2109234741));
					}
					Directory.CreateDirectory(fullPath);
				}
			}
		}
	}

	public sealed partial class UpdateInfo
	{
		public UpdateInfo()
		{
		}

		private string version;

		/// <summary>
		/// This field is set only when the version text has a second line; otherwise it stays null.
		/// </summary>
		private string packageUrl;

		private bool updateAvailable;

		private string message;

		// The latest version, its details, whether it is newer than the running one, and the
		// text for the user.
		public string GetVersion() => version;

		public void SetVersion(string value) => version = value;

		public string GetPackageUrl() => packageUrl;

		public void SetPackageUrl(string value) => packageUrl = value;

		public void SetUpdateAvailable(bool value) => updateAvailable = value;

		public bool IsUpdateAvailable() => updateAvailable;

		public string GetMessage() => message;

		public void SetMessage(string value) => message = value;
	}
}
