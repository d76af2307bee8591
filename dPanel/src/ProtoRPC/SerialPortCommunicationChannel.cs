/*
 * Serial port version of CommunicationChannel: Open replaces any held port with a new one on
 * PortName, Close drops it, and CommunicationStream exposes its base stream. IsOpen only tracks
 * whether a port object is held. Failures in each member are caught and logged, and for Open and
 * the stream they are also reported through ErrorReason.
 */
using System.Diagnostics;
using System;
using System.IO;
using System.IO.Ports;

namespace dPanel.ProtoRPC
{
    public class SerialPortCommunicationChannel : CommunicationChannel
    {
        private SerialPort _port;

        private string _errorReason;

        public string PortName { get; set; }

        public SerialPortCommunicationChannel(string portName)
        {
            PortName = portName;
        }

        public SerialPortCommunicationChannel()
        {
            PortName = "";
        }

        /// <summary>
        /// The timeout, in milliseconds, becomes the port's read timeout; returns false with
        /// ErrorReason set if the port cannot be opened.
        /// </summary>
        public bool Open(int timeout = 20000)
        {
            ErrorReason = "";
            Debug.WriteLine("SerialPortCommunicationChannel.Open()");

            // Any held port is dropped first so only one port object exists at a time.
            if (IsOpen)
            {
                // If port's already open, close it and reopen it
                Debug.WriteLine("Serial port is already open - force close.");
                Close();
            }

            try
            {
                _port = new SerialPort(PortName) { ReadTimeout = timeout };
                _port.Open();
                // Input waiting from before the open is discarded, so reads see only data received
                // after opening.
                _port.DiscardInBuffer();
                _port.Handshake = Handshake.None;
                _port.StopBits = StopBits.One;
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine("SerialPort.Open:{0}", e);
                ErrorReason = "Unable to connect to serial port";
                return false;
            }
        }

        public void Close()
        {
            Debug.WriteLine("SerialPortCommunicationChannel.Close()");
            try
            {
                // Does nothing when no port is held; after it runs, IsOpen reads false.
                if (!IsOpen || _port == null)
                    return;

                _port.Close();
                _port = null;
            }
            catch (Exception e)
            {
                Debug.WriteLine("SerialPort.Close:{0}", e);
            }
        }

        /// <summary>
        /// Errors, including having no port, are logged and ignored.
        /// </summary>
        public void ClearBuffer()
        {
            try
            {
                _port.DiscardInBuffer();
            }
            catch (Exception e)
            {
                Debug.WriteLine("SerialPort.ClearBuffer:{0}", e);
            }
        }

        /// <summary>
        /// Based only on holding a port object, not on the port's own open state.
        /// </summary>
        public bool IsOpen
        {
            get { return (_port != null); }
        }

        /// <summary>
        /// Returns null and sets ErrorReason when the stream cannot be read, for example when no
        /// port is held.
        /// </summary>
        public Stream CommunicationStream
        {
            get
            {
                ErrorReason = "";
                try
                {
                    return _port.BaseStream;
                }
                catch (Exception e)
                {
                    ErrorReason = "Unable to access stream";
                    Debug.WriteLine("SerialPort.CommunicationStream:{0}", e);
                    return null;
                }
            }
        }

        public string ErrorReason
        {
            get { return _errorReason; }
            set { _errorReason = value; }
        }

        public SerialPort getSerialPort()
        {
            return _port;
        }
    }
}
