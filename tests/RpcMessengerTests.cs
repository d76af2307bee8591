using System.IO;
using System.Net.Sockets;
using System.Text;
using DorbeVan.RpcMessaging;
using Xunit;

namespace Tests
{
    public class RpcMessengerTests
    {
        [Fact]
        public void AskingForTheVersionWhileStreamingEndsTheStreamFirst()
        {
            using (var standIn = new StandIn())
            using (var client = new TcpClient("127.0.0.1", 8080))
            {
                // Starting the stream and receiving one envelope show the stream is live before
                // the version is requested.
                var messenger = new RpcMessenger(client.GetStream());
                messenger.SetHttpAuthentication(StandIn.User, StandIn.Password);
                Assert.True(messenger.StartRealTimeStreaming());
                Assert.NotNull(messenger.ReceiveRealTimeEnvelope());

                Assert.Equal(standIn.Logger.Status.fwVerWWW.ToString(), messenger.requestVersionTxt());
            }
        }

        [Fact]
        public void AVersionCutShortIsNoVersion()
        {
            // The request overwrites its own length at the start of the stream; the reply follows.
            var stream = new MemoryStream(Encoding.ASCII.GetBytes("GET /version.txt HTTP/1.1\r\n\r\nHTTP/1.1 200 OK\r\nContent-Length: 8\r\n\r\n612"));
            // Content-Length promises 8 bytes but only 3 follow, so no version is returned.
            Assert.Null(new RpcMessenger(stream).requestVersionTxt());
        }
    }
}
