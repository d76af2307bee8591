/*
 * Defines the contract a transport must meet to carry RPC traffic as a byte stream, plus a
 * firmware type and callback signatures.
 */
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ProtoRPC
{
    public interface CommunicationChannel
    {
        /// <summary>
        /// Timeout defaults to 20000; the bool reports whether opening succeeded.
        /// </summary>
        bool Open(int timeout = 20000);
        void Close();
        void ClearBuffer();

        bool IsOpen { get; }

        string ErrorReason { get; set; }

        Stream CommunicationStream { get; }
    }

    public enum FirmwareType
    {
        Master,
        Slave,
    }

    public delegate void DataAvailableDelegate(RDEnv data);
    public delegate void FlashLedCallback();
    public delegate void PrintDelegate(string text);
    public delegate void ErrorDelegate(string text);

}           // end of namespace
