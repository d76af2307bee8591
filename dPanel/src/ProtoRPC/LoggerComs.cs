/*
 * Holds the link to a logger through one CommunicationChannel and hands out command, historic
 * query and firmware update objects, each built on a fresh RpcMessenger. Every read of the
 * RpcMessenger property flashes the LED callbacks, opens the channel again, and leaves a hint in
 * ErrorReason. The connect methods return that hint when a download comes back null. They also
 * close the channel, clear the flags, then download data, setting IsConnected only when everything
 * arrives. Streaming goes through the RealTimeStreaming helper, which is given this object, and
 * Close holds off closing the channel while that helper's thread runs.
 */
using System;
using System.Diagnostics;
using DorbeVan.Commands;
using DorbeVan.FirmwareUpdate;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.HistoricQueries;
using DorbeVan.RpcMessaging;

namespace dPanel.ProtoRPC
{
    public class LoggerComs
    {
        private bool _isConnected;
        /// <summary>
        /// Set by EnableAuthentication and read only when a messenger is built, so a change reaches
        /// messengers created after it, not ones already handed out.
        /// </summary>
        private bool _isAuthenticated;
        private string _username;
        private string _password;
        
        /// <summary>
        /// Setting this to false also clears IsStreaming, so a disconnect never leaves the
        /// streaming flag set.
        /// </summary>
        public bool IsConnected
        {
            get { return (_isConnected); }

            private set
            {
                _isConnected = value;
                if (!value)
                {
                    IsStreaming = false;
                }
            }
        }

        private bool _isStreaming;

        public bool IsStreaming
        {
            get
            {
                return _isStreaming;
            }

            private set
            {
                _isStreaming = value;
            }
        }
        /// <summary>
        /// The streaming helper is built once here and kept for the object's life; Close checks its
        /// thread before touching the channel.
        /// </summary>
        public LoggerComs(CommunicationChannel commsChannel)
        {
            CommsChannel = commsChannel;
            RealTimeStreaming = new RealTimeStreaming(this);
            IsConnected = false;
            IsStreaming = false;
        }

        #region Sorting out configuration

        public CommunicationChannel CommsChannel { get; set; }
        public string ErrorReason { get; set; }

        #endregion

        #region External notification of a connection being disconnected

        /// <summary>
        /// Called by NotifyEnded with the reason; it may be left null, in which case nothing
        /// outside is told.
        /// </summary>
        public UI.Form1.EndedDelegate ExternalNotifyEnded { get; set; }

        /// <summary>
        /// Marks the link as down, which also clears IsStreaming, and then passes the reason on if
        /// an outside handler is set.
        /// </summary>
        public void NotifyEnded(String reason)
        {
            IsConnected = false;
            if (ExternalNotifyEnded != null)
                ExternalNotifyEnded(reason);
        }

        #endregion

        #region Flash Led Callback

        public FlashLedCallback TxLed { get; set; }
        public FlashLedCallback RxLed { get; set; }

        #endregion

        #region New comms stuff

        public RealTimeStreaming RealTimeStreaming { get; private set; }

        /// <summary>
        /// Each read opens the channel and builds a new messenger, so reading the property twice
        /// opens the channel twice.
        /// </summary>
        public RpcMessenger RpcMessenger
        {
            get
            {
                // Reset on each read; it ends up as the channel's own reason, a fixed text, a hint
                // picked by channel type, or stays "unknown" for other channel types.
                ErrorReason = "unknown";

                if (TxLed != null)
                    TxLed();

                if (RxLed != null)
                    RxLed();

                // When opening fails, the channel's reason is used if it is non-empty; the
                // messenger is still built below on whatever stream the channel gives back.
                if (!CommsChannel.Open())
                {
                    ErrorReason = (CommsChannel.ErrorReason != null && CommsChannel.ErrorReason != "")
                                      ? CommsChannel.ErrorReason
                                      : "Unable to connect";
                }
                else
                {
                    // On success the text is a hint for the caller to show if the next command
                    // gets no reply.
                    if (CommsChannel is TcpPortCommunicationsChannel)
                        ErrorReason = "Connection failed.\nDid you enter the username and password correctly?";
                    else if (CommsChannel is SerialPortCommunicationChannel)
                        ErrorReason = "Is there a running logger connected on that port?\nIf so, please reattach the USB cable.";

                }
                var messenger = new RpcMessenger(CommsChannel.CommunicationStream, CommsChannel.ClearBuffer, 0u, 1106u);
                if (_isAuthenticated)
                    messenger.SetHttpAuthentication(_username, _password);
                return messenger;
            }
        }

        /// <summary>
        /// Each read makes a new command object over a new messenger, opening the channel again.
        /// </summary>
        public VelnoriaCommands VelnoriaCommands
        {
            get
            {
                return new VelnoriaCommands(RpcMessenger);
            }
        }

        public HistoricQuery HistoricQuery
        {
            get
            {
                return new HistoricQuery(RpcMessenger);
            }
        }

        public FirmwareUpdater FirmwareUpdater
        {
            get
            {
                return new FirmwareUpdater(RpcMessenger);
            }
        }

        /// <summary>
        /// Only stores the credentials for messengers built after this call; nothing is sent here.
        /// </summary>
        public void EnableAuthentication(string username, string password)
        {
            _isAuthenticated = true;
            _username = username;
            _password = password;
        }
        public void DisableAuthentication()
        {
            _isAuthenticated = false;
            _username = String.Empty;
            _password = String.Empty;
        }

        /// <summary>
        /// Note the argument order: receive callback first, then transmit.
        /// </summary>
        public void SetLedCallbacks(FlashLedCallback rx, FlashLedCallback tx)
        {
            TxLed = tx;
            RxLed = rx;
        }

        /// <summary>
        /// Returns an empty string on success with both outs filled; otherwise a message, with
        /// cfgOut still filled when only the status download fails.
        /// </summary>
        public String ConnectByDownloadCfgAndStatus(out RDCfg cfgOut, out RDStat statusOut)
        {
            statusOut = null;

            // Closes first so the download starts on a fresh channel. Each VelnoriaCommands access
            // below opens the channel again.
            Close();

            IsConnected = false;
            IsStreaming = false;

            string errText;
            try
            {
                cfgOut = VelnoriaCommands.GetConfiguration();

                if (cfgOut == null)
                {
                    // The text is ErrorReason as left by the last RpcMessenger read; the fixed
                    // text is used only when it is empty.
                    errText = ErrorReason != "" ? ErrorReason : "Cannot download config!";
                    return errText;
                }

                statusOut = VelnoriaCommands.GetStatus();
                if (statusOut == null)
                {
                    errText = ErrorReason != "" ? ErrorReason : "Cannot download status!";
                    return errText;
                }

                // The link is marked up only when both downloads arrive.
                IsConnected = true;
                errText = String.Empty;
                return errText;
            }
            catch (Exception e)
            {
                // Exceptions from the commands are logged and fall through to the generic failure
                // below, which nulls both outs.
                Debug.Write(
                    "Conection failed with a reason of " + e.ToString());
                Debug.Write("message is [" + e.Message + "]");
            }


            statusOut = null;
            cfgOut = null;
            errText = "it's all gone wrong";
            return errText;
        }

        /// <summary>
        /// Same flow as ConnectByDownloadCfgAndStatus but downloads status alone; an empty string
        /// means success.
        /// </summary>
        public String ConnectByDownloadStatus(out RDStat statusOut)
        {
            statusOut = null;

            Close();

            IsConnected = false;
            IsStreaming = false;

            string errText;
            try
            {
                statusOut = VelnoriaCommands.GetStatus();
                if (statusOut == null)
                {
                    errText = ErrorReason != "" ? ErrorReason : "Cannot download status!";
                    return errText;
                }

                IsConnected = true;
                errText = String.Empty;
                return errText;
            }
            catch (Exception e)
            {
                Debug.Write(
                    "Connection failed with a reason of " + e.ToString());
                Debug.Write("message is [" + e.Message + "]");
            }


            statusOut = null;
            errText = "it's all gone wrong";
            return errText;
        }

        #endregion
        /// <summary>
        /// While the streaming thread runs, this only asks it to stop and returns, leaving the
        /// channel open and IsConnected unchanged; otherwise it closes an open channel and clears
        /// the connected and streaming flags.
        /// </summary>
        public void Close()
        {
            Debug.WriteLine("LC:Close");
            if (RealTimeStreaming.ThreadRunning)
            {
                RealTimeStreaming.ThreadStop = true;
                Debug.WriteLine("Close, ThreadRunning, this isn't good.");
            }
            else
            {
                if (CommsChannel.IsOpen)
                {
                    Debug.WriteLine("LC:Close");
                    CommsChannel.Close();
                }
                IsConnected = false;
            }
        }
        // Start streaming now - simple...
        public String ConnectStreaming(ErrorDelegate printStatusCallback, DataAvailableDelegate dataReceiveCallback)
        {
            // The helper reports success as an empty string; only then are both flags raised, and
            // the error text is passed back as it came.
            String error = RealTimeStreaming.ConnectStreaming(printStatusCallback, dataReceiveCallback);
            if (error == "")
            {
                IsConnected = true;
                IsStreaming = true;
            }
            return error;
        }

        public void DummyConnect()
        {
            /*
             * The purpose of this method is to allow us to connect to the Time and Position page but use the
             * FirmwareSLA page to show the Satellite status.
             */

            IsStreaming = false;
            IsConnected = true;
        }
    }
}
