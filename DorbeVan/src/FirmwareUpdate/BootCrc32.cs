using System;
using System.Security.Cryptography;

namespace DorbeVan.FirmwareUpdate
{
  /// <summary>
  ///  Implements a 32-bit CRC hash algorithm.
  /// </summary>
  /// <remarks>
  ///  Crc32 should only be used for backward compatibility with older file formats
  ///  and algorithms. It is not secure enough for new applications.
  /// </remarks>
  public class BootCrc32 : HashAlgorithm {
    /// <summary>
    /// The table is static and shared by every instance, and each constructor rebuilds it from its
    /// own polynomial.
    /// </summary>
    private readonly uint _checksumSeed;
    private readonly uint _crcPolynomial;
    private static readonly uint[] CrcTable = new uint[256];
    private uint _crcValue;

    /// <summary>
    ///  Creates an implementation of HashAlgorithm defaulting to use the typical CCITT polynomial
    /// </summary>
    BootCrc32(uint crcPolynomial = 0x04C11DB7, uint checksumSeed = 0xFFFFFFFF) {
      _crcPolynomial = crcPolynomial;
      _checksumSeed  = checksumSeed;

      // The table is rebuilt on every construction, including every call to the static ComputeCrc
      // helpers.
      CalculateCrcTable();

      // Start from the seed so a new instance hashes from the same state as after Initialize.
      _crcValue = _checksumSeed;
    }

    /// <summary>
    /// Compute the CRC32 for the given buffer
    /// </summary>
    /// <param name="buffer">Bytes to compute the CRC for</param>
    /// <param name="crcPolynomial">Polynomial used for the CRC table calculation</param>
    /// <param name="checksumSeed">Seed for the CRC table calculation</param>
    /// <returns>CRC32 value</returns>
    public static uint ComputeCrc(byte[] buffer, uint crcPolynomial = 0x04C11DB7, uint checksumSeed = 0xFFFFFFFF) {
      return new BootCrc32(crcPolynomial, checksumSeed).Compute(buffer);
    }

    /// <summary>
    /// Compute the CRC32 for the given buffer
    /// </summary>
    /// <param name="buffer">Bytes to compute the CRC for</param>
    /// <param name="size">Size of the buffer to start from</param>
    /// <param name="crcPolynomial">Polynomial used for the CRC table calculation</param>
    /// <param name="checksumSeed">Seed for the CRC table calculation</param>
    /// <returns>CRC32 value</returns>
    public static uint ComputeCrc(byte[] buffer, int size, uint crcPolynomial = 0x04C11DB7, uint checksumSeed = 0xFFFFFFFF) {
      return new BootCrc32(crcPolynomial, checksumSeed).Compute(buffer, size);
    }

    /// <summary>
    ///  Resets the CRC32 computation to its initial value.
    /// </summary>
    public override void Initialize() {
      // HashAlgorithm calls this after ComputeHash finishes, so one instance can hash several
      // buffers in turn.
      _crcValue = _checksumSeed;
    }

    /// <summary>
    ///  Returns the size of the computed hash code in bits.
    /// </summary>
    public override int HashSize { get { return 32; } }

    /// <summary>
    ///  Core implementation to HashAlgorithm, do not call directly.
    /// </summary>
    /// <param name="buffer"></param>
    /// <param name="start"></param>
    /// <param name="length"></param>
    protected override void HashCore(byte[] buffer, int start, int length) {
      // This is an MSB-first table CRC. The top byte of the running value XORed with the next
      // input byte picks the table entry, and no final XOR is applied.
      for (uint i = 0; i < length; i++)
        _crcValue = (_crcValue << 8) ^ CrcTable[((_crcValue >> 24) ^ buffer[start + i]) & 0x000000FF];
    }

    /// <summary>
    ///  Returns the CRC32 calculation as an array of bytes
    /// </summary>
    /// <returns>CRC calculation as bytes, in native machine order.</returns>
    protected override byte[] HashFinal() {
      // BitConverter uses the machine's byte order. Compute reads the bytes back with ToUInt32 on
      // the same machine, so the uint comes back unchanged.
      return BitConverter.GetBytes(_crcValue);
    }

    uint Compute(byte[] buffer) {
      return Compute(buffer, buffer.Length);
    }

    uint Compute(byte[] buffer, int size) {
      // Only the first size bytes, counted from offset 0, go into the CRC; the bytes after them
      // are ignored.
      return BitConverter.ToUInt32(ComputeHash(buffer, 0, size), 0);
    }

    void CalculateCrcTable() {
      uint i, j;
      uint crc = 0x00000000;

      for (i = 0; i < 256; i++) {
        // Each entry is the CRC of one byte placed in the top 8 bits and shifted through 8 times.
        // For example, entry 0 stays 0.
        crc = i << 24;

        for (j = 0; j < 8; j++) {
          // When the top bit is set it is shifted out and the polynomial is folded in.
          if ((crc & 0x80000000) != 0)
            crc = (crc << 1) ^ _crcPolynomial;
          else
            crc = (crc << 1);
        }

        CrcTable[i] = crc;
      }
    }

  }
}
