/*
 * HttpResponse parses an HTTP response header block from a stream, reading lines until ReadLine
 * gives null or an empty line, and keeps the status code, Content-Length and Transfer-Encoding;
 * the body stays unread in the stream.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace DorbeVan.RpcMessaging
{
    public class HttpResponse
    {
        public int StatusCode { get; private set; }
        public int ContentLength { get; private set; }
        public string TransferEncoding { get; private set; }
        public HttpResponse(Stream stream)
        {
            // For example, "HTTP/1.1 404 Not Found" yields StatusCode 404.
            var statusLineRegex = new Regex("^HTTP/\\d.\\d (\\d+)");
            var contentLengthRegex = new Regex("^Content-Length: (\\d+)$");
            var transferEncodingRegex = new Regex("^Transfer-Encoding: (\\w+)$");
            string line;
            // Unmatched header lines are skipped, and headers that never appear leave their
            // property at 0 or null; names must match case and spacing exactly.
            while (!string.IsNullOrEmpty(line = StreamExtensions.ReadLine(stream)))
            {
                Match match;
                if ((match = statusLineRegex.Match(line)).Success)
                    StatusCode = int.Parse(match.Groups[1].Value);
                else if ((match = contentLengthRegex.Match(line)).Success)
                    ContentLength = int.Parse(match.Groups[1].Value);
                else if ((match = transferEncodingRegex.Match(line)).Success)
                    TransferEncoding = match.Groups[1].Value;
            }
        }
    }
}
