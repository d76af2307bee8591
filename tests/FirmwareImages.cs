/*
 * Builds firmware image bytes and zip packages for the firmware tests. Image fills the payload
 * pages with bytes seeded by the build number and writes the trailer page; Package zips named
 * entries into a file.
 */
using System;
using System.IO;
using System.IO.Compression;
using DorbeVan.FirmwareUpdate;

namespace Tests
{
    /// <summary>
    /// Writes firmware images in the layout FirmwareImageInfo reads: payload pages, then a last
    /// 512-byte page holding the markers, start/end/length, build number, CRC, seed and polynomial.
    /// </summary>
    static class FirmwareImages
    {
        /// <summary>
        /// Seeding Random with the build makes equal arguments give equal images, so a test can
        /// compare a package's image with a fresh Image call. With 3 payload pages p is 1536: seven
        /// words go at p and the build at p+30. The CRC, taken over the first 1536 bytes, goes at
        /// p+36, followed by seed and polynomial. validCrc false flips the CRC's lowest bit.
        /// </summary>
        public static byte[] Image(ushort build, int payloadPages = 3, bool validCrc = true)
        {
            var image = new byte[(payloadPages + 1) * 512];
            new Random(build).NextBytes(image);
            int p = payloadPages * 512;
            uint length = (uint)p, seed = 0xFFFFFFFF, polynomial = 0x04C11DB7;
            Put(image, p, 0x9dd67133, 0xdf8f2219, 0xaa4b3eed, 0x65c99001, 0x1000, 0x1000 + length, length);
            BitConverter.GetBytes(build).CopyTo(image, p + 30);
            uint crc = BootCrc32.ComputeCrc(image, (int)length, polynomial, seed);
            Put(image, p + 36, validCrc ? crc : crc ^ 1, seed, polynomial);
            return image;
        }

        /// <summary>
        /// Creates the zip at directory/name, writes each entry's bytes under its entry name, and
        /// returns the full path.
        /// </summary>
        public static string Package(string directory, string name, params (string entry, byte[] data)[] entries)
        {
            var path = Path.Combine(directory, name);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var (entry, data) in entries)
                    using (var stream = zip.CreateEntry(entry).Open())
                        stream.Write(data, 0, data.Length);
            return path;
        }

        /// <summary>
        /// Writes the words back to back, four bytes each in BitConverter's byte order, starting at
        /// offset.
        /// </summary>
        private static void Put(byte[] image, int offset, params uint[] words)
        {
            for (int i = 0; i < words.Length; i++)
                BitConverter.GetBytes(words[i]).CopyTo(image, offset + 4 * i);
        }
    }
}
