using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dPanel.ViewModel.Status;
using DorbeVan.Commands;
using DorbeVan.Utilities;
using Xunit;

namespace Tests
{
    public class CommsPageTests
    {
        [Fact]
        public void SetsTheLoggersTimeFromThePickerAndFromThePc()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                var picked = new DateTime(2030, 5, 6, 7, 8, 9);
                window.Get<DateTimePicker>("SetTimeDateTimePicker").Value = picked;
                window.Click("SetTimeButton_Click");
                Assert.InRange(new JavaTime(standIn.Logger.Now).DateTime, picked, picked.AddSeconds(5));

                window.Click("SetTimeComputerButton_Click");
                Assert.InRange(new JavaTime(standIn.Logger.Now).DateTime, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow);
                Assert.Equal(new[] { "Setting Time OK", "Setting Time OK" }, window.Messages);
            }
        }

        [Fact]
        public void NtpSyncAndClearQueueReportTheirResult()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                window.Click("SetTimeSyncButton_Click");
                window.Click("ClearCommsQueueButton_Click");
                Assert.Equal(new[] { "NTP Sync Command OK", "Clear Comms Queue Command OK" }, window.Messages);

                standIn.Dispose();
                window.Click("SetTimeSyncButton_Click");
                Assert.Equal("Could not run command.  Not connected to logger.", window.Messages.Last());
            }
            using (var window = new Window())
            {
                var comms = new dPanel.ProtoRPC.LoggerComs(new dPanel.ProtoRPC.TcpPortCommunicationsChannel("127.0.0.1", 8099));
                new dPanel.ViewModel.CommandsPresenter(comms, window.Form).SendClearCommsQueueRequest();
                Assert.Equal("Could not run command.  Not connected to logger.", window.Messages.Single());
            }
        }

        [Fact]
        public void EraseAndRevertAskFirst()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                var sent = standIn.Logger.Config;
                sent.unitCfg.siteName = "Edited site";
                window.Get<dPanel.ProtoRPC.LoggerComs>("_connection").VelnoriaCommands.SetConfiguration(sent);

                window.YesNo = DialogResult.No;
                window.Click("EraseSdCardButton_Click");
                window.Click("RevertConfigButton_Click");
                Assert.NotEmpty(standIn.Logger.Syslog);
                Assert.Equal("Edited site", standIn.Logger.Config.unitCfg.siteName);

                window.YesNo = DialogResult.Yes;
                window.Click("EraseSdCardButton_Click");
                Assert.EndsWith("Database re-initialised", standIn.Logger.Syslog.Single());
                window.Click("RevertConfigButton_Click");

                Assert.Equal(DefaultConfigurationCreator.CreateDefaultConfig().unitCfg.siteName, standIn.Logger.Config.unitCfg.siteName);
                Assert.Equal(new[] { "Are you sure you want to erase the Logger's database?", "Are you sure you want to revert to default config on the Logger?",
                                     "Are you sure you want to erase the Logger's database?", "Erase SD Card Command OK",
                                     "Are you sure you want to revert to default config on the Logger?", "Revert to Default Configuration Command OK" }, window.Messages);
            }
        }

        [Fact]
        public void ShowsTheStatusAtConnectAndRefreshesIt()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                var grid = window.Get<PropertyGrid>("StatusPropertyGrid");
                var status = (StatusPresenter)grid.SelectedObject;
                Assert.Equal("612", status.MasterFirmwareVersion);
                Assert.Equal("LOGGING", status.SlaveProcessorRunState);
                Assert.Equal("INIT", status.NtpStatus);
                Assert.Equal("ACTIVE", status.CommsServerStatus.ServerStatus);
                Assert.Equal("127.0.0.1", status.CommsServerStatus.LastConnectedIpAddress);

                window.Click("SetTimeSyncButton_Click");
                window.Click("RefreshStatusButton_Click");

                Assert.Equal("SLEEP", ((StatusPresenter)grid.SelectedObject).NtpStatus);
            }
        }

        [Fact]
        public void TheYesNoCancelBoxOffersCancel()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                var box = Application.OpenForms.OfType<dPanel.UI.YesNoCancelMessageBox>().Single();
                var cancel = ((Panel)Window.Field(box, "ButtonPanel")).Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
                if (cancel != null) cancel.PerformClick(); else box.DialogResult = DialogResult.Abort;
            };
            timer.Start();
            Assert.Equal(DialogResult.Cancel, dPanel.UI.YesNoCancelMessageBox.Show("Send the edited config first?"));
        }

        private static string OpenInBrowser(Window window)
        {
            var log = Browser.Start();
            window.Click("WebConfigButton_Click");
            // Over USB the bridge first waits out its serial read timeout (20 s) before it takes the browser's request.
            return Browser.Loaded(log, window.Wait);
        }

        [Fact]
        public void OpensTheWebConfigToolOverTcp()
        {
            using (new StandIn(password: "se@cret/1:2"))
            using (var window = new Window { Password = "se@cret/1:2" })
            {
                window.Get<ToolStripTextBox>("IpAddressTextBox").Text = "127.0.0.1";
                window.Click("ConnectButton_Click");
                var browser = OpenInBrowser(window);

                Assert.StartsWith("OPEN http://user:se%40cret%2F1%3A2@127.0.0.1:8080/\n<html>", browser);
                Assert.Contains("Serial 1234, firmware 612-605-101", browser);
            }
        }

        [Fact]
        public void OpensTheWebConfigToolOverUsbThroughTheBridge()
        {
            using (var standIn = new StandIn())
            using (var window = new Window("serial", standIn.SerialPort()))
            {
                var browser = OpenInBrowser(window);
                window.Click("ConnectButton_Click");

                Assert.StartsWith("OPEN http://127.0.0.1:47890/index.html\n<html>", browser);
                Assert.Contains("Serial 1234", browser);
                Assert.Null(window.Get<Thread>("bridgeThread"));
            }
        }

        [Fact]
        public void SaysWhyThereIsNoWebConfigTool()
        {
            using (new StandIn(webTool: false))
            using (var window = Window.Connected())
            {
                window.Click("WebConfigButton_Click");
                Assert.Equal("The logger's firmware is incomplete: it has no web config tool. Please upgrade its firmware.", window.Messages.Single());
            }
        }
    }
}
