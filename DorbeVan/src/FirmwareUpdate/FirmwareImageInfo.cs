/*
 * Wraps a raw firmware image whose last 512-byte page holds a header, and checks that header once
 * at construction. The constructor sets IsValid by matching four cookie words, the
 * start/end/length fields and a CRC over the first length bytes. BuildNumber, CrcSeed and
 * CrcPolynomial read other fields of the same header page. GetBlocks and GetBlocksCrc slice the
 * image into pages, and the CRC helper hashes them with the header's seed and polynomial.
 */
using System;
using System.Linq;

namespace DorbeVan.FirmwareUpdate
{
    public class FirmwareImageInfo
    {
        private const int PageSize = 512;
        /// <summary>
        /// Only the first 48 bytes of the header page are read by the validation.
        /// </summary>
        private const int ImageBlockSize = 48;
        private const uint Cookie1 = 0x9dd67133;
        private const uint Cookie2 = 0xdf8f2219;
        private const uint Cookie3 = 0xaa4b3eed;
        private const uint Cookie4 = 0x65c99001;

		public byte[] FirmwareImage { get; private set; }
        public bool IsValid { get; private set; }

        public ushort BuildNumber
        {
            get
            {
                // Reads bytes 30-31 of the header page, a field that IsImageValid does not check.
                return BitConverter.ToUInt16(FirmwareImage, FirmwareImage.Length - PageSize + 30);
            }
        }

        public FirmwareImageInfo(byte[] firmwareImage)
        {
            FirmwareImage = firmwareImage;
            // The && short-circuits, so IsImageValid never gets a negative offset when the image
            // is shorter than one page.
            IsValid = (FirmwareImage.Length >= PageSize) && IsImageValid(FirmwareImage.Length - PageSize);
        }

        /// <summary>
        /// Integer division drops a trailing partial page, so a 1300-byte image has 2 blocks.
        /// </summary>
        public int BlockCount { get { return FirmwareImage.Length / PageSize; } }

        public byte[] GetBlocks(int startingBlockId, int numberOfBlocks = 1)
        {
            // Block ids start at 1: asking for block 3 with two blocks skips 1024 bytes and
            // returns bytes 1024-2047. A range past the end just returns fewer bytes.
            return FirmwareImage.Skip((startingBlockId - 1) * PageSize).Take(PageSize * numberOfBlocks).ToArray();
        }

        public uint GetBlocksCrc(int startingBlockId, int numberOfBlocks = 1)
        {
            // Hashes exactly the bytes GetBlocks returns, using the CRC parameters read from the
            // last page.
            return BootCrc32.ComputeCrc(GetBlocks(startingBlockId, numberOfBlocks), CrcPolynomial, CrcSeed);
        }

        private uint CrcSeed
        {
            get
            {
                // The CRC seed is stored in bytes 40-44 of the last page in the image
                return BitConverter.ToUInt32(FirmwareImage, FirmwareImage.Length - PageSize + 40);
            }
        }

        private uint CrcPolynomial
        {
            get
            {
                // The CRC polynomial is stored in bytes 44-48 of the last page in the image
                return BitConverter.ToUInt32(FirmwareImage, FirmwareImage.Length - PageSize + 44);
            }
        }

        private bool IsImageValid(int headerOffset)
        {
            // The 48-byte header must fit inside the image. With the header at Length-512, this
            // holds whenever the constructor's length check has passed.
            if (headerOffset > FirmwareImage.Length - ImageBlockSize)
                return false;

            var cookie1 = BitConverter.ToUInt32(FirmwareImage, headerOffset + 0);
            var cookie2 = BitConverter.ToUInt32(FirmwareImage, headerOffset + 4);
            var cookie3 = BitConverter.ToUInt32(FirmwareImage, headerOffset + 8);
            var cookie4 = BitConverter.ToUInt32(FirmwareImage, headerOffset + 12);
            if (cookie1 != Cookie1 || cookie2 != Cookie2 || cookie3 != Cookie3 || cookie4 != Cookie4)
                return false;

            var start = BitConverter.ToUInt32(FirmwareImage, headerOffset + 16);
            var end = BitConverter.ToUInt32(FirmwareImage, headerOffset + 20);
            var length = BitConverter.ToUInt32(FirmwareImage, headerOffset + 24);

            // A length beyond the image cannot be hashed, so such an image is invalid too.
            if (end - start != length || length > FirmwareImage.Length)
                return false;

			var crcValue = BitConverter.ToUInt32(FirmwareImage, headerOffset + 36);
            var crcSeed = BitConverter.ToUInt32(FirmwareImage, headerOffset + 40);
            var crcPolynomial = BitConverter.ToUInt32(FirmwareImage, headerOffset + 44);

            // The CRC covers bytes 0 to length-1 of the whole image, not just the header page. It
            // uses the header's own seed and polynomial and must equal the value stored at offset
            // 36.
            var computedCrcValue = BootCrc32.ComputeCrc(FirmwareImage, (int)length, crcPolynomial, crcSeed);
            return computedCrcValue == crcValue;
        }
    }
}
