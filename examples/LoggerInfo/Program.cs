// Example: prints a logger's serial number, site name and firmware builds through DorbeVan.
//   mono LoggerInfo.exe <address> <port> <user> <password>
using System;
using System.Net.Sockets;
using DorbeVan.Commands;
using DorbeVan.RpcMessaging;

namespace LoggerInfo
{
    public static class Program
    {
        /// <summary>
        /// Exits with 2 on a wrong argument count, 1 when the logger answers either request with
        /// null, and 0 after printing; a non-numeric port makes int.Parse throw.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: LoggerInfo <address> <port> <user> <password>");
                return 2;
            }
            using (var client = new TcpClient(args[0], int.Parse(args[1])))
            {
                var messenger = new RpcMessenger(client.GetStream());
                messenger.SetHttpAuthentication(args[2], args[3]);
                var commands = new VelnoriaCommands(messenger);

                var config = commands.GetConfiguration();
                // Status is requested only once the configuration has come back, so a null from
                // either call reaches the single refusal message below, and config is known to be
                // non-null after it.
                var status = config == null ? null : commands.GetStatus();
                if (status == null)
                {
                    Console.Error.WriteLine("The logger refused the request (wrong user or password?).");
                    return 1;
                }
                Console.WriteLine("Serial number: {0}", config.unitCfg.serNo);
                Console.WriteLine("Site name:     {0}", config.unitCfg.siteName);
                // The web tool build is printed only when its Specified flag is set; otherwise the
                // line shows none.
                Console.WriteLine("Firmware:      master {0}, slave {1}, web tool {2}", status.fwVerMaster, status.fwVerSlave,
                    status.fwVerWWWSpecified ? status.fwVerWWW.ToString() : "none");
                return 0;
            }
        }
    }
}
