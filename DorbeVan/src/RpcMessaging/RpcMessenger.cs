/*
 * Sends RDEnv commands to a device as HTTP/1.1 POSTs to /rddau on a single shared stream and reads
 * replies whose body is one protobuf envelope sized by Content-Length. Each request writes a
 * header, measured from a separate serialization, then the envelope, and then parses a reply.
 * After StartRealTimeStreaming succeeds, the same reply continues as chunked data that
 * ReceiveRealTimeEnvelope reads one envelope at a time. IsStreaming is shared state: the next
 * response read first drains the remaining chunks. Once credentials are set, a Basic Authorization
 * header is added to every later request.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using ProtoBuf;
using DorbeVan.GeneratedProtoBufCode;

namespace DorbeVan.RpcMessaging
{
	public class RpcMessenger
	{
        private readonly Stream _stream;
        private readonly uint _manufacturerId;
        private readonly uint _deviceId;
        /// <summary>
        /// This callback runs before each request is written, and the three-argument constructor
        /// passes a no-op.
        /// </summary>
        private readonly Action _clearStreamBuffer; 
		private bool _authenticated;
        private string _username;
        private string _password;

        /// <summary>
        /// Set to -1 before each chunk is read and then to the parsed chunk size, so -1 after a
        /// null return means the chunk header did not parse.
        /// </summary>
        public int StreamingContentLength { get; private set; }
        public string ErrorReason { get; set; }
        public bool IsStreaming { get; private set; }
		
		/// <summary>
		/// Forwards to the main constructor with a no-op buffer-clear action and the same device
		/// and manufacturer defaults.
		/// </summary>
		public RpcMessenger(Stream stream,
		                    uint deviceId = 0,
		                    uint manufacturerId = 1106)
            : this(stream, () => {}, deviceId, manufacturerId)
		{}

        public RpcMessenger(Stream stream,
                            Action clearStreamBuffer,
                            uint deviceId = 0,
                            uint manufacturerId = 1106)
        {
            _stream = stream;
            _manufacturerId = manufacturerId;
            _deviceId = deviceId;
            _clearStreamBuffer = clearStreamBuffer;
            ErrorReason = "";
            StreamingContentLength = 0;
        }
 
		/// <summary>
		/// Credentials cannot be removed once set, because nothing resets _authenticated.
		/// </summary>
		public void SetHttpAuthentication(string username, string password)
		{
            _username = username;
            _password = password;
			_authenticated = true;
		}

		public RDEnv SendRpc(RDEnv.RDRPC rpc)
		{
			var envelopeToSend = CreateEnvelope(rpc);
			return SendEnvelope(envelopeToSend);
		}
		
		/// <summary>
		/// The payload is encoded with protobuf-net. If it encodes to zero bytes it becomes null,
		/// and the envelope then carries no tag 15.
		/// </summary>
		public RDEnv SendRpc<T>(RDEnv.RDRPC rpc, T nativePayload)
		{
			var envelopeToSend = CreateEnvelope(rpc, nativePayload);
            return SendEnvelope(envelopeToSend);
		}

        /// <summary>
        /// Any failure returns default(T) instead of throwing. A null payload also lands here,
        /// because the MemoryStream constructor rejects null. For a class type the result is null,
        /// so callers cannot tell a failure from an absent payload.
        /// </summary>
        public static T DecodeEnvelopePayload<T>(byte[] payload)
        {
            try
            {
                using (var stream = new MemoryStream(payload))
                {
                    return Serializer.Deserialize<T>(stream);
                }
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Reads one HTTP chunk: a hex size line, that many bytes, then CRLF. For example, header
        /// "1A" gives 26 bytes and one decoded envelope. The terminal chunk "0" returns null with
        /// the length at 0. A header with any non-hex character, or any exception, returns null.
        /// </summary>
        public RDEnv ReceiveRealTimeEnvelope()
        {
            try
            {
                StreamingContentLength = -1;
                var chunkHeader = _stream.ReadLine();
                if (!Regex.IsMatch(chunkHeader, @"^[0-9A-Fa-f]+$")) return null;
                StreamingContentLength = Convert.ToInt32(chunkHeader, 16); 
                var messageBytes = _stream.ReadAllBytes(StreamingContentLength);
                // Consumes the CRLF after the chunk data so the next call starts at the next size
                // line.
                _stream.ReadLine(); // Empty line on the end
                return StreamingContentLength > 0
                           ? Serializer.Deserialize<RDEnv>(new MemoryStream(messageBytes))
                           : null;
            }
            catch
            {
                return null;
            }
        }

	    /// <summary>
	    /// Sends STARTSTREAM but reads only the HTTP headers. Success requires both status 200 and
	    /// chunked encoding. The body is left on the stream for ReceiveRealTimeEnvelope, and
	    /// IsStreaming makes the next response read drain it.
	    /// </summary>
	    public bool StartRealTimeStreaming()
	    {
            try
            {
                _clearStreamBuffer();
                SendRpcRequest(CreateEnvelope(RDEnv.RDRPC.STARTSTREAM));
                var response = new HttpResponse(_stream);
                if (response.StatusCode == 200 && response.TransferEncoding == "chunked")
                {
                    IsStreaming = true;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
	    }

        /// <summary>
        /// Goes through SendRpc, so any chunks still pending are drained before the reply is read.
        /// Only an ACK counts as success.
        /// </summary>
        public bool StopRealTimeStreaming()
        {
            var rtResponse = SendRpc(RDEnv.RDRPC.STOPSTREAM);
            return (rtResponse != null && rtResponse.rpc == RDEnv.RDRPC.ACK);
        }

	    /// <summary>
	    /// Any exception while writing or reading is printed and turned into null, the same result
	    /// as a non-200 status.
	    /// </summary>
	    private RDEnv SendEnvelope(RDEnv envelopeToSend)
	    {
            try
            {
                _clearStreamBuffer();
                SendRpcRequest(envelopeToSend);
                var response = ReceiveRpcResponse();
                if (response != null && response.rpc == RDEnv.RDRPC.NAK)
                    Console.WriteLine("{0}: {1}", envelopeToSend.rpc, Encoding.ASCII.GetString(response.payload ?? new byte[0]));
                return response;
            }
            catch (Exception e)
            {
                Console.WriteLine("SendEnvelope - caught: " + e.ToString());
                return null;
            }
	    }
		
		/// <summary>
		/// The version field keeps its default of 12.
		/// </summary>
		private RDEnv CreateEnvelope(RDEnv.RDRPC rpc, byte[] payload = null)
		{
			return new RDEnv { devID = _deviceId,
							   manufID = _manufacturerId,
							   payload = payload,
							   rpc = rpc };
		}
		
		private RDEnv CreateEnvelope<T>(RDEnv.RDRPC rpc, T nativePayload)
		{	
			var payload = CreatePayload(nativePayload);
			return CreateEnvelope(rpc, payload);
		}
		
		/// <summary>
		/// Zero bytes map to null so that the payload field is omitted rather than sent empty.
		/// </summary>
		private static byte[] CreatePayload<T>(T payload)
		{
			var memoryStream = new MemoryStream();
			Serializer.Serialize(memoryStream, payload);
		    return memoryStream.Length > 0 
                ? memoryStream.ToArray() 
                : null;
		}
		
		/// <summary>
		/// The envelope is serialized twice: once to measure it for Content-Length and once
		/// straight onto the stream after the header.
		/// </summary>
		private void SendRpcRequest(RDEnv envelopeToSend)
		{
			var serializedEnvelopeLength = GetSerializedLengthOfEnvelope(envelopeToSend);
			
			WriteHttpRequestHeaderToStream(serializedEnvelopeLength);
            Serializer.Serialize(_stream, envelopeToSend);
		}
		
		private static int GetSerializedLengthOfEnvelope(RDEnv envelope)
		{
			var serializedEnvelope = new MemoryStream();
            Serializer.Serialize(serializedEnvelope, envelope);		
			return serializedEnvelope.ToArray().Length;
		}
		
		/// <summary>
		/// AutoFlush matters because the envelope is then written straight to _stream. Any header
		/// text left in the writer's buffer would land after the body.
		/// </summary>
		private void WriteHttpRequestHeaderToStream(int contentLength)
		{
			var writer = new StreamWriter(_stream)
			{
				AutoFlush = true,
				NewLine = "\r\n"
			};
			writer.WriteLine("POST /rddau HTTP/1.1");
			writer.WriteLine("Content-Type: application/x-protobuf");
			writer.WriteLine("Content-Length: " + contentLength);
            if (_authenticated)
                writer.WriteLine("Authorization: Basic " + Base64Encode(_username, _password));
			writer.WriteLine();		
		}

        /// <summary>
        /// For example, "user" and "pw" become "user:pw", which encodes to "dXNlcjpwdw==".
        /// Characters outside ASCII become '?' before encoding.
        /// </summary>
        private static string Base64Encode(string username, string password)
        {
            var usernameAndPassword = username + ":" + password;
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(usernameAndPassword));
        }

        /// <summary>
        /// Reads the headers, then exactly ContentLength bytes for the envelope. A non-200 status
        /// is logged and the body is not read.
        /// </summary>
        private RDEnv ReceiveRpcResponse()
        {
            if (IsStreaming)
            {
                while (ReceiveRealTimeEnvelope() != null) {}
                IsStreaming = false;
            }
            var httpResponse = new HttpResponse(_stream);
		    if (httpResponse.StatusCode != 200)
		    {
		        Console.WriteLine("HTTP response is {0}", httpResponse.StatusCode);
		    }
            return httpResponse.StatusCode == 200
                       ? Serializer.Deserialize<RDEnv>(new MemoryStream(_stream.ReadAllBytes(httpResponse.ContentLength)))
                       : null;
        }


        /// <summary>
        /// Fetches /version.txt over the same connection without a Content-Type header. Status 200
        /// returns the UTF-8 body and 404 returns an empty string. Any other status or exception
        /// returns null.
        /// </summary>
        public string requestVersionTxt()
        {
            try
            {
                var writer = new StreamWriter(_stream)
                {
                    AutoFlush = true,
                    NewLine = "\r\n"
                };
                writer.WriteLine("GET /version.txt HTTP/1.1");			
                if (_authenticated)
                    writer.WriteLine("Authorization: Basic " + Base64Encode(_username, _password));
                writer.WriteLine();

                // As in ReceiveRpcResponse, chunks still pending from streaming are drained first.
                if (IsStreaming)
                {
                    while (ReceiveRealTimeEnvelope() != null) {}
                    IsStreaming = false;
                }
                var httpResponse = new HttpResponse(_stream);
                if (httpResponse.StatusCode == 200)
                {
                    var bytes = _stream.ReadAllBytes(httpResponse.ContentLength);
                    return Encoding.UTF8.GetString(bytes);
                }
                else if (httpResponse.StatusCode == 404)
                {
                    return "";
                }

            }
            catch{}

            return null;
        }
    }
}
