/*
 * Drives a firmware upgrade of a logger over LoggerComs. It is meant to run on a BackgroundWorker
 * thread, reporting progress and status text to it and polling it for cancellation. RunUpgrade
 * uploads the WWW, slave and master images in groups of blocks and checks their integrity on the
 * logger. It then asks the logger to program WWW, slave and master in that order, and waits for
 * the restart. When the master version is below 600, the WWW pages are sent afterwards through
 * RunUpgradeWWW on a reopened channel. Each RPC is retried with a capped exponential backoff, and
 * the outcome is left in Result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using DorbeVan.FirmwareUpdate;
using dPanel.ViewModel.QueryResults;
using System.Threading;

namespace dPanel.ProtoRPC
{
	public class LoggerUpgradeTask
	{
		private const int StartingTimeoutInMs = 1000;
		private const int MaxRetryBackoffInMs = 10000;
		private const int MaximumRPCAttempts = 20;
		private const int ProgramMasterRPCAttempts = 5;

		private readonly LoggerComs _loggerComs;
		private readonly FirmwarePackage _firmwarePackage;
		private readonly uint _masterVersion = 0;
		/// <summary>
		/// Switches ReportProgress to a WWW-only total. Each Run method sets it on entry, so
		/// RunUpgradeWWW called from RunUpgrade changes it for the rest of the task.
		/// </summary>
		public bool onlyUpdateWWW = false;
		/// <summary>
		/// Last percentage sent, reused by ReportStatus so that status messages leave the progress
		/// bar where it was.
		/// </summary>
		private int _mostRecentProgress;

		/// <summary>
		/// None until a Run method sets Success, Failed or Cancelled; failed uploads and
		/// programming requests return without assigning it.
		/// </summary>
		public QueryResult Result { get; private set; }
		public BackgroundWorker BackgroundWorker { private get; set; }

		private bool CancellationPending
		{
			// Without a worker nothing can be cancelled, so the task then runs until it completes
			// or fails.
			get { return BackgroundWorker != null && BackgroundWorker.CancellationPending; }
		}

		public LoggerUpgradeTask(LoggerComs loggerComs, FirmwarePackage firmwarePackage, uint masterVersion)
		{
			_masterVersion = masterVersion;
			_loggerComs = loggerComs;
			_firmwarePackage = firmwarePackage;
			Result = QueryResult.None;
		}

		public void RunUpgradeWWW()
		{
			// WWW is the only image here, so its progress starts at block zero.
			var offset = 0;

			onlyUpdateWWW = true;
			// Upload Web Pages
			if (_firmwarePackage.WWW != null)
			{
				ReportStatus("Uploading WWW pages.");
				if (!UploadImage((id, buffer, crc) => _loggerComs.FirmwareUpdater.UploadWWWImageBlock(id, buffer, crc), _firmwarePackage.WWW, offset))
					return;
				
				if (_firmwarePackage.WWW != null)
				{
					ReportStatus("Firmware OK.  Programming WWW.");
					// After the upload only a reboot request is sent, with up to
					// MaximumRPCAttempts tries; a cancellation here returns with Result set to
					// Cancelled.
					if (CheckAndReportCancellation() || !SendProgramRequest(() => _loggerComs.VelnoriaCommands.SendRebootRequest()))
						return;
					
					_loggerComs.Close();
					ReportStatus("Waiting for logger to restart");
					CancellableSleep(60000);
					ReportStatus("Firmware upgrade completed.");
				}
			}
			else
			{
				ReportStatus("Firmware package is incomplete.");
				Result = QueryResult.Failed;
				return;
			}
			Result = QueryResult.Success;
		}

		public void RunUpgrade()
		{
			// Images go up in the order WWW, slave, master, and offset accumulates their block
			// counts so progress runs on across all three. For example, 100 WWW and 200 slave
			// blocks put the master's first group at offset 300.
			var offset = 0;
			var requiresSeperateWWWUpgrade = false;

			onlyUpdateWWW = false; 
			// Upload Web Pages
			if (_firmwarePackage.WWW != null)
			{
				// Below master version 600 the WWW pages are not uploaded now; they go up after
				// the restart through RunUpgradeWWW.
				if (_masterVersion >= 600)
				{
					ReportStatus("Uploading WWW pages.");
					if (!UploadImage((id, buffer, crc) => _loggerComs.FirmwareUpdater.UploadWWWImageBlock(id, buffer, crc), _firmwarePackage.WWW, offset))
						return;
					offset += _firmwarePackage.WWW.BlockCount;
				}
				else
				{
					requiresSeperateWWWUpgrade = true;
				}
			}

			ReportStatus("Uploading slave image.");
			if (!UploadImage((id, buffer, crc) => _loggerComs.FirmwareUpdater.UploadSlaveImageBlock(id, buffer, crc), _firmwarePackage.Slave, offset))
				return;
			offset += _firmwarePackage.Slave.BlockCount;

			ReportStatus("Uploading master image.");
			if (CheckAndReportCancellation() || !UploadImage((id, buffer, crc) => _loggerComs.FirmwareUpdater.UploadMasterImageBlock(id, buffer, crc), _firmwarePackage.Master, offset))
				return;
			offset += _firmwarePackage.Master.BlockCount;

			ReportStatus("Checking firmware image integrity.");
			// Integrity is checked after all uploads and before any programming request, so a bad
			// image stops the run with nothing programmed.
			if (CheckAndReportCancellation() || CheckAndReportImageIntegrityProblem())
				return;

			ReportStatus("Firmware OK.  Programming slave.");

			//Programming WWW, when its pages went up with the other images
			if (_firmwarePackage.WWW != null && !requiresSeperateWWWUpgrade)
			{
				ReportStatus("Firmware OK.  Programming WWW.");
				// WWW is programmed first, before the slave and master requests and the restart
				// that follows.
				if (CheckAndReportCancellation() || !SendProgramRequest(() => _loggerComs.FirmwareUpdater.SendProgramWWWRequest()))
					return;
				
			}

			//Programming Slave
			if (CheckAndReportCancellation() || !SendProgramRequest(() => _loggerComs.FirmwareUpdater.SendProgramSlaveRequest()))
				return;

			ReportStatus("Slave Programmed, programming master.");

			//Programming Master
			if (CheckAndReportCancellation() || !SendProgramRequest(() => _loggerComs.FirmwareUpdater.SendProgramMasterRequest(), ProgramMasterRPCAttempts, true))
				return;

			// The reconnect after the restart is not checked; RunUpgradeWWW sets its own Result
			// and progress total, and that Result stands.
			if (requiresSeperateWWWUpgrade)
			{
				// The channel is closed before the restart and reopened after the wait, so
				// RunUpgradeWWW works over a new connection.
				_loggerComs.CommsChannel.Close();
				ReportStatus("Waiting for logger to restart");
				CancellableSleep(60000);

				ReportStatus("Reconnecting to logger");
				_loggerComs.CommsChannel.Open();
				ReportStatus("Running config tool upload");
				RunUpgradeWWW();
				return;
			}
			else
			{
				ReportStatus("Waiting for logger to restart");
				CancellableSleep(60000);
				ReportStatus("Firmware upgrade completed.");
			}
			Result = QueryResult.Success;
		}

		/// <summary>
		/// While cancellation is pending, every call reports the message again and sets Result to
		/// Cancelled.
		/// </summary>
		private bool CheckAndReportCancellation()
		{
			if (CancellationPending)
			{
				ReportStatus("User cancelled!");
				Result = QueryResult.Cancelled;
			}
			return CancellationPending;
		}

		/// <summary>
		/// Returns true only when the slave or master check gives non-empty text, since empty means
		/// the image is good. The WWW status is only written to the debug output and never fails
		/// the check.
		/// </summary>
		private bool CheckAndReportImageIntegrityProblem()
		{
			var wwwImageStatus = string.Empty;

			wwwImageStatus = CheckFirmwareStatus(() => _loggerComs.FirmwareUpdater.CheckWWWFirmwareStatus());
			// A null status means the checks were cancelled; this returns "no problem", and callers
			// rely on the cancellation check that follows. A status that never came is a problem.
			if(wwwImageStatus == null)
				return false;

			var slaveImageStatus = CheckFirmwareStatus(() => _loggerComs.FirmwareUpdater.CheckSlaveFirmwareStatus());
			if (slaveImageStatus == null)
				return false;

			var masterImageStatus = CheckFirmwareStatus(() => _loggerComs.FirmwareUpdater.CheckMasterFirmwareStatus());
			if (masterImageStatus == null)
				return false;

			if (slaveImageStatus != string.Empty || masterImageStatus != string.Empty)
			{
				ReportStatus("Image integrity check failed");
				Debug.WriteLine("Slave: " + slaveImageStatus);
				Debug.WriteLine("Master: " + masterImageStatus);
				Debug.WriteLine("Web Pages: " + wwwImageStatus);
				Result = QueryResult.Failed;
				return true;
			}
			return false;
		}

		private int CalculateRetryDelay(int numberOfAttempts)
		{
			// The delay is 1000 ms times 2 to the attempt number, capped at 10000. Attempts 0 to 3
			// give 1000, 2000, 4000 and 8000 ms; attempt 4 would give 16000 and becomes 10000.
			var nextDelay = StartingTimeoutInMs * (int)Math.Pow(2, numberOfAttempts);
			return (nextDelay < MaxRetryBackoffInMs) ? nextDelay : MaxRetryBackoffInMs;
		}

		private string CheckFirmwareStatus(Func<string> checkFirmwareStatus)
		{
			string errorMessage = null;
			var attempts = 0;
			// Up to 21 calls are made: attempts is compared before it is incremented, so the 21st
			// null or database-error answer ends the loop. The waits between calls run 2000, 4000,
			// 8000 ms, then 10000.
			while (!CheckAndReportCancellation())
			{
				errorMessage = checkFirmwareStatus();
				// "Database returned an error" and null are treated as transient and retried; any
				// other text, including empty, ends the loop. No answer after the last attempt is
				// reported as an error text.
				if ((errorMessage != null && errorMessage != "Database returned an error") || attempts >= MaximumRPCAttempts)
					return errorMessage ?? "No answer from logger";

				attempts++;
				var retryDelay = CalculateRetryDelay(attempts);
				Debug.WriteLine((errorMessage ?? "Null") + " sleeping for " + retryDelay);
				CancellableSleep(retryDelay);
			}
			// Reached only on cancellation, returning the last answer, which is null if no call
			// was made.
			return errorMessage;
		}

		/// <summary>
		/// Block ids start at 1 and four are sent per RPC, so 10 blocks are sent in RPCs starting
		/// at 1, 5 and 9.
		/// </summary>
		private bool UploadImage(Func<uint, byte[], uint, bool> uploadBlock, FirmwareImageInfo firmwareImageInfo, int progressOffset = 0)
		{
			const int blocksInRpc = 4;

			for (var blockId = 1; blockId <= firmwareImageInfo.BlockCount; blockId += blocksInRpc)
			{
				var attempts = 0;
				if (CheckAndReportCancellation())
					return false;

				while (!uploadBlock((uint) blockId, firmwareImageInfo.GetBlocks(blockId, blocksInRpc), firmwareImageInfo.GetBlocksCrc(blockId, blocksInRpc)))
				{
					// The first call plus 20 retries, 21 calls in all, are made before the image
					// is given up.
					if (++attempts > MaximumRPCAttempts)
					{
						ReportStatus("Unable to upload program.");
						return false;
					}
					var retryDelay = CalculateRetryDelay(attempts);
					CancellableSleep(retryDelay);

					if (CheckAndReportCancellation())
						return false;
				}
				// Progress counts the last block of the group, so a group starting at 1 with
				// offset 300 reports 304. A final short group reports past the image's count: 10
				// blocks report 12.
				ReportProgress(progressOffset + blockId + (blocksInRpc - 1));
			}
			return true;
		}

		private bool SendProgramRequest(Func<bool> programRequest)
		{
			return SendProgramRequest(programRequest, MaximumRPCAttempts, false);
		}

		/// <summary>
		/// Attempts count from 0 here, so the first wait is 1000 ms, while the uploads start at
		/// 2000 ms. The parameter hides the constant of the same name.
		/// </summary>
		private bool SendProgramRequest(Func<bool> programRequest, int MaximumRPCAttempts, bool FailureExpected)
		{
			for (var attempt = 0; attempt < MaximumRPCAttempts; attempt++)
			{
				if (programRequest())
					return true;

				var sleepTime = CalculateRetryDelay(attempt);
				CancellableSleep(sleepTime);

				if (CheckAndReportCancellation())
					return false;
			}
			if(FailureExpected)
				return true;
			ReportStatus("Programming failed.");
			return false;
		}

		private void CancellableSleep(int millisecondsTimeout)
		{
			Debug.WriteLine("Sleeping for " + millisecondsTimeout);
			// Sleeps in 500 ms slices and checks cancellation before each one. The remainder is
			// dropped, so 1999 ms sleeps 1500 ms and anything below 500 ms does not sleep at all.
			var millisecondSlice = millisecondsTimeout / 500;
			for (var i = 0; i < millisecondSlice; i++)
			{
				if(CancellationPending)
					return;
				Thread.Sleep(500);
			}
		}

		private void ReportProgress(int blocksSent)
		{
			if (BackgroundWorker == null)
				return;

			// Total blocks across all images, or just WWW in WWW-only mode. For example, 100 WWW,
			// 200 slave and 300 master blocks make 600, and 304 blocks sent gives 50 percent by
			// integer division.
			var blockCount = _firmwarePackage.Slave.BlockCount + _firmwarePackage.Master.BlockCount + (_firmwarePackage.WWW == null ? 0 : _firmwarePackage.WWW.BlockCount);
			if(onlyUpdateWWW)
				blockCount = (_firmwarePackage.WWW == null ? 0 : _firmwarePackage.WWW.BlockCount);
			var progressPercent = blocksSent * 100 / blockCount;

			BackgroundWorker.ReportProgress(progressPercent);
			_mostRecentProgress = progressPercent;
		}

		/// <summary>
		/// Sends the text as the worker's user state, paired with the unchanged percentage.
		/// </summary>
		private void ReportStatus(string errorMessage)
		{

			if (BackgroundWorker != null)
				BackgroundWorker.ReportProgress(_mostRecentProgress, errorMessage);
		}
	}
}
