using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

namespace DorbeVan.RpcMessaging {
  static class StreamExtensions
  {
    /// <summary>
    ///  Reads a fixed number of bytes from the stream.
    /// </summary>
    /// <param name="stream">Target stream</param>
    /// <param name="numberOfBytes">Number of bytes to retrieve</param>
    /// <returns>Read bytes</returns>
    /// <exception cref="EndOfStreamException">The stream ends before that many bytes.</exception>
    public static byte[] ReadAllBytes(this Stream stream, int numberOfBytes) {
      var buffer = new byte[numberOfBytes];
      for (int index = 0; index < numberOfBytes; index++) {
        int c = stream.ReadByte();
        if (c == -1)
          throw new EndOfStreamException();
        buffer[index] = (byte)c;
      }
      return buffer;
    }

    public static string ReadLine(this Stream stream) {
      var byteArray = new List<byte>();
      int c;
      // A CR is dropped wherever it appears and an LF ends the line. End of stream also ends the
      // last line, so an empty stream gives an empty string, not null.
      while ((c = stream.ReadByte()) != -1) {
        if (c == '\r')
          continue;
        if (c == '\n')
          break;
        byteArray.Add((byte)c);
      }
      // The text is decoded with the machine's default ANSI code page, so non-ASCII bytes can read
      // differently on different machines.
      return Encoding.Default.GetString(byteArray.ToArray());
    }
  }
}
