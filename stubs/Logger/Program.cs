// Stand-in for the data logger, a device these machines lack. A console program that serves the
// logger's side of the protocol on 127.0.0.1: HTTP POST /rddau with one RDEnv each way, GET
// /version.txt and the web tool's pages, Basic authentication with the credentials given here.
//
//   mono LoggerStandIn.exe [--address 127.0.0.1] [--port 8080] [--usb-port N] [--user U] [--password P]
//                          [--serial 1234] [--site "Test site"] [--no-web-tool]
//
// --port is the TCP/IP side (login required). --usb-port is the serial side, reached through
// socat pty,link=/dev/ttyUSB9,raw,echo=0 tcp:127.0.0.1:N; like the logger's USB link it accepts
// requests that carry no login.
using System;
using System.Threading;

namespace LoggerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var options = new LoggerOptions();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": options.Address = args[++i]; break;
                    case "--port": options.Port = int.Parse(args[++i]); break;
                    case "--usb-port": options.UsbPort = int.Parse(args[++i]); break;
                    case "--user": options.User = args[++i]; break;
                    case "--password": options.Password = args[++i]; break;
                    case "--serial": options.SerialNumber = uint.Parse(args[++i]); break;
                    case "--site": options.SiteName = args[++i]; break;
                    case "--no-web-tool": options.WebTool = false; break;
                    default: Console.Error.WriteLine("Unknown option " + args[i]); return;
                }
            }
            var server = new LoggerServer(options);
            server.Start();
            Console.WriteLine("Logger stand-in listening on {0}:{1}{2}", options.Address, server.Port,
                server.UsbPort > 0 ? " (serial side on port " + server.UsbPort + ")" : "");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
