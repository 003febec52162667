// Stand-in for Telerik UI for WinForms (not served by any registry): its zip types, handed on to
// System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Compression = System.IO.Compression;

namespace Telerik.WinControls.Zip
{
    public enum ZipArchiveMode { Read, Create, Update }

    public sealed class ZipArchive : IDisposable
    {
        private readonly Compression.ZipArchive archive;

        internal ZipArchive(Compression.ZipArchive archive) { this.archive = archive; }

        public IEnumerable<ZipArchiveEntry> Entries => archive.Entries.Select(e => new ZipArchiveEntry(e));

        public void Dispose() => archive.Dispose();
    }

    public sealed class ZipArchiveEntry
    {
        private readonly Compression.ZipArchiveEntry entry;

        internal ZipArchiveEntry(Compression.ZipArchiveEntry entry) { this.entry = entry; }

        public string FullName => entry.FullName;
        public long Length => entry.Length;
        public DateTimeOffset LastWriteTime => entry.LastWriteTime;

        public Stream Open() => entry.Open();
    }
}

namespace Telerik.WinControls.Zip.Extensions
{
    public static class ZipFile
    {
        public static ZipArchive Open(string path, ZipArchiveMode mode, Encoding entryNameEncoding)
        {
            var fileMode = mode == ZipArchiveMode.Read ? FileMode.Open : mode == ZipArchiveMode.Create ? FileMode.CreateNew : FileMode.OpenOrCreate;
            var stream = new FileStream(path, fileMode, mode == ZipArchiveMode.Read ? FileAccess.Read : FileAccess.ReadWrite);
            return new ZipArchive(new Compression.ZipArchive(stream, (Compression.ZipArchiveMode)(int)mode, false, entryNameEncoding));
        }
    }
}
