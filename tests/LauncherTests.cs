using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorvoVan;
using Xunit;

namespace Tests
{
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can put it back for the tests
        /// that run afterwards.
        /// </summary>
        private readonly string _directory = Environment.CurrentDirectory;

        public LauncherTests()
        {
            // DorvoVan is run from the folder that holds dPanel.exe.
            Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../bin"));
        }

        public void Dispose() => Environment.CurrentDirectory = _directory;

        /// <summary>
        /// Each call builds a fresh form. Opening two in sequence is how the address setting is
        /// shown to persist.
        /// </summary>
        private static Window<EntryForm> Launcher() => new Window<EntryForm>(() => new EntryForm());

        /// <summary>The command line of the dPanel that DorvoVan started here, which is then ended.</summary>
        private static string StartedDPanel()
        {
            // Polls up to 50 times with a 100 ms pause, about five seconds, and returns null if no
            // match appears.
            for (int i = 0; i < 50; i++)
            {
                foreach (var process in Process.GetProcessesByName("mono").Concat(Process.GetProcessesByName("mono-sgen")))
                {
                    // cmdline separates arguments with NUL bytes. Replacing them with spaces gives
                    // a string that can be searched and compared.
                    var commandLine = File.ReadAllText($"/proc/{process.Id}/cmdline").Replace('\0', ' ').Trim();
                    // Text after the first ')' in stat looks like " S 1234 ...". Splitting on
                    // spaces gives "", the state, then the parent pid at index 2.
                    var parent = File.ReadAllText($"/proc/{process.Id}/stat").Split(')')[1].Split(' ')[2];
                    if (commandLine.Contains("dPanel.exe") && parent == Process.GetCurrentProcess().Id.ToString())
                    {
                        // Killed before returning so the panel does not outlive the test. The
                        // returned text starts at dPanel.exe, dropping the interpreter path before
                        // it.
                        process.Kill();
                        return commandLine.Substring(commandLine.IndexOf("dPanel.exe"));
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
            return null;
        }

        [Fact]
        public void ShowsTheVersionAndRemembersTheAddress()
        {
            using (var launcher = Launcher())
            {
                Assert.Equal("OBMELIN dPanel v1-b0", launcher.Form.Text);
                Assert.Equal("Idle.", launcher.Text("progressLabel"));
                launcher.Get<MaskedTextBox>("IPAddressBox").Text = "127.0.0.7";
                // Calling the closing handler directly saves the typed address, and the second
                // launcher must show it.
                launcher.Call("EntryForm_FormClosing", null, null);
            }
            using (var launcher = Launcher())
                Assert.Equal("127.0.0.7", launcher.Text("IPAddressBox"));
        }

        [Fact]
        public void ListsTheSerialPortsAndFollowsDeviceChanges()
        {
            using (var standIn = new StandIn(port: 8090))
            using (var launcher = Launcher())
            {
                var port = standIn.SerialPort();
                launcher.Wait(4500);
                Assert.Contains(launcher.Get<ComboBox>("serialPortList").Items.Cast<object>(), item => item.ToString() == port);
            }
        }

        [Fact]
        public void RefusesABadAddress()
        {
            using (var launcher = Launcher())
            {
                // An address with only three parts must give exactly one message.
                launcher.Get<MaskedTextBox>("IPAddressBox").Text = "10.0.0";
                launcher.Click("IPConnectButton_Click");
                Assert.Equal("IP Address is not valid", launcher.Messages.Single());
            }
        }

        [Fact]
        public void OpensTheWebConfigToolOverTcp()
        {
            using (new StandIn(user: "LOGGER_USER", password: "LOGGER_PASSWORD", address: "127.0.0.2"))
            using (var launcher = Launcher())
            {
                var log = Browser.Start();
                // Set after the browser log has started. The loaded page must begin with the OPEN
                // line for the web tool's index, followed by HTML.
                Environment.SetEnvironmentVariable("BROWSER_LOGIN", "LOGGER_USER:LOGGER_PASSWORD");
                launcher.Get<MaskedTextBox>("IPAddressBox").Text = "127.0.0.2";
                launcher.Click("IPConnectButton_Click");

                Assert.StartsWith("OPEN http://127.0.0.2:8080/index.html\n<html>", Browser.Loaded(log));
                Assert.StartsWith("Launched web browser.", launcher.Text("progressLabel"));
            }
        }

        [Fact]
        public void StartsDPanelOverTcpWithoutTheWebTool()
        {
            // With the web tool off, a connect click starts dPanel instead, with the mode,
            // address, user and password as its arguments.
            using (new StandIn(webTool: false, user: "LOGGER_USER", password: "LOGGER_PASSWORD", address: "127.0.0.2"))
            using (var launcher = Launcher())
            {
                launcher.Get<MaskedTextBox>("IPAddressBox").Text = "127.0.0.2";
                launcher.Click("IPConnectButton_Click");

                Assert.Equal("dPanel.exe ip 127.0.0.2 LOGGER_USER LOGGER_PASSWORD", StartedDPanel());
                Assert.Equal("dPanel Launched.", launcher.Text("progressLabel"));
            }
        }

        private static void SelectPort(Window<EntryForm> launcher, string port)
        {
            // Calling the USB event handler refreshes the list at once. Single fails if the port
            // is missing or listed twice.
            launcher.Call("EntryForm_UsbEvent");
            var list = launcher.Get<ComboBox>("serialPortList");
            list.SelectedItem = list.Items.Cast<object>().Single(item => item.ToString() == port);
        }

        [Fact]
        public void OpensTheWebConfigToolOverUsbThroughTheBridge()
        {
            using (var standIn = new StandIn(port: 8090))
            using (var launcher = Launcher())
            {
                SelectPort(launcher, standIn.SerialPort());
                var log = Browser.Start();
                launcher.Click("connectLocalButton_Click");

                var browser = Browser.Loaded(log);
                var bridge = launcher.Get<System.Threading.Thread>("bridgeThread");
                log = Browser.Start();
                launcher.Click("connectLocalButton_Click");
                var again = Browser.Loaded(log);
                launcher.Call("Terminate");

                Assert.StartsWith("OPEN http://127.0.0.1:8080/index.html\n<html>", browser);
                Assert.Contains("Serial 1234", browser);
                // The running bridge is used again.
                Assert.Contains("Serial 1234", again);
                Assert.Same(bridge, launcher.Get<System.Threading.Thread>("bridgeThread"));
            }
        }

        [Fact]
        public void StartsDPanelOverUsbWithoutTheWebTool()
        {
            using (var standIn = new StandIn(webTool: false, port: 8090))
            using (var launcher = Launcher())
            {
                var port = standIn.SerialPort();
                SelectPort(launcher, port);
                launcher.Click("connectLocalButton_Click");

                Assert.Equal("dPanel.exe serial " + port, StartedDPanel());
                // After handing the port to dPanel, the launcher's own serial port must be closed.
                Assert.False(launcher.Get<System.IO.Ports.SerialPort>("serialPort").IsOpen);
            }
        }
    }
}
