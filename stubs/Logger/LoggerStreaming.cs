// Part of the logger stand-in (see Program.cs): real-time streaming. After STARTSTREAM the logger
// sends chunked envelopes: its status (RDENV_RT_STREAM) every second and whenever the upper bits
// of its clock move on, its IP settings and comms client state every five seconds, and every
// 100 ms the slave samples (RDENV_SA380_STREAM) it measures: one per analogue input, and the
// EbiTrack values of unit 0, 8 bytes each (value, low 16 bits of the time, channel code).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DorbeVan.GeneratedProtoBufCode;

namespace LoggerStandIn
{
    public class Streamer
    {
        private readonly Logger _logger;
        private readonly Action<byte[]> _writeChunk;
        private volatile bool _stop;
        private Thread _thread;

        public Streamer(Logger logger, Action<byte[]> writeChunk)
        {
            _logger = logger;
            _writeChunk = writeChunk;
        }

        public void Start()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = "stream" };
            _thread.Start();
        }

        /// <summary>Returns once the streaming thread has written its last chunk.</summary>
        public void Stop()
        {
            _stop = true;
            if (_thread != null && _thread != Thread.CurrentThread)
                _thread.Join(2000);
        }

        private void Run()
        {
            try
            {
                for (int tick = 0; !_stop; tick++)
                {
                    foreach (var envelope in _logger.RealTimeEnvelopes(tick))
                        _writeChunk(Logger.Encode(envelope));
                    Thread.Sleep(100);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
        }
    }

    public partial class Logger
    {
        private const ushort AnalogueChannelCode = 0x2000, EbiTrackChannelCode = 0xA000;
        private ulong _lastStreamedStatus;

        internal IEnumerable<RDEnv> RealTimeEnvelopes(int tick)
        {
            lock (_lock)
            {
                ulong now = Now;
                var status = BuildStatus();
                status.tim = now;
                var envelopes = new List<RDEnv>();
                if (tick % 10 == 0 || now >> 16 != _lastStreamedStatus >> 16)
                {
                    _lastStreamedStatus = now;
                    envelopes.Add(Reply(RDEnv.RDRPC.RDENV_RT_STREAM, status));
                }
                if (tick % 50 == 0)
                {
                    envelopes.Add(Reply(RDEnv.RDRPC.RDENV_IP_INFO, status.gprsIP ?? status.ethIP));
                    envelopes.Add(Reply(RDEnv.RDRPC.RDENV_COMS_CLIST, status.comsCliStat));
                }
                var samples = new MemoryStream();
                foreach (var channel in _config.anaCfg?.aip ?? new List<RDAnaChCfg>())
                    if (channel.anaEnable && channel.anaScale != null)
                        WriteSample(samples, BitConverter.GetBytes(AnalogueValue(channel, now)), now, (ushort)(AnalogueChannelCode | channel.id));
                foreach (var value in EbiTrackValues(now))
                    WriteSample(samples, value.Value, now, (ushort)(EbiTrackChannelCode | value.Key));
                envelopes.Add(new RDEnv { rpc = RDEnv.RDRPC.RDENV_SA380_STREAM, manufID = ManufacturerId, devID = DeviceId, payload = samples.ToArray() });
                return envelopes;
            }
        }

        /// <summary>A signal between the channel's 4 mA and 20 mA values, with a 10 s period, phase shifted per channel.</summary>
        public static float AnalogueValue(RDAnaChCfg channel, ulong time)
        {
            double phase = 2 * Math.PI * ((time % 10000) / 10000.0 + channel.id / 10.0);
            return (float)(channel.anaScale.ma4 + (channel.anaScale.ma20 - channel.anaScale.ma4) * (0.5 + 0.4 * Math.Sin(phase)));
        }

        /// <summary>EbiTrack unit 0's values by database id: temperature, PSU volts, receiver status, relay and side-band readings.</summary>
        private static Dictionary<uint, byte[]> EbiTrackValues(ulong time)
        {
            float wave = (float)Math.Sin(2 * Math.PI * (time % 20000) / 20000.0);
            float upper = 30 + 5 * wave, lower = 28 - 5 * wave;
            return new Dictionary<uint, byte[]>
            {
                { 1, BitConverter.GetBytes(21.5f + wave) },
                { 2, BitConverter.GetBytes(24.0f + 0.2f * wave) },
                { 21, BitConverter.GetBytes(3u) },
                { 27, BitConverter.GetBytes(40 + 10 * wave) },
                { 28, BitConverter.GetBytes(20 + 5 * wave) },
                { 29, BitConverter.GetBytes(upper) },
                { 30, BitConverter.GetBytes(lower) },
                { 31, BitConverter.GetBytes((upper + lower) / 2) },
            };
        }

        private static void WriteSample(Stream samples, byte[] value, ulong time, ushort channel)
        {
            samples.Write(value, 0, 4);
            samples.Write(BitConverter.GetBytes((ushort)(time & 0xFFFF)), 0, 2);
            samples.Write(BitConverter.GetBytes(channel), 0, 2);
        }
    }
}
