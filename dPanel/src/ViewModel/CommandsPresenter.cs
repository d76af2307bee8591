/*
 * Turns UI actions into logger commands sent through LoggerComs and reports each outcome to the
 * user. Every action goes through RunCommand, which checks that the comms channel is open, runs
 * the command and shows its name followed by OK or Failed. Erasing the SD card, rebooting and
 * reverting the config first ask for confirmation, and they do nothing if that is declined.
 */
using System;
using dPanel.ProtoRPC;
using dUpgrade.ViewModel;

namespace dPanel.ViewModel
{
	public class CommandsPresenter : PresenterBase
	{

		private readonly LoggerComs _loggerComs;
		private readonly UserInteraction _userInteraction;

		public CommandsPresenter(LoggerComs loggerComs, UserInteraction userInteraction)
		{
			_loggerComs = loggerComs;
			_userInteraction = userInteraction;

			// Defaults to the current UTC time, the same clock that SetComputerDateTime sends.
			SelectedDateTime = DateTime.UtcNow;
		}


		public DateTime SelectedDateTime { get; set; }

		public void SetUserSelectedDateTime()
		{
			SetDateTime(SelectedDateTime);
		}

		public void SetComputerDateTime()
		{
			SetDateTime(DateTime.UtcNow);
		}

		public void SendNtpSyncRequest()
		{
			RunCommand(_loggerComs.VelnoriaCommands.SendSyncNtpRequest, "NTP Sync Command");
		}

		public void SendEraseSdCardRequest()
		{
			if(_userInteraction.AreYouSure("Are you sure you want to erase the Logger's database?", "dPanel"))
				RunCommand(_loggerComs.VelnoriaCommands.SendSdCardQuickFormatRequest, "Erase SD Card Command");
		}

		public void SendRebootRequest()
		{
			if(_userInteraction.AreYouSure("Are you sure you want to reboot the Logger?", "dPanel"))
				RunCommand(_loggerComs.VelnoriaCommands.SendRebootRequest, "Reboot Command");
		} 

		public void SendRestartCommsRequest()
		{
			RunCommand(_loggerComs.VelnoriaCommands.SendRestartCommsRequest, "Restart Comms Command");
		} 

		public void SendRevertConfigRequest()
		{
			if(_userInteraction.AreYouSure("Are you sure you want to revert to default config on the Logger?", "dPanel"))
				RunCommand(_loggerComs.VelnoriaCommands.SendRevertToDefaultConfigRequest, "Revert to Default Configuration Command");
		} 

		public void SendClearCommsQueueRequest()
		{
			RunCommand(_loggerComs.VelnoriaCommands.SendClearCommsQueueRequest, "Clear Comms Queue Command");
		}

		private void SetDateTime(DateTime dateTime)
		{
			// The lambda captures the time, so RunCommand can take a plain Func<bool> like the
			// other commands.
			RunCommand(() => _loggerComs.VelnoriaCommands.SendSetTimeRequest(dateTime), "Setting Time");
		}

		private void RunCommand(Func<bool> command, string message)
		{
			// The command runs only when the channel reports open; otherwise no request is sent
			// and the not-connected message is shown.
			if (_loggerComs.CommsChannel.IsOpen)
				_userInteraction.ReportMessage(message + (command() ? " OK" : " Failed"), "dPanel");
			else
				_userInteraction.ReportMessage("Could not run command.  Not connected to logger.", "dPanel");
		}
	}
}
