/*
 * Drives firmware image transfer over an RpcMessenger for the slave, master and WWW image types.
 * Blocks go out as ImageRecord payloads in IMGUP calls, an IMGSTAT call asks about one image type,
 * and the SLVPRG, WWWPRG and MSTPRG calls request programming. Each per-type method fixes the
 * image type code and delegates to the shared upload or status method. An upload or program
 * request succeeds only on an ACK reply, and a missing reply always counts as failure.
 */
using System.Text;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.RpcMessaging;

namespace DorbeVan.FirmwareUpdate
{
    public class FirmwareUpdater
    {
        public const string DatabaseErrorMessage = "Database returned an error";
        private readonly RpcMessenger _rpcMessenger;

        public FirmwareUpdater(RpcMessenger rpcMessenger)
        {
            _rpcMessenger = rpcMessenger;
        }

        public bool UploadSlaveImageBlock(uint blockId, byte[] buffer, uint crc)
        {
            return UploadImageBlock(ImageRecord.ImageTypeCode.IMAGE_SLAVE, blockId, buffer, crc);
        }

        public bool UploadMasterImageBlock(uint blockId, byte[] buffer, uint crc)
        {
            return UploadImageBlock(ImageRecord.ImageTypeCode.IMAGE_MASTER, blockId, buffer, crc);
        }

        public bool UploadWWWImageBlock(uint blockId, byte[] buffer, uint crc)
        {
            return UploadImageBlock(ImageRecord.ImageTypeCode.IMAGE_WWW, blockId, buffer, crc);
        }

        public bool UploadImageBlock(ImageRecord.ImageTypeCode imageTypeCode, uint blockId, byte[] buffer, uint crc)
        {
            // Block number and checksum are both passed here, so the record carries them alongside
            // the data.
            var send = CreateImageRecord(imageTypeCode, buffer, blockId, crc);
            var reply = _rpcMessenger.SendRpc(RDEnv.RDRPC.IMGUP, send);
            return (reply != null && reply.rpc == RDEnv.RDRPC.ACK);
        }

        public string CheckSlaveFirmwareStatus()
        {
            return CheckFirmwareStatus(ImageRecord.ImageTypeCode.IMAGE_SLAVE);
        }

        public string CheckWWWFirmwareStatus()
        {
            return CheckFirmwareStatus(ImageRecord.ImageTypeCode.IMAGE_WWW);
        }

        public string CheckMasterFirmwareStatus()
        {
            return CheckFirmwareStatus(ImageRecord.ImageTypeCode.IMAGE_MASTER);
        }

        public string CheckFirmwareStatus(ImageRecord.ImageTypeCode imageTypeCode)
        {
            // A one-byte buffer is sent as the data, and no block number or checksum is set, so
            // only the image type identifies the query.
            byte[] buffer = new byte[1];
            var send = CreateImageRecord(imageTypeCode, buffer);
            var reply = _rpcMessenger.SendRpc(RDEnv.RDRPC.IMGSTAT, send);

            if (reply == null)
                return null;

            // A NAK reply's payload is read as ASCII text and returned as the status message. Any
            // other reply code gives an empty string, and no reply gives null, so callers can tell
            // the three cases apart.
            return reply.rpc == RDEnv.RDRPC.NAK
                       ? ASCIIEncoding.ASCII.GetString(reply.payload)
                       : string.Empty;
        }

        private static ImageRecord CreateImageRecord(ImageRecord.ImageTypeCode imageTypeCode, byte[] buffer, uint? blockId = null, uint? crc = null)
        {
            var rec = new ImageRecord
            {
                data = buffer,
                imagetype = imageTypeCode
            };

            // Block and checksum are assigned only when supplied, so a status query leaves them at
            // the record's defaults.
            if (blockId != null)
                rec.block = (uint)blockId;

            if (crc != null)
                rec.checksum = (uint)crc;

            return rec;
        }

        public bool SendProgramSlaveRequest()
        {
            var envelope = _rpcMessenger.SendRpc(RDEnv.RDRPC.SLVPRG);
            return envelope != null && envelope.rpc == RDEnv.RDRPC.ACK;
        }

        public bool SendProgramWWWRequest()
        {
            var envelope = _rpcMessenger.SendRpc(RDEnv.RDRPC.WWWPRG);
            return envelope != null && envelope.rpc == RDEnv.RDRPC.ACK;
        }

        public bool SendProgramMasterRequest()
        {
            var envelope = _rpcMessenger.SendRpc(RDEnv.RDRPC.MSTPRG);
            return envelope != null && envelope.rpc == RDEnv.RDRPC.ACK;
        }
    }
}
