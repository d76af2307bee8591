// Part of the logger stand-in (see Program.cs): the loopback listeners and the HTTP framing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DorbeVan.GeneratedProtoBufCode;
using ProtoBuf;

namespace LoggerStandIn
{
    public class LoggerOptions
    {
        public string Address = "127.0.0.1";
        public int Port = 8080;
        public int UsbPort;
        public string User = "LOGGER_USER";
        public string Password = "LOGGER_PASSWORD";
        public uint SerialNumber = 1234;
        public string SiteName = "Stand-in site";
        public bool WebTool = true;
    }

    public class LoggerServer
    {
        private readonly LoggerOptions _options;
        private readonly List<Connection> _connections = new List<Connection>();
        private TcpListener _listener;
        private TcpListener _usbListener;

        public LoggerServer(LoggerOptions options)
        {
            _options = options;
            Logger = new Logger(options);
        }

        public Logger Logger { get; }
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;
        public int UsbPort => _usbListener == null ? 0 : ((IPEndPoint)_usbListener.LocalEndpoint).Port;

        public void Start()
        {
            Logger.StartLogging();
            _listener = Listen(_options.Port, false);
            if (_options.UsbPort > 0)
                _usbListener = Listen(_options.UsbPort, true);
        }

        public void Stop()
        {
            Logger.StopLogging();
            _listener.Stop();
            _usbListener?.Stop();
            DropConnections(c => true);
        }

        private TcpListener Listen(int port, bool usb)
        {
            var listener = new TcpListener(IPAddress.Parse(_options.Address), port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(() => Accept(listener, usb)) { IsBackground = true, Name = "accept" }.Start();
            return listener;
        }

        private void Accept(TcpListener listener, bool usb)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { return; }
                var connection = new Connection(this, client, usb);
                lock (_connections)
                {
                    _connections.Add(connection);
                    Logger.ClientsChanged(_connections.Count(c => !c.Usb), usb ? null : ((IPEndPoint)client.Client.RemoteEndPoint).Address);
                }
                new Thread(connection.Serve) { IsBackground = true, Name = "connection" }.Start();
            }
        }

        /// <summary>Closes the connections that match, as a reboot or comms restart does.</summary>
        internal void DropConnections(Func<Connection, bool> which)
        {
            Connection[] dropped;
            lock (_connections) dropped = _connections.Where(which).ToArray();
            foreach (var connection in dropped)
                connection.Close();
        }

        internal void Forget(Connection connection)
        {
            lock (_connections)
            {
                _connections.Remove(connection);
                Logger.ClientsChanged(_connections.Count(c => !c.Usb), null);
            }
        }

        internal bool Authorised(string authorization, bool usb)
        {
            if (authorization == null)
                return usb;
            var expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(_options.User + ":" + _options.Password));
            return authorization == expected;
        }

        internal class Connection
        {
            private readonly LoggerServer _server;
            private readonly TcpClient _client;
            private readonly Stream _stream;
            private readonly object _writeLock = new object();

            public Connection(LoggerServer server, TcpClient client, bool usb)
            {
                _server = server;
                _client = client;
                _stream = client.GetStream();
                Usb = usb;
            }

            public bool Usb { get; }

            /// <summary>Set while chunked real-time envelopes are being sent on this connection.</summary>
            public Streamer Streamer { get; private set; }

            public void Close()
            {
                Streamer?.Stop();
                _client.Close();
            }

            public void Serve()
            {
                try
                {
                    while (ServeRequest()) { }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
                {
                }
                finally
                {
                    Streamer?.Stop();
                    _client.Close();
                    _server.Forget(this);
                }
            }

            private bool ServeRequest()
            {
                var requestLine = ReadLine();
                if (requestLine == null)
                    return false;
                if (requestLine == "")
                    return true;
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string line;
                while (!string.IsNullOrEmpty(line = ReadLine()))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                        headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                var body = new byte[headers.TryGetValue("Content-Length", out var length) ? int.Parse(length) : 0];
                for (int read = 0, n; read < body.Length; read += n)
                    if ((n = _stream.Read(body, read, body.Length - read)) == 0)
                        return false;

                if (Streamer != null)
                {
                    // Any request ends the stream: the terminating chunk goes first, then the reply.
                    Streamer.Stop();
                    Streamer = null;
                    WriteChunk(new byte[0]);
                }
                var parts = requestLine.Split(' ');
                headers.TryGetValue("Authorization", out var authorization);
                if (!_server.Authorised(authorization, Usb))
                {
                    Write("401 Unauthorized", "text/plain", new byte[0], "WWW-Authenticate: Basic realm=\"logger\"\r\n");
                    return true;
                }
                if (parts[0] == "POST" && parts.Length > 1 && parts[1] == "/rddau")
                    return ServeEnvelope(Serializer.Deserialize<RDEnv>(new MemoryStream(body)));
                if (parts[0] == "GET" && parts.Length > 1)
                {
                    var page = _server.Logger.Page(parts[1]);
                    if (page == null)
                        Write("404 Not Found", "text/plain", Encoding.ASCII.GetBytes("Not found"));
                    else
                        Write("200 OK", parts[1].EndsWith(".html") || parts[1] == "/" ? "text/html" : "text/plain", Encoding.UTF8.GetBytes(page));
                    return true;
                }
                Write("405 Method Not Allowed", "text/plain", new byte[0]);
                return true;
            }

            private bool ServeEnvelope(RDEnv request)
            {
                if (request.rpc == RDEnv.RDRPC.STARTSTREAM)
                {
                    var header = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/x-protobuf\r\nTransfer-Encoding: chunked\r\n\r\n");
                    lock (_writeLock)
                        _stream.Write(header, 0, header.Length);
                    Streamer = new Streamer(_server.Logger, WriteChunk);
                    Streamer.Start();
                    return true;
                }
                var reply = _server.Logger.Handle(request, out var dropConnections);
                Write("200 OK", "application/x-protobuf", Logger.Encode(reply));
                // A serial line has no connection to drop, so only the TCP/IP side is closed.
                if (dropConnections)
                    _server.DropConnections(c => !c.Usb);
                return true;
            }

            private void Write(string status, string contentType, byte[] body, string extraHeaders = "")
            {
                var header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\n" + extraHeaders +
                                                     "Content-Length: " + body.Length + "\r\n\r\n");
                lock (_writeLock)
                {
                    _stream.Write(header, 0, header.Length);
                    _stream.Write(body, 0, body.Length);
                }
            }

            private void WriteChunk(byte[] chunk)
            {
                var size = Encoding.ASCII.GetBytes(chunk.Length.ToString("X") + "\r\n");
                lock (_writeLock)
                {
                    _stream.Write(size, 0, size.Length);
                    _stream.Write(chunk, 0, chunk.Length);
                    _stream.Write(new byte[] { 13, 10 }, 0, 2);
                }
            }

            /// <summary>Returns null at the end of the stream.</summary>
            private string ReadLine()
            {
                var bytes = new List<byte>();
                int c;
                while ((c = _stream.ReadByte()) != '\n')
                {
                    if (c == -1)
                        return bytes.Count == 0 ? null : Encoding.ASCII.GetString(bytes.ToArray());
                    if (c != '\r')
                        bytes.Add((byte)c);
                }
                return Encoding.ASCII.GetString(bytes.ToArray());
            }
        }
    }
}
