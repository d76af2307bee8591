// Part of the logger stand-in (see Program.cs): firmware upload and programming, and the web
// tool's pages.
using System.Collections.Generic;
using System.Linq;
using DorbeVan.FirmwareUpdate;
using DorbeVan.GeneratedProtoBufCode;

namespace LoggerStandIn
{
    public partial class Logger
    {
        private const int PageSize = 512;
        private const uint Cookie1 = 0x9dd67133;

        private uint _fwVerMaster = 612, _fwVerSlave = 605, _fwVerWWW = 101;
        private ulong _programmedAt;

        /// <summary>Uploaded blocks per image, by first block id (1 based, one id per 512-byte page).</summary>
        private readonly Dictionary<ImageRecord.ImageTypeCode, SortedDictionary<uint, Block>> _images =
            new Dictionary<ImageRecord.ImageTypeCode, SortedDictionary<uint, Block>>();

        private class Block
        {
            public byte[] Data;
            public uint Crc;
            public bool Checked;
        }

        private RDEnv HandleMore(RDEnv request)
        {
            switch (request.rpc)
            {
                case RDEnv.RDRPC.IMGUP:
                    return Upload(Decode<ImageRecord>(request.payload));
                case RDEnv.RDRPC.IMGSTAT:
                    var record = Decode<ImageRecord>(request.payload);
                    if (record == null)
                        return Nak("Image record could not be decoded");
                    var problem = ImageProblem(record.imagetype);
                    return problem == null ? Ack() : Nak(problem);
                case RDEnv.RDRPC.MSTPRG:
                    return Program(ImageRecord.ImageTypeCode.IMAGE_MASTER);
                case RDEnv.RDRPC.SLVPRG:
                    return Program(ImageRecord.ImageTypeCode.IMAGE_SLAVE);
                case RDEnv.RDRPC.WWWPRG:
                    return Program(ImageRecord.ImageTypeCode.IMAGE_WWW);
                default:
                    return null;
            }
        }

        private RDEnv Upload(ImageRecord record)
        {
            if (record == null || record.data == null || record.data.Length == 0 || record.block == 0)
                return Nak("Image block missing");
            if (record.block == 1 || !_images.ContainsKey(record.imagetype))
                _images[record.imagetype] = new SortedDictionary<uint, Block>();
            var blocks = _images[record.imagetype];
            blocks[record.block] = new Block { Data = record.data, Crc = record.checksum };

            // The CRC seed and polynomial are in the image's header page, which comes with the last
            // block: blocks that came before it are checked once it is here.
            var header = FindHeader(blocks.Values);
            if (header == null)
                return Ack();
            var bad = blocks.Where(b => !b.Value.Checked && BootCrc32.ComputeCrc(b.Value.Data, header.Item2, header.Item1) != b.Value.Crc)
                            .Select(b => b.Key).ToList();
            foreach (var id in bad)
                blocks.Remove(id);
            foreach (var block in blocks.Values)
                block.Checked = true;
            return bad.Count == 0
                ? Ack()
                : Nak("CRC error in block " + string.Join(", ", bad));
        }

        /// <summary>The seed and polynomial of the first page that starts with the header markers.</summary>
        private static System.Tuple<uint, uint> FindHeader(IEnumerable<Block> blocks)
        {
            foreach (var block in blocks)
                for (int p = 0; p + 48 <= block.Data.Length; p += PageSize)
                    if (System.BitConverter.ToUInt32(block.Data, p) == Cookie1)
                        return System.Tuple.Create(System.BitConverter.ToUInt32(block.Data, p + 40), System.BitConverter.ToUInt32(block.Data, p + 44));
            return null;
        }

        /// <summary>Null when the uploaded image is whole and valid, else the reason.</summary>
        private string ImageProblem(ImageRecord.ImageTypeCode type)
        {
            if (!_images.TryGetValue(type, out var blocks) || blocks.Count == 0)
                return "No " + type + " image uploaded";
            uint next = 1;
            foreach (var block in blocks)
            {
                if (block.Key != next)
                    return type + " image is missing block " + next;
                next += (uint)(block.Value.Data.Length / PageSize);
            }
            var image = new FirmwareImageInfo(AssembledImage(type));
            return image.IsValid ? null : type + " image header or CRC is invalid";
        }

        private byte[] AssembledImage(ImageRecord.ImageTypeCode type)
        {
            return _images[type].Values.SelectMany(b => b.Data).ToArray();
        }

        private RDEnv Program(ImageRecord.ImageTypeCode type)
        {
            var problem = ImageProblem(type);
            if (problem != null)
                return Nak(problem);
            Install(type);
            if (type == ImageRecord.ImageTypeCode.IMAGE_MASTER)
                _masterStart = _slaveStart = Now;
            return Ack(18, "New firmware installed: " + type);
        }

        private void Install(ImageRecord.ImageTypeCode type)
        {
            var build = new FirmwareImageInfo(AssembledImage(type)).BuildNumber;
            if (type == ImageRecord.ImageTypeCode.IMAGE_MASTER) _fwVerMaster = build;
            else if (type == ImageRecord.ImageTypeCode.IMAGE_SLAVE) _fwVerSlave = build;
            else _fwVerWWW = build;
            _images.Remove(type);
            _programmedAt = Now;
        }

        /// <summary>On a reboot the logger installs any image that was uploaded whole and valid.</summary>
        private void ProgramPendingImages()
        {
            foreach (var type in _images.Keys.ToList())
                if (ImageProblem(type) == null)
                {
                    Install(type);
                    Log(18, "New firmware installed at reboot: " + type);
                }
        }

        /// <summary>The web tool's pages; null for a page it does not have.</summary>
        public string Page(string path)
        {
            lock (_lock)
            {
                if (!_options.WebTool || _fwVerWWW == 0)
                    return null;
                if (path == "/version.txt")
                    return _fwVerWWW.ToString();
                if (path == "/" || path == "/index.html")
                    return string.Format("<html><head><title>Logger {0}</title></head><body><h1>{1}</h1><p>Serial {0}, firmware {2}-{3}-{4}</p></body></html>",
                        _config.unitCfg?.serNo, System.Net.WebUtility.HtmlEncode(_config.unitCfg?.siteName ?? ""), _fwVerMaster, _fwVerSlave, _fwVerWWW);
                return null;
            }
        }
    }
}
