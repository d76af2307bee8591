using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using LoggerStandIn;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The logger stand-in on 127.0.0.1:8080 (the port dPanel's TCP connect uses), with its serial
    /// side behind a socat pty when a test asks for one.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public const string User = "user", Password = "secret";
        private static int _nextPty;
        private Process _socat;

        public StandIn(bool webTool = true, int port = 8080, string user = User, string password = Password, string address = "127.0.0.1")
        {
            Server = new LoggerServer(new LoggerOptions { Address = address, Port = port, UsbPort = port + 9, User = user, Password = password, WebTool = webTool });
            Server.Start();
        }

        public LoggerServer Server { get; }
        public Logger Logger => Server.Logger;

        /// <summary>Starts a serial side and a socat pty wired to it; returns the port's device name.</summary>
        public string SerialPort()
        {
            var device = "/dev/ttyUSB" + (50 + Interlocked.Increment(ref _nextPty));
            _socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={device},raw,echo=0 tcp:127.0.0.1:{Server.UsbPort}") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(device); i++)
                Thread.Sleep(100);
            return device;
        }

        public void Dispose()
        {
            // Ended with SIGTERM, socat removes its link to the pty.
            if (_socat != null && !_socat.HasExited)
                Process.Start("kill", _socat.Id.ToString()).WaitForExit();
            _socat?.WaitForExit(2000);
            Server.Stop();
        }
    }
}
