/*
 * Runs a background receive loop for real-time streaming over a LoggerComs connection.
 * ConnectStreaming stores the error and data callbacks, sends the start request and then starts
 * the thread. Each pass reads one envelope and hands the four accepted envelope kinds to the data
 * callback. It resends the start request when no content arrived, and otherwise reports an error
 * and restarts the stream. On exit it stops streaming if the channel is still open, closes the
 * channel and notifies LoggerComs.
 */
using System.Diagnostics;
using System.Threading;
using DorbeVan.GeneratedProtoBufCode;
using dPanel.Utility;

namespace dPanel.ProtoRPC
{
    public class RealTimeStreaming : Task
    {
        private readonly LoggerComs _loggerComs;

        private ErrorDelegate _error;
        private DataAvailableDelegate _dataAvail;
        private DorbeVan.RpcMessaging.RpcMessenger _rpcMessenger;

        public RealTimeStreaming(LoggerComs loggerComs)
        {
            _loggerComs = loggerComs;
            Name = "RealTimeStreaming";
        }

        /// <summary>
        /// Returns an empty string on success or an error message. The callbacks are stored before
        /// Start because the thread calls them.
        /// </summary>
        public string ConnectStreaming(ErrorDelegate errorCallback, DataAvailableDelegate dataCallback)
        {
            _error = errorCallback;
            _dataAvail = dataCallback;

            _rpcMessenger = _loggerComs.RpcMessenger;
            if (!_rpcMessenger.StartRealTimeStreaming())
                return "Cannot send start Streaming request!";

            Start();

            return string.Empty;
        }

        protected override void ThreadRun()
        {
            ThreadRunning = true;
            ThreadStop = false;
            // Start assigns _thread before starting it, so it is already set when this runs on
            // that thread.
            _thread.Priority = ThreadPriority.AboveNormal;

            Debug.WriteLine("STREAM:start");

            while (!ThreadStop)
            {
                RDEnv envelope = _rpcMessenger.ReceiveRealTimeEnvelope();
                if (_loggerComs.RxLed != null)
                    _loggerComs.RxLed();
                // Checked again after the receive, so a stop request made while waiting ends the
                // loop without handling the envelope.
                if (ThreadStop)
                    break;

                if ((envelope != null) &&
                    ((envelope.rpc == RDEnv.RDRPC.RDENV_RT_STREAM) ||
                    (envelope.rpc == RDEnv.RDRPC.RDENV_IP_INFO) ||
                    (envelope.rpc == RDEnv.RDRPC.RDENV_COMS_CLIST) ||
                    (envelope.rpc == RDEnv.RDRPC.RDENV_SA380_STREAM)))
                {
                    _dataAvail(envelope);
                }
                else if (_rpcMessenger.StreamingContentLength == 0)
                {
                    Debug.WriteLine("STREAM:zero,reconnect");
                    StartStreaming();
                }
                else
                {
                    _error("Invalid data received");
                    Debug.WriteLine("STREAM:invalid,length={0}", _rpcMessenger.StreamingContentLength);
                    if (envelope != null)
                        Debug.WriteLine("STREAM:invalid,rpc={0}", envelope.rpc);

                    // A closed channel ends the loop instead of restarting.
                    if (!_loggerComs.CommsChannel.IsOpen)
                        break;

                    RestartCommsAndStreaming();
                }
            }

            // With the channel open, streaming is stopped before closing. Otherwise the loss is
            // reported ahead of the normal-exit notice.
            if (_loggerComs.CommsChannel.IsOpen)
            {
                if (_loggerComs.TxLed != null)
                    _loggerComs.TxLed();
                if (_loggerComs.RxLed != null)
                    _loggerComs.RxLed();
                _rpcMessenger.StopRealTimeStreaming();
            }
            else
            {
                _loggerComs.NotifyEnded("Streaming - Connection lost!");
            }
            _loggerComs.CommsChannel.Close();

            ThreadRunning = false;
            Debug.WriteLine("STREAM:end");
            _loggerComs.NotifyEnded("Normal exit");
        }

        private void StartStreaming()
        {
            if (ThreadStop)
                return;
            _loggerComs.CommsChannel.Close();
            // Refreshed from LoggerComs after the close, so later receives use whatever messenger
            // it now returns.
            _rpcMessenger = _loggerComs.RpcMessenger;

            if (_loggerComs.TxLed != null)
                _loggerComs.TxLed();
            if (_loggerComs.RxLed != null)
                _loggerComs.RxLed();

            _rpcMessenger.StartRealTimeStreaming();
        }

        private void RestartCommsAndStreaming()
        {
            if (ThreadStop)
                return;
            if (_loggerComs.TxLed != null)
                _loggerComs.TxLed();
            if (_loggerComs.RxLed != null)
                _loggerComs.RxLed();
            _rpcMessenger.StopRealTimeStreaming();
            // Waits half a second between stopping and restarting the stream.
            Thread.Sleep(500);
            StartStreaming();
        }
    }
}
