/*
 * Drives firmware selection and upgrades with packages built by FirmwareImages. A FilePicker is
 * put into the upgrade presenter by reflection in place of the file dialog. Upgrades run against
 * the StandIn logger, either through the window's buttons or by calling LoggerComs and
 * LoggerUpgradeTask directly. Progress dialogs are answered through OnProgressDialog, which these
 * tests set to press Stop once the logger reports the new build, and then OK. The cancellation
 * tests run RunUpgrade on a pool thread, cancel through its BackgroundWorker, and check that it
 * ends within a bound with Cancelled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dPanel.ProtoRPC;
using dPanel.ViewModel;
using dPanel.ViewModel.QueryResults;
using DorbeVan.FirmwareUpdate;
using DorbeVan.GeneratedProtoBufCode;
using Xunit;

namespace Tests
{
    public class FirmwareUpgradeTests
    {
        private readonly string _directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>The file the user picks in "Select File...": null for Cancel.</summary>
        private class FilePicker : FileNameProvider
        {
            /// <summary>
            /// Open and save both return this value whatever the filter, so one field serves every
            /// prompt.
            /// </summary>
            public string File;
            public string GetFileToOpen(string filter) => File;
            public string GetFileToSave(string defaultExtention, string filter) => File;
        }

        /// <summary>
        /// Replaces the presenter's private file name provider, so later Select File clicks get
        /// whatever the test puts in File.
        /// </summary>
        private static FilePicker PickerOf(Window window)
        {
            var picker = new FilePicker();
            var presenter = window.Get<FirmwareUpgradePresenter>("_firmwareUpgradePresenter");
            typeof(FirmwareUpgradePresenter).GetField("_fileNameProvider", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(presenter, picker);
            return picker;
        }

        /// <summary>
        /// Master and slave images get 3 payload pages and the web image 6; validSlave false breaks
        /// only the slave's CRC.
        /// </summary>
        private string Package(string name, ushort master, ushort slave, ushort www, bool validSlave = true) =>
            FirmwareImages.Package(_directory, name, ("master.bin", FirmwareImages.Image(master)),
                ("slave.bin", FirmwareImages.Image(slave, validCrc: validSlave)), ("webpages.bin", FirmwareImages.Image(www, payloadPages: 6)));

        [Fact]
        public void SelectsAPackageAndReportsFilesItCannotUse()
        {
            using (var window = new Window())
            {
                var picker = PickerOf(window);
                picker.File = Package("good.zip", 620, 615, 105);
                window.Click("FirmwareSelectButton_Click");
                Assert.Equal("good.zip", window.Text("FirmwareFilenameLabel"));
                Assert.Equal("620-615-105 [valid]", window.Text("FirmwareFileLabel"));

                // A null File stands for Cancel and must leave the loaded package as it was.
                picker.File = null;
                window.Click("FirmwareSelectButton_Click");
                Assert.Equal("good.zip", window.Text("FirmwareFilenameLabel"));

                // An invalid package and then a file that is not a zip each give a message, and
                // afterwards no package is loaded.
                picker.File = Package("bad.zip", 620, 615, 105, validSlave: false);
                window.Click("FirmwareSelectButton_Click");
                picker.File = Path.Combine(_directory, "notes.zip");
                File.WriteAllText(picker.File, "not a zip");
                window.Click("FirmwareSelectButton_Click");

                Assert.Equal(new[] { "Firmware package is invalid", "Cannot use selected file" }, window.Messages);
                Assert.Equal("None Loaded", window.Text("FirmwareFilenameLabel"));
            }
        }

        [Fact]
        public void UpgradesTheLoggerToThePackagesBuilds()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                PickerOf(window).File = Package("new.zip", 620, 615, 105);
                window.Click("FirmwareSelectButton_Click");
                Assert.Equal("Upgrade", window.Text("UpgradeButton"));
                // The task waits a minute for the logger to restart; Stop ends that wait.
                window.OnProgressDialog = dialog =>
                {
                    // The dialog is looked at repeatedly. Stop is pressed only once the logger
                    // reports master 620, and OK whenever its button is showing.
                    if (standIn.Logger.Status.fwVerMaster == 620)
                        Window.Press(dialog, "FirmwareDownloadStopButton_Click", "FirmwareDownloadStopButton");
                    Window.Press(dialog, "OkButton_Click", "FirmwareDownloadOkButton");
                };

                window.Click("UpgradeButton_Click");

                var status = standIn.Logger.Status;
                // All three builds on the logger must now match the package.
                Assert.Equal(new uint[] { 620, 615, 105 }, new[] { status.fwVerMaster, status.fwVerSlave, status.fwVerWWW });
            }
        }

        [Fact]
        public void InstallsTheConfigToolOnlyWhenTheLoggerRunsThePackagesBuilds()
        {
            using (var standIn = new StandIn())
            using (var window = Window.Connected())
            {
                // With master and slave matching the logger's 612 and 605, the updateWeb button is
                // enabled; other.zip's master 620 differs and disables it.
                PickerOf(window).File = Package("www.zip", 612, 605, 110);
                window.Click("FirmwareSelectButton_Click");
                Assert.True(window.Get<Button>("updateWeb").Enabled);
                window.OnProgressDialog = dialog =>
                {
                    if (standIn.Logger.Status.fwVerWWW == 110)
                        Window.Press(dialog, "FirmwareDownloadStopButton_Click", "FirmwareDownloadStopButton");
                    Window.Press(dialog, "OkButton_Click", "FirmwareDownloadOkButton");
                };

                window.Click("updateWeb_Click");
                Assert.Equal(110u, standIn.Logger.Status.fwVerWWW);
                Assert.Equal(612u, standIn.Logger.Status.fwVerMaster);

                // With the held master lowered to 590, the handler shows this message instead of
                // uploading.
                window.Get<RDStat>("_realTimeStatus").fwVerMaster = 590;
                window.Click("updateWeb_Click");
                Assert.Equal("Firmware is too old to support web config tool. You must perform a full upgrade.", window.Messages.Single());

                PickerOf(window).File = Package("other.zip", 620, 605, 110);
                window.Click("FirmwareSelectButton_Click");
                Assert.False(window.Get<Button>("updateWeb").Enabled);
            }
        }

        [Fact]
        public void TheLoggerRefusesABlockWithABadCrcAndAnIncompleteImage()
        {
            using (new StandIn())
            {
                // Talks to the logger on port 8080 directly, without the window.
                var comms = new LoggerComs(new TcpPortCommunicationsChannel("127.0.0.1", 8080));
                comms.EnableAuthentication(StandIn.User, StandIn.Password);
                // A 7-page image is uploaded with GetBlocks(1, 4) and then GetBlocks(5, 4). The
                // second upload carries a CRC with its lowest bit flipped, so the logger refuses
                // it, reports the image invalid and will not program it.
                var image = new FirmwareImageInfo(FirmwareImages.Image(620, payloadPages: 7));

                Assert.True(comms.FirmwareUpdater.UploadMasterImageBlock(1, image.GetBlocks(1, 4), image.GetBlocksCrc(1, 4)));
                Assert.False(comms.FirmwareUpdater.UploadMasterImageBlock(5, image.GetBlocks(5, 4), image.GetBlocksCrc(5, 4) ^ 1));
                Assert.Equal("IMAGE_MASTER image header or CRC is invalid", comms.FirmwareUpdater.CheckMasterFirmwareStatus());
                Assert.False(comms.FirmwareUpdater.SendProgramMasterRequest());
            }
        }

        [Fact]
        public void AnUpgradeCancelledBeforeItsSeparateConfigToolPassIsNoSuccess()
        {
            using (var standIn = new StandIn())
            {
                var comms = new LoggerComs(new TcpPortCommunicationsChannel("127.0.0.1", 8080));
                comms.EnableAuthentication(StandIn.User, StandIn.Password);
                // CancelAsync needs WorkerSupportsCancellation, or it throws. RunUpgrade is called
                // on a pool thread rather than through the worker.
                var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                // A master below 600 takes the web pages in a pass of their own once it has restarted.
                var task = new LoggerUpgradeTask(comms, new FirmwarePackage(Package("new.zip", 620, 615, 105)), 590) { BackgroundWorker = worker };

                var run = System.Threading.Tasks.Task.Run(() => task.RunUpgrade());
                // Waits until the logger reports master 620 or the run ends, then cancels while
                // the separate web pass is still to come. The result must be Cancelled.
                while (standIn.Logger.Status.fwVerMaster != 620 && !run.IsCompleted)
                    System.Threading.Thread.Sleep(100);
                worker.CancelAsync();

                Assert.True(run.Wait(10000));
                Assert.Equal(QueryResult.Cancelled, task.Result);
            }
        }

        [Fact]
        public void CancelStopsAnUpgradeThatTheLoggerNoLongerAnswers()
        {
            // Nothing listens on 8099, so the task cannot reach a logger. Cancelling after half a
            // second must still end it within five seconds with Cancelled.
            var comms = new LoggerComs(new TcpPortCommunicationsChannel("127.0.0.1", 8099));
            var package = new FirmwarePackage(Package("new.zip", 620, 615, 105));
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            var task = new LoggerUpgradeTask(comms, package, 612) { BackgroundWorker = worker };

            var run = System.Threading.Tasks.Task.Run(() => task.RunUpgrade());
            System.Threading.Thread.Sleep(500);
            worker.CancelAsync();

            Assert.True(run.Wait(5000));
            Assert.Equal(QueryResult.Cancelled, task.Result);
        }
    }
}
