/*
 * Wraps an RpcMessenger to send device commands and reads, turning each reply envelope into a
 * bool, a decoded message or null. Writes and plain requests succeed only when the reply carries
 * the ACK code, and status reads need a SENDSTAT reply. A null reply always counts as failure.
 * Setting the time reuses the configuration write, sending a record that holds just the converted
 * time.
 */
using System;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.RpcMessaging;
using DorbeVan.Utilities;

namespace DorbeVan.Commands
{
    public class VelnoriaCommands
    {
        private readonly RpcMessenger _rpcMessenger;

        public VelnoriaCommands(RpcMessenger rpcMessenger)
        {
            _rpcMessenger = rpcMessenger;
        }

        public bool SetConfiguration(RDCfg configuration)
        {
            var envelope = _rpcMessenger.SendRpc(RDEnv.RDRPC.SENDCFG, configuration);
            return CheckReturnRpc(envelope, RDEnv.RDRPC.ACK);
        }

        public RDCfg GetConfiguration()
        {
            var envelope = _rpcMessenger.SendRpc(RDEnv.RDRPC.GETCFG);
            // Either SENDCFG or GETCFG is accepted as the reply code. Any other code, or a missing
            // reply, yields null without decoding the payload.
            return envelope != null && (envelope.rpc == RDEnv.RDRPC.SENDCFG || envelope.rpc == RDEnv.RDRPC.GETCFG) ?
                RpcMessenger.DecodeEnvelopePayload<RDCfg>(envelope.payload) : null;
        }

        public RDStat GetStatus()
        {
            var envelope = _rpcMessenger.SendRpc(RDEnv.RDRPC.GETSTAT);
            return CheckReturnRpc(envelope, RDEnv.RDRPC.SENDSTAT) ? RpcMessenger.DecodeEnvelopePayload<RDStat>(envelope.payload) : null;
        }

        public bool SendSetTimeRequest(DateTime time)
        {
            // Only the time field is set, so the configuration that is sent carries the converted
            // time and otherwise whatever a freshly constructed RDCfg holds.
            var rdCfg = new RDCfg() { time = (long)JavaTime.JavaTimeFrom(time) };
            return SetConfiguration(rdCfg);
        }

        public bool SendSyncNtpRequest()
        {
            return SendRequest(RDEnv.RDRPC.SYNCNTP);
        }

        public bool SendSdCardQuickFormatRequest()
        {
            return SendRequest(RDEnv.RDRPC.SDQUICKFORMAT);
        }

        public bool SendRevertToDefaultConfigRequest()
        {
            return SendRequest(RDEnv.RDRPC.REVERTCFG);
        }

        public bool SendRebootRequest()
        {
            return SendRequest(RDEnv.RDRPC.REBOOT);
        }

        public bool SendRestartCommsRequest()
        {
            return SendRequest(RDEnv.RDRPC.RESTARTCOMMS);
        }

        public bool SendClearCommsQueueRequest()
        {
            // Sends the SYNCPUSH code, and the result is true only when the reply carries ACK.
            return SendRequest(RDEnv.RDRPC.SYNCPUSH);
        }

        private bool SendRequest(RDEnv.RDRPC rpc)
        {
            var envelope = _rpcMessenger.SendRpc(rpc);
            return CheckReturnRpc(envelope, RDEnv.RDRPC.ACK);
        }

        private static bool CheckReturnRpc(RDEnv envelope, RDEnv.RDRPC rpc)
        {
            return envelope != null && envelope.rpc == rpc;
        }

       #region Testing

        public string requestVersionTxt()
        {
            return _rpcMessenger.requestVersionTxt();
        }

        #endregion
    }
}
