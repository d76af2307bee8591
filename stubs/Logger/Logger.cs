// Part of the logger stand-in (see Program.cs): the logger's state, and the reply to each RPC,
// computed from that state and from the request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DorbeVan.Commands;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.RpcMessaging;
using DorbeVan.Utilities;
using ProtoBuf;

namespace LoggerStandIn
{
    public partial class Logger
    {
        private const uint ManufacturerId = 1106;
        private const uint RunStateLogging = 3, ModemPpp = 17, ModemOff = 1, NtpSleep = 3, NtpInit = 1, SdCardReady = 1;
        private const uint ServerListen = 1, ServerActive = 4;

        private readonly object _lock = new object();
        private readonly LoggerOptions _options;
        private RDCfg _config;
        private long _clockOffsetMs;
        private ulong _masterStart, _slaveStart, _modemStart, _mimConStart, _ntpLastSync;
        private uint _ntpStat = NtpInit;
        private ulong _pushEvents;
        private uint _lastClientIp;

        public Logger(LoggerOptions options)
        {
            _options = options;
            _config = DefaultConfig();
            _config.unitCfg.siteName = options.SiteName;
            _masterStart = _slaveStart = _modemStart = _mimConStart = Now;
        }

        /// <summary>The logger's own clock, in ms since 1970, as RDStat.tim carries it.</summary>
        public ulong Now => (ulong)((long)JavaTime.JavaTimeFrom(DateTime.UtcNow) + _clockOffsetMs);

        public RDCfg Config { get { lock (_lock) return Copy(_config); } }

        public RDStat Status { get { lock (_lock) return BuildStatus(); } }

        /// <summary>Answers one request; dropConnections asks the server to close the TCP/IP side.</summary>
        public RDEnv Handle(RDEnv request, out bool dropConnections)
        {
            dropConnections = false;
            lock (_lock)
            {
                switch (request.rpc)
                {
                    case RDEnv.RDRPC.GETCFG:
                        var config = Copy(_config);
                        config.time = (long)Now;
                        return Reply(RDEnv.RDRPC.SENDCFG, config);
                    case RDEnv.RDRPC.GETSTAT:
                        return Reply(RDEnv.RDRPC.SENDSTAT, BuildStatus());
                    case RDEnv.RDRPC.SENDCFG:
                        return StoreConfig(Decode<RDCfg>(request.payload));
                    case RDEnv.RDRPC.REBOOT:
                        _masterStart = _slaveStart = _modemStart = _mimConStart = Now;
                        _ntpStat = NtpInit;
                        ProgramPendingImages();
                        dropConnections = true;
                        return Ack(6, "Restarting system");
                    case RDEnv.RDRPC.RESTARTCOMMS:
                        _mimConStart = _modemStart = Now;
                        dropConnections = true;
                        return Ack(132, "Comms server started");
                    case RDEnv.RDRPC.SYNCNTP:
                        _ntpStat = NtpSleep;
                        _ntpLastSync = Now;
                        return Ack(153, "SNTP response");
                    case RDEnv.RDRPC.SYNCPUSH:
                        _pushEvents = 0;
                        return Ack(28, "Database push pointers synchronised");
                    case RDEnv.RDRPC.SDQUICKFORMAT:
                        EraseEvents();
                        return Ack(27, "Database re-initialised");
                    case RDEnv.RDRPC.GETHIST:
                        return History(Decode<RDQuery>(request.payload));
                    case RDEnv.RDRPC.STOPSTREAM:
                        return Ack();
                    case RDEnv.RDRPC.REVERTCFG:
                        _config = DefaultConfig();
                        return Ack(14, "New configuration (default)");
                    default:
                        return HandleMore(request) ?? Nak(request.rpc + " is not served by the logger stand-in");
                }
            }
        }

        /// <summary>
        /// A config that carries only its time sets the clock (VelnoriaCommands.SendSetTimeRequest);
        /// one that carries settings replaces the stored config.
        /// </summary>
        private RDEnv StoreConfig(RDCfg config)
        {
            if (config == null)
                return Nak("Config could not be decoded");
            if (config.timeSpecified)
            {
                _clockOffsetMs = config.time - (long)JavaTime.JavaTimeFrom(DateTime.UtcNow);
                Log(25, "Time set to " + new JavaTime((ulong)config.time).DateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (config.unitCfg != null || config.comsCfg != null || config.dipCfg != null || config.anaCfg != null ||
                config.pushCfg != null || config.ebiCfg != null || config.capCfg != null)
            {
                config.timeSpecified = false;
                _config = config;
                Log(14, "New configuration");
                LogUnitParameters();
            }
            return Ack();
        }

        private RDStat BuildStatus()
        {
            bool ethernet = _config.comsCfg != null && _config.comsCfg.eth;
            var status = new RDStat
            {
                tim = Now,
                fwVerMaster = _fwVerMaster,
                fwVerSlave = _fwVerSlave,
                manufMode = false,
                slvRunState = RunStateLogging,
                temp = 4 * 21,
                sdStat = SdCardReady,
                mdmStat = ethernet ? ModemOff : ModemPpp,
                pushevents = _pushEvents,
                masterStart = _masterStart,
                slaveStart = _slaveStart,
                modemStart = _modemStart,
                mimConStart = _mimConStart,
                ntpStat = _ntpStat,
                ethIP = _config.comsCfg?.ethIP,
                gprsIP = ethernet ? null : new RD_IPs { ipAddr = 0x7F000002, dns = 0x7F000001 },
                gsmStat = ethernet ? null : new RDGSMStat { csq = 20, creg = "1", cops = _config.comsCfg?.apn ?? "" },
                comsCliStat = new RDComsCliStat { cliSt = 0, sendSt = 0, retries = 0, timO = _config.pushCfg?.timeout ?? 0 },
                comsSvrStat = new RDComsSvrStat { svrSt = ActiveClients > 0 ? ServerActive : ServerListen, lastIP = _lastClientIp },
                ftpCliStat = new RDFTPCliStat { ftpStat = 0, ftpTim = _masterStart, retries = 0, timO = 0, upgTim = _programmedAt },
            };
            if (_fwVerWWW != 0)
                status.fwVerWWW = _fwVerWWW;
            if (_ntpLastSync != 0)
                status.ntpLastSync = _ntpLastSync;
            return status;
        }

        /// <summary>Connections now open on the TCP/IP side, as the server counts them.</summary>
        public int ActiveClients { get; private set; }

        internal void ClientsChanged(int activeClients, IPAddress lastClient)
        {
            lock (_lock)
            {
                ActiveClients = activeClients;
                if (lastClient != null)
                    _lastClientIp = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(lastClient.GetAddressBytes(), 0));
            }
        }

        private uint DeviceId => _config.comsCfg?.devId ?? 0;

        private RDCfg DefaultConfig()
        {
            var config = DefaultConfigurationCreator.CreateDefaultConfig();
            config.unitCfg.serNo = _options.SerialNumber;
            return config;
        }

        /// <summary>ACK, logging the syslog code and text given.</summary>
        private RDEnv Ack(uint code = 0, string text = null)
        {
            if (text != null)
                Log(code, text);
            return new RDEnv { rpc = RDEnv.RDRPC.ACK, manufID = ManufacturerId, devID = DeviceId };
        }

        private RDEnv Nak(string reason)
        {
            return new RDEnv { rpc = RDEnv.RDRPC.NAK, manufID = ManufacturerId, devID = DeviceId, payload = Encoding.ASCII.GetBytes(reason) };
        }

        private RDEnv Reply<T>(RDEnv.RDRPC rpc, T payload)
        {
            return new RDEnv { rpc = rpc, manufID = ManufacturerId, devID = DeviceId, payload = Encode(payload) };
        }

        internal static byte[] Encode<T>(T value)
        {
            var bytes = new MemoryStream();
            Serializer.Serialize(bytes, value);
            return bytes.ToArray();
        }

        /// <summary>An envelope without a payload carries an empty message.</summary>
        private static T Decode<T>(byte[] payload) => RpcMessenger.DecodeEnvelopePayload<T>(payload ?? new byte[0]);

        private static T Copy<T>(T value) => Serializer.DeepClone(value);
    }
}
