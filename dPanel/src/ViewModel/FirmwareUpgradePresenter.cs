/*
 * Loads a firmware zip picked through the file provider and keeps it only when it validates. It
 * then exposes the package's name, version and upgradeability as bindable properties, raising
 * change events after each load attempt. UpgradeFirmware does nothing until a valid package is
 * loaded, because CanUpgrade gates it. When a package is loaded, the upgrade runs on a
 * BackgroundWorker that a modal progress dialog starts and cancels, and this method holds the
 * caller until that dialog closes.
 */
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using dUpgrade.ViewModel;
using dPanel.UI;
using DorbeVan.FirmwareUpdate;
using dPanel.ProtoRPC;

namespace dPanel.ViewModel
{
    public class FirmwareUpgradePresenter : PresenterBase
    {
        private readonly LoggerComs _loggerComs;
        private readonly FileNameProvider _fileNameProvider;
        private readonly UserInteraction _userInteraction;
        /// <summary>
        /// LoadFirmwarePackage leaves this null unless the package validated, and the three
        /// properties below then fall back to empty or false.
        /// </summary>
        public FirmwarePackage _firmwarePackage;

        public FirmwareUpgradePresenter(LoggerComs loggerComs, FileNameProvider fileNameProvider, UserInteraction userInteraction)
        {
            _loggerComs = loggerComs;
            _fileNameProvider = fileNameProvider;
            _userInteraction = userInteraction;
        }

        public string FirmwareFileName
        {
            get { return _firmwarePackage != null ? Path.GetFileName(_firmwarePackage.FileName) : string.Empty; }
        }

        public bool CanUpgrade
        {
            get
            {
                return _firmwarePackage != null ? _firmwarePackage.PackageIsValid : false;
            }
        }

        public string FirmwarePackageVersion
        {
            get
            {
                return _firmwarePackage != null ? _firmwarePackage.PackageVersion : string.Empty;
            }
        }

        public void LoadFirmwarePackage()
        {
            string fileName = _fileNameProvider.GetFileToOpen("Firmware Packages|*.zip");
            // A null name returns before the try, so the current package is kept and no change
            // events fire.
            if( fileName == null )
                return;

            try
            {
                // The zip must supply master, slave and web page images; any exception while
                // opening it is caught below.
                _firmwarePackage = new FirmwarePackage(fileName, "master.bin", "slave.bin", "webpages.bin");
                if (_firmwarePackage.PackageIsValid)
                    return;

                _firmwarePackage = null;
                _userInteraction.ReportMessage("Firmware package is invalid");
            }
            catch
            {
                _firmwarePackage = null;
                _userInteraction.ReportMessage("Cannot use selected file");
            }
            finally
            {
                // Raised after success, an invalid package or an exception alike, so bound
                // controls refresh even when the package was cleared.
                FirePropertyChangedEvents("FirmwareFileName", "CanUpgrade", "FirmwarePackageVersion");
            }
        }

        public void UpgradeFirmware(uint masterVersion, bool webOnly = false)
        {
            if( !CanUpgrade )
                return;

            var downloadDialog = new dPanel.UI.DownloadProgressDialog() { Text = "Upgrading firmware" };
            downloadDialog.SetDownloadDescription("Upgrading firmware");

            var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            // The task gets the same worker whose progress and completion events are wired to the
            // dialog below.
            var upgradeTask = new LoggerUpgradeTask(_loggerComs, _firmwarePackage, masterVersion) { BackgroundWorker = backgroundWorker };

            // webOnly selects RunUpgradeWWW instead of the full RunUpgrade; either runs on the
            // worker thread.
            if (webOnly)
                backgroundWorker.DoWork += (s, e) => upgradeTask.RunUpgradeWWW();
            else
                backgroundWorker.DoWork += (s, e) => upgradeTask.RunUpgrade();

            backgroundWorker.ProgressChanged += downloadDialog.UpdateProgress;
            backgroundWorker.RunWorkerCompleted += downloadDialog.RunCompleted;

            // The dialog, not this method, starts and cancels the worker through these delegates.
            downloadDialog.StartEvent = backgroundWorker.RunWorkerAsync;
            downloadDialog.StopEvent = backgroundWorker.CancelAsync;

            // Blocks until the dialog closes, which keeps a second upgrade from starting while one
            // runs. The dialog offers OK only once the worker has completed, so both are released.
            downloadDialog.ShowDialog();
            downloadDialog.Dispose();
            backgroundWorker.Dispose();
        }
    }
}
