using System;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;

namespace dPanel.ProtoRPC
{
	/// <summary>
	/// TCP channel to the logger. ErrorReason holds the last failure text and is cleared on each
	/// Open and Close.
	/// </summary>
	public class TcpPortCommunicationsChannel : CommunicationChannel
	{
		private readonly string _ipAddress;
		private readonly int _port;

		private TcpClient _tcpClient;
		private string myErrorReason;

		public TcpPortCommunicationsChannel(string ipAddress, int port)
		{
			_ipAddress = ipAddress;
			_port = port;
		}

		public bool Open(int timeout = 20000)
		{
			// Any client still held is closed first, so its socket is released.
			Close();
			ErrorReason = "";
			try
			{
				// The constructor connects synchronously, so this blocks until the connection
				// succeeds or fails. The timeout applies only to later reads and writes.
				_tcpClient = new TcpClient(_ipAddress, _port) { ReceiveTimeout = timeout, SendTimeout = timeout };
				return true;
			}
			catch (Exception exception)
			{
				ErrorReason = "Unable to connect";
				Debug.WriteLine(exception);
				return false;
			}
		}

		public void Close()
		{
			try
			{
				// Connected reflects the last I/O, so a dropped link may read as closed; its client is
				// closed all the same.
				if(_tcpClient == null)
					return;

				_tcpClient.Close();
				_tcpClient = null;
			}
			catch (Exception exception)
			{
				Debug.WriteLine(exception);
			}
			ErrorReason = "";
		}

		public void ClearBuffer()
		{
			// no op for Net, can be done for serial if required
		}

		public bool IsOpen
		{
			get { return _tcpClient != null && _tcpClient.Connected; }
		}

		public Stream CommunicationStream
		{
			get
			{
				try
				{
					// Throws on a closed or never-opened client; the null this returns must be
					// handled by callers.
					return _tcpClient.GetStream();
				}
				catch (Exception exception)
				{
					ErrorReason = "Unable to connect";
					Debug.WriteLine(exception);
					return null;
				}
			}
		}

		public string ErrorReason
		{
			get
			{
				return myErrorReason;
			}
			set
			{
				myErrorReason = value;
			}
		}
	}
}
