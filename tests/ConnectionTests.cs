using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dPanel.ProtoRPC;
using DorbeVan.GeneratedProtoBufCode;
using Xunit;

namespace Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Types the address into the toolbar box and runs the connect handler; the login dialog is
        /// answered by the window helper with its User and Password fields.
        /// </summary>
        private static void ConnectOverTcp(Window window, string address = "127.0.0.1")
        {
            window.Get<ToolStripTextBox>("IpAddressTextBox").Text = address;
            window.Click("ConnectButton_Click");
        }

        [Fact]
        public void ConnectsOverTcpAndDownloadsConfigAndStatus()
        {
            using (var standIn = new StandIn())
            using (var window = new Window())
            {
                Assert.Equal(100, window.Get<ToolStripTextBox>("IpAddressTextBox").Width);
                ConnectOverTcp(window);

                Assert.Equal("Connected", window.Text("ConnectionLabel"));
                // The firmware label joins the master, slave and web builds with a validity tag.
                Assert.Equal("612-605-101 [valid]", window.Text("FirmwareActiveLabel"));
                Assert.Contains("Ser 1234 - Device 1106.0 Stand-in site", window.Form.Text);
                Assert.Equal(standIn.Logger.Config.unitCfg.siteName, window.Get<RDCfg>("_realTimeCfg").unitCfg.siteName);
                Assert.Empty(window.Messages);
            }
        }

        [Fact]
        public void RefusesABadAddressAndAWrongLogin()
        {
            using (new StandIn())
            using (var window = new Window())
            {
                // An address with an octet above 255 gives its own message. A wrong password then
                // makes the login fail, so the two messages arrive in that order.
                ConnectOverTcp(window, "300.1.2.3");
                window.Password = "wrong";
                ConnectOverTcp(window);

                Assert.Equal("Invalid IP Address", window.Messages[0]);
                Assert.Equal("Connection failed.\nDid you enter the username and password correctly?", window.Messages[1]);
                Assert.Equal("Disconnected", window.Text("ConnectionLabel"));
                Assert.False(window.Get<LoggerComs>("_connection").IsConnected);
            }
        }

        [Fact]
        public void ReportsThatNoLoggerIsListening()
        {
            // Port 8099 has no listener, so the download returns a failure text and leaves status
            // null.
            var comms = new LoggerComs(new TcpPortCommunicationsChannel("127.0.0.1", 8099));

            Assert.Equal("Unable to connect", comms.ConnectByDownloadCfgAndStatus(out var config, out var status));
            Assert.Null(status);
        }

        [Fact]
        public void ConnectsOverUsbFromTheCommandLineAndDisconnects()
        {
            using (var standIn = new StandIn())
            {
                // SerialPort returns a device path linked to the StandIn's serial side. Passing
                // "serial" and that path on the command line connects while the window is shown,
                // and clicking Connect again disconnects.
                var port = standIn.SerialPort();
                using (var window = new Window("serial", port))
                {
                    Assert.Equal("Connected", window.Text("ConnectionLabel"));
                    Assert.Equal(port, window.Get<ToolStripComboBox>("AddressComboBox").Text);

                    window.Click("ConnectButton_Click");

                    Assert.Equal("Disconnected", window.Text("ConnectionLabel"));
                    Assert.Equal("Connect", window.Text("ConnectButton"));
                }
            }
        }

        [Fact]
        public void ConnectsOverTcpFromTheCommandLine()
        {
            using (new StandIn())
            using (var window = new Window("ip", "127.0.0.1", StandIn.User, StandIn.Password) )
            {
                Assert.Equal("Connected", window.Text("ConnectionLabel"));
            }
        }

        [Fact]
        public void RebootAsksFirstThenDisconnects()
        {
            using (var standIn = new StandIn())
            using (var window = new Window())
            {
                ConnectOverTcp(window);
                // masterStart records the logger's last start. Answering No must leave it
                // unchanged, and after reconnecting, Yes must make it later.
                var started = standIn.Logger.Status.masterStart;
                window.YesNo = DialogResult.No;
                window.Click("RebootButton_Click");
                Assert.Equal(started, standIn.Logger.Status.masterStart);

                ConnectOverTcp(window);
                // The short sleep lets time move on, so a restart gives a masterStart strictly
                // greater than the value read before.
                System.Threading.Thread.Sleep(5);
                window.YesNo = DialogResult.Yes;
                window.Click("RebootButton_Click");

                // Messages[0] is the confirmation prompt from the first, declined reboot.
                Assert.Equal("Are you sure you want to reboot the Logger?", window.Messages[0]);
                Assert.Equal("Reboot Command OK", window.Messages.Last());
                Assert.True(standIn.Logger.Status.masterStart > started);
                Assert.Equal("Disconnected", window.Text("ConnectionLabel"));
            }
        }

        [Fact]
        public void RestartCommsDropsTheTcpSession()
        {
            using (var standIn = new StandIn())
            using (var window = new Window())
            {
                ConnectOverTcp(window);
                // Restarting comms drops the TCP session, so the window shows Disconnected and the
                // logger's syslog records its comms server starting.
                window.Click("RestartCommsButton_Click");

                Assert.Equal("Restart Comms Command OK", window.Messages.Single());
                Assert.Equal("Disconnected", window.Text("ConnectionLabel"));
                Assert.Contains(standIn.Logger.Syslog, line => line.EndsWith("Comms server started"));
            }
        }

        [Fact]
        public void TrafficFlashesTheLedsAndThePortListFollowsDevices()
        {
            using (var standIn = new StandIn())
            using (var window = new Window())
            {
                var tx = window.Get<ToolStripLabel>("TXToolStripLabel");
                // FlashTx turns the TX label red, and it is back to black within 300 ms; Wait
                // pumps events so that change can run.
                window.Call("FlashTx");
                Assert.Equal(Color.Red, tx.ForeColor);
                window.Wait(300);
                Assert.Equal(Color.Black, tx.ForeColor);

                // A new serial device appears, and after 4.5 s of pumped events the window's port
                // list must include it.
                var port = standIn.SerialPort();
                window.Wait(4500);
                Assert.Contains(window.Get<ToolStripComboBox>("AddressComboBox").Items.Cast<object>(), item => item.ToString() == port);
            }
        }
    }
}
