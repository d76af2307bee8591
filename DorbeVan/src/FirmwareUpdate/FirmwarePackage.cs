using System.IO;
using java.util.zip;
using DorbeVan.GeneratedProtoBufCode;

namespace DorbeVan.FirmwareUpdate
{
    /// <summary>
    /// Reads the zipped bundle once, in the constructor. The properties are fixed afterwards and
    /// never touch the file again.
    /// </summary>
    public class FirmwarePackage
    {

        private readonly string _masterFileName;
        private readonly string _slaveFileName;
        private readonly string _WWWFileName;
        
        /// <summary>
        /// creates a new firmware package instance
        /// </summary>
        /// <param name="filename">The firmware package filename as stored in somewhere on the disk</param>
        /// <param name="masterFileName">master filename inside the package</param>
        /// <param name="slaveFileName">slave filename inside the package</param>
        /// <param name="WWWFileName">WWW filename inside the package</param>
        public FirmwarePackage(string filename, string masterFileName = "master.bin", string slaveFileName = "slave.bin", string WWWFileName = "webpages.bin")
        {
            FileName = filename;
            _masterFileName = masterFileName;
            _slaveFileName = slaveFileName;
            _WWWFileName = WWWFileName;

            //Extract master slave data from file

            var zipFile = new ZipFile(new java.io.File(filename));
            try
            {
                // Master and slave are read outside the inner try block, so an exception while
                // reading them propagates out of the constructor.
                Master = new FirmwareImageInfo(GetByteArrayFromZippedFile(zipFile, _masterFileName));
                Slave = new FirmwareImageInfo(GetByteArrayFromZippedFile(zipFile, _slaveFileName));
                try
                {
                    // The web image is optional. Any exception from reading or parsing it leaves WWW
                    // null instead of failing the package.
                    WWW = new FirmwareImageInfo(GetByteArrayFromZippedFile(zipFile, _WWWFileName));
                }
                catch
                {
                    WWW = null;
                }
            }
            finally
            {
                // Releases the zip file handle, and the entry streams with it, once all entries
                // have been read into memory or reading has failed.
                zipFile.close();
            }
        }

        /// <summary>
        /// The filename as stored somewhere on the disk
        /// </summary>
        public string FileName { get; private set; }
        /// <summary>
        /// Master part of the file
        /// </summary>
        public FirmwareImageInfo Master { get; private set; }
        /// <summary>
        /// Slave part of the file
        /// </summary>
        public FirmwareImageInfo Slave { get; private set; }
        /// <summary>
        /// WWW part of the file. NOTE: can be NULL, as this part is OBSOLETE
        /// </summary>
        public FirmwareImageInfo WWW { get; private set; }
        /// <summary>
        /// checks if this file has all files in the package and they are correct
        /// </summary>
        public bool PackageIsValid { get { return Master.IsValid && Slave.IsValid && (WWW == null || WWW.IsValid); } }
        /// <summary>
        /// Get the package version (set of master, slave and www versions)
        /// </summary>
        public string PackageVersion
        {
            get
            {
                // Example: master 120, slave 45, web 7 gives "120-45-7". Without a web image it
                // gives "120-45 (obsolete)".
                string result = $"{Master.BuildNumber}-{Slave.BuildNumber}";
                if (WWW != null)
                    result += $"-{WWW.BuildNumber}";
                else
                    result += " (obsolete)";
                return result;
            }
        }

        /// <summary>
        /// extracts file from zip file into byte array in memory
        /// NOTE: if file is not found, return value is NULL
        /// </summary>
        private static byte[] GetByteArrayFromZippedFile(ZipFile zipFile, string filename)
        {
            // An entry name that is not in the archive gives null, which is returned as is.
            var entry = zipFile.getEntry(filename);
            if (entry == null)
                return null;
            var from = zipFile.getInputStream(entry);
            var to = new MemoryStream();

            CopyStream(from, to);
            

            return to.ToArray();
        }

        //copy to memory, then get bytes from there
        private static void CopyStream(java.io.InputStream from, Stream to)
        {
            // The Java stream reads into sbyte[]. Each pass handles at most 8192 bytes.
            var buffer = new sbyte[8192];
            int size;
            // read returns -1 at end of stream, so any result of 0 or less ends the loop.
            while ((size = from.read(buffer, 0, buffer.Length)) > 0)
                to.Write(ToByteArray(buffer), 0, size);
        }

        private static byte[] ToByteArray(sbyte[] array)
        {
            // The CLR allows this cast through object without copying. The same buffer is
            // reinterpreted as bytes with identical bits, and only the first size bytes are
            // written.
            return (byte[])(object)array;
        }
    }
}
