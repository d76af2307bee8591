// Stand-in for the IKVM classes java.util.zip.ZipFile/ZipEntry and java.io.File/InputStream:
// only the members that DorbeVan's FirmwarePackage calls, handing on to System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace java.io
{
    public class File
    {
        public File(string path) { Path = path; }

        public string Path { get; }
    }

    public class InputStream
    {
        private readonly Stream _stream;

        public InputStream(Stream stream) { _stream = stream; }

        /// <summary>Returns the count read, or -1 at the end of the stream.</summary>
        public int read(sbyte[] buffer, int offset, int count)
        {
            int size = _stream.Read((byte[])(object)buffer, offset, count);
            return size == 0 ? -1 : size;
        }
    }
}

namespace java.util.zip
{
    public class ZipEntry
    {
        internal ZipEntry(ZipArchiveEntry entry) { Entry = entry; }

        internal ZipArchiveEntry Entry { get; }
    }

    public class ZipFile
    {
        private readonly ZipArchive _archive;

        /// <summary>Throws InvalidDataException when the file is not a zip.</summary>
        public ZipFile(java.io.File file)
        {
            _archive = OpenArchive(file.Path);
        }

        private static ZipArchive OpenArchive(string path)
        {
            var stream = System.IO.File.OpenRead(path);
            try
            {
                return new ZipArchive(stream, ZipArchiveMode.Read);
            }
            catch
            {
                stream.Dispose();
                throw;
            }
        }

        /// <summary>Returns null when the archive has no entry of that name.</summary>
        public ZipEntry getEntry(string name)
        {
            var entry = _archive.GetEntry(name);
            return entry == null ? null : new ZipEntry(entry);
        }

        public java.io.InputStream getInputStream(ZipEntry entry)
        {
            return new java.io.InputStream(entry.Entry.Open());
        }

        public void close()
        {
            _archive.Dispose();
        }
    }
}
