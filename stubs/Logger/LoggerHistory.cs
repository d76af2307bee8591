// Part of the logger stand-in (see Program.cs): the events it logs over its own time, and the
// GETHIST queries that page through them. Each second it measures EbiTrack unit 0 (temperature,
// PSU volts and average side-band current as analogue channels 1, 2 and 31; relay volts/current
// and the side-band currents as paired channels 27 and 29), logs the relay output's changes
// (digital channel 0), a side-band error (channel 20) when the lower side-band current falls
// below its threshold, and an event for each enabled capture on each relay change. It logs the
// unit's parameters (channel 15) at start and with each new config, and a syslog entry for what
// it does. SDQUICKFORMAT empties the log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DorbeVan.GeneratedProtoBufCode;

namespace LoggerStandIn
{
    public partial class Logger
    {
        private const uint DigitalQuery = 0, AnalogueQuery = 1, CapturesQuery = 2, SyslogQuery = 3, EbiTrackQuery = 5;
        private const uint TimeToTime = 0, TickToTime = 1, TimeToTick = 2;
        private const uint SideBandErrorCode = 3;
        private const float SideBandThreshold = 24f;
        private static readonly DateTime Year2000 = new DateTime(2000, 1, 1);

        private readonly List<LoggedEvent> _events = new List<LoggedEvent>();
        private ulong _nextTick = 1;
        private uint? _relayState;
        private float _lowerSideBand = float.MaxValue;
        private Timer _measuring;

        private class LoggedEvent
        {
            public ulong Tick, Time;
            public uint Type, Channel;
            public object Item;
        }

        /// <summary>Starts the measurements that the logger logs each second.</summary>
        internal void StartLogging()
        {
            lock (_lock)
            {
                Log(1, "System startup");
                LogUnitParameters();
            }
            _measuring = new Timer(_ => { lock (_lock) Measure(Now); }, null, 0, 1000);
        }

        internal void StopLogging()
        {
            _measuring?.Dispose();
        }

        /// <summary>The syslog as "time text" lines.</summary>
        public IList<string> Syslog
        {
            get
            {
                lock (_lock)
                    return _events.Where(e => e.Type == SyslogQuery).Select(e => (RDSyslog)e.Item)
                                  .Select(s => new DorbeVan.Utilities.JavaTime(s.tim).DateTime.ToString("yyyy-MM-dd HH:mm:ss") + " " + s.freetxt).ToList();
            }
        }

        private void Record(uint type, uint channel, object item)
        {
            _events.Add(new LoggedEvent { Tick = _nextTick++, Time = Now, Type = type, Channel = channel, Item = item });
        }

        private void Log(uint code, string text)
        {
            Record(SyslogQuery, code, new RDSyslog { tim = Now, code = code, freetxt = text });
        }

        private void LogUnitParameters()
        {
            var unit = _config.ebiCfg?.ebt.FirstOrDefault();
            Record(EbiTrackQuery, 15, new RDEbiUnitEvt { parms = { _config.unitCfg?.serNo ?? 0, 0, 0, unit?.keyNo ?? 0, unit?.id ?? 0, BitConverter.ToUInt32(BitConverter.GetBytes(SideBandThreshold), 0) } });
        }

        private void EraseEvents()
        {
            _events.Clear();
        }

        private void Measure(ulong now)
        {
            var values = EbiTrackValues(now).ToDictionary(v => v.Key, v => BitConverter.ToSingle(v.Value, 0));
            foreach (uint channel in new uint[] { 1, 2, 31 })
                Record(EbiTrackQuery, channel, new RDAnaEvt { val = values[channel] });
            Record(EbiTrackQuery, 27, new RDAnaPrEvt { val1 = values[27], val2 = values[28] });
            Record(EbiTrackQuery, 29, new RDAnaPrEvt { val1 = values[29], val2 = values[30] });

            uint relay = (uint)(now / 5000 % 2);
            if (relay != _relayState)
            {
                Record(EbiTrackQuery, 0, new RDDigEvt { chNo = 0, name = "Relay output", upDn = relay });
                if (_relayState != null)
                    foreach (var capture in _config.capCfg?.cap.Where(c => c.enable) ?? Enumerable.Empty<RDCapture>())
                        Record(CapturesQuery, capture.id, new RDCapEvt { chNo = capture.id, tim = now, starttim = now - 1000, etrigtim = now, dir = relay == 1 ? 1 : -1, capchan = capture.chan });
                _relayState = relay;
            }
            if (values[30] < SideBandThreshold && _lowerSideBand >= SideBandThreshold)
                Record(EbiTrackQuery, 20, new RDEbiErEvt { chNo = SideBandErrorCode, secs = (uint)(DateTime.UtcNow - Year2000).TotalSeconds });
            _lowerSideBand = values[30];
        }

        /// <summary>
        /// Answers a GETHIST query with at most its limit of the events of its data type and
        /// channel in its range (times, or a start tick), in the reply its callers expect.
        /// </summary>
        private RDEnv History(RDQuery query)
        {
            if (query == null)
                return Nak("Query could not be decoded");
            var found = _events.Where(e => e.Type == query.dType && (!query.chNoSpecified || e.Channel == query.chNo) &&
                                           (query.sType == TickToTime || query.sType == 3 ? e.Tick >= query.start : e.Time >= query.start) &&
                                           (query.sType == TimeToTick || query.sType == 3 ? e.Tick <= query.end : e.Time <= query.end))
                               .Take(query.limitSpecified ? (int)query.limit : 50).ToList();
            ulong tim = found.Count > 0 ? found[0].Time : 0;
            switch (query.dType == EbiTrackQuery ? EbiTrackReply(query.chNo) : query.dType)
            {
                case AnalogueQuery:
                    var ana = new RDAnaEvts { chNo = query.chNo, tim = tim };
                    ana.evt.AddRange(found.Select((e, i) => new RDAnaEvt { val = ((RDAnaEvt)e.Item).val, timeDelta = Delta(found, i), tick = e.Tick }));
                    return Reply(RDEnv.RDRPC.SENDANA, Ticks(ana, found, (t1, t2) => { ana.tick1 = t1; ana.tick2 = t2; }));
                case 27:
                    var paired = new RDAnaPrEvts { chNo = query.chNo, tim = tim };
                    paired.evt.AddRange(found.Select((e, i) => new RDAnaPrEvt { val1 = ((RDAnaPrEvt)e.Item).val1, val2 = ((RDAnaPrEvt)e.Item).val2, timeDelta = Delta(found, i), tick = e.Tick }));
                    return Reply(RDEnv.RDRPC.SENDPAIR, Ticks(paired, found, (t1, t2) => { paired.tick1 = t1; paired.tick2 = t2; }));
                case DigitalQuery:
                    var digital = new RDDigEvts { tim = tim };
                    digital.evt.AddRange(found.Select((e, i) => new RDDigEvt { chNo = ((RDDigEvt)e.Item).chNo, name = ((RDDigEvt)e.Item).name, upDn = ((RDDigEvt)e.Item).upDn, timeDelta = Delta(found, i), tick = e.Tick }));
                    return Reply(RDEnv.RDRPC.SENDDIG, Ticks(digital, found, (t1, t2) => { digital.tick1 = t1; digital.tick2 = t2; }));
                case 20:
                    var errors = new RDEbiErEvts { tim = tim };
                    errors.evt.AddRange(found.Select((e, i) => new RDEbiErEvt { chNo = ((RDEbiErEvt)e.Item).chNo, secs = ((RDEbiErEvt)e.Item).secs, timeDelta = Delta(found, i), tick = e.Tick }));
                    return Reply(RDEnv.RDRPC.SENDEBIERR, Ticks(errors, found, (t1, t2) => { errors.tick1 = t1; errors.tick2 = t2; }));
                case 15:
                    var units = new RDEbiUnitEvts { tim = tim };
                    units.evt.AddRange(found.Select((e, i) => { var u = new RDEbiUnitEvt { timeDelta = Delta(found, i), tick = e.Tick }; u.parms.AddRange(((RDEbiUnitEvt)e.Item).parms); return u; }));
                    return Reply(RDEnv.RDRPC.SENDEBIUNIT, Ticks(units, found, (t1, t2) => { units.tick1 = t1; units.tick2 = t2; }));
                case CapturesQuery:
                    var captures = new RDCapEvts();
                    captures.evt.AddRange(found.Select(e => { var c = Copy((RDCapEvt)e.Item); c.tick = e.Tick; return c; }));
                    return Reply(RDEnv.RDRPC.SENDCAPS, Ticks(captures, found, (t1, t2) => { captures.tick1 = t1; captures.tick2 = t2; }));
                case SyslogQuery:
                    var syslogs = new RDSyslogs { tim = tim };
                    syslogs.sl.AddRange(found.Select(e => (RDSyslog)e.Item));
                    return Reply(RDEnv.RDRPC.SENDSYSLOG, Ticks(syslogs, found, (t1, t2) => { syslogs.tick1 = t1; syslogs.tick2 = t2; }));
                default:
                    return Nak("No history of data type " + query.dType + " channel " + query.chNo);
            }
        }

        /// <summary>The kind of EbiTrack history a channel holds, told apart as HistoricQuery's reply RPCs tell it.</summary>
        private static uint EbiTrackReply(uint channel)
        {
            switch (channel)
            {
                case 1: case 2: case 31: return AnalogueQuery;
                case 27: case 29: return 27;
                case 0: return DigitalQuery;
                case 20: case 15: return channel;
                default: return uint.MaxValue;
            }
        }

        /// <summary>Milliseconds from an event to the next one returned; 0 for the last.</summary>
        private static uint Delta(List<LoggedEvent> found, int i)
        {
            return i + 1 < found.Count ? (uint)(found[i + 1].Time - found[i].Time) : 0;
        }

        /// <summary>Sets the first and last ticks when there are events.</summary>
        private static T Ticks<T>(T events, List<LoggedEvent> found, Action<ulong, ulong> set)
        {
            if (found.Count > 0)
                set(found[0].Tick, found[found.Count - 1].Tick);
            return events;
        }

    }
}
