/*
 * Presents a batch of digital input events and formats them into DataTables. The constructor turns
 * the batch start time and each event's time delta into an absolute time for each
 * DigitalEventPresenter. CreateLoggerDataTable shows logger inputs, with names taken from the
 * config when an event has none. CreateEbiTrackDataTable shows the EBI Track status channels,
 * decoded by the two private helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dPanel.Utility.ExtensionMethods;
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.QueryResults
{
    public class DigitalEventsPresenter : EventsPresenter<DigitalEventPresenter>
    {
        /// <summary>
        /// Indexed by the event's UpDn value from 0 to 3: the two transitions first, then the two
        /// initial states.
        /// </summary>
        private static readonly string[] DigitalStateDictionary = { "UP to DN", "DN to UP", "DN (initial state)", "UP (initial state)" };

        private readonly RDDigEvts _rdDigEvts;
        private readonly DorbeVan.Utilities.JavaTime _time;
        private readonly List<DigitalEventPresenter> _events = new List<DigitalEventPresenter>();

        public DigitalEventsPresenter(RDDigEvts rdDigEvts)
        {
            _rdDigEvts = rdDigEvts;
            _time = new DorbeVan.Utilities.JavaTime(_rdDigEvts.tim);
            // A second JavaTime is stepped through the loop so that _time keeps the batch start.
            var time = new DorbeVan.Utilities.JavaTime(_rdDigEvts.tim);
            foreach (var evt in _rdDigEvts.evt)
            {
                _events.Add(new DigitalEventPresenter(time.DateTime, evt.chNo, evt.name, evt.upDn, evt.tick));
                // Each event is stamped before its own delta is added. With deltas 5 and 10, the
                // first three events fall at start, start+5 ms and start+15 ms.
                time.MilliSecondsSinceBaseDate += evt.timeDelta;
            }
        }

        public DateTime StartTime
        {
            get { return _time.DateTime; }
        }

        public ulong? FirstEventTick
        {
            get { return _rdDigEvts.tick1Specified ? (ulong?)_rdDigEvts.tick1 : null; }
        }

        public ulong? LastEventTick
        {
            get { return _rdDigEvts.tick2Specified ? (ulong?)_rdDigEvts.tick2 : null; }
        }

        public IEnumerable<DigitalEventPresenter> Events
        {
            get { return _events; }
        }

        public static DataTable CreateLoggerDataTable(IEnumerable<DigitalEventPresenter> evts, RDCfg cfg)
        {
            var table = new DataTable();
            const string dateColumnName = "Time";
            const string tickColumnName = "Tick";
            const string channelColumnName = "Channel";
            const string nameColumnName = "Name";
            const string eventColumnName = "Event";

            table.CreateReadOnlyDataColumn(dateColumnName, typeof(String));
            table.CreateReadOnlyDataColumn(tickColumnName, typeof(ulong));
            table.CreateReadOnlyDataColumn(channelColumnName, typeof(uint));
            table.CreateReadOnlyDataColumn(nameColumnName, typeof(string));
            table.CreateReadOnlyDataColumn(eventColumnName, typeof(string));
            // With null events or a null config, the table has its columns but no rows.
            if (evts == null || cfg == null)
                return table;
            foreach (var evt in evts)
            {
                // Values beyond the table show as the raw number, so an UpDn of 7 appears as "7".
                var upDnDescription = evt.UpDn < DigitalStateDictionary.Length
                    ? DigitalStateDictionary[evt.UpDn]
                    : evt.UpDn.ToString();
                // An event with an empty name takes the name configured for its channel in dipCfg,
                // so the channel must be a valid index there.
                table.Rows.Add(new object[]
                {
                    evt.Time.ToString("HH:mm:ss.fff"),
                    evt.Tick,
                    evt.Channel,
                    evt.Name == "" ? cfg.dipCfg.dip[(int)evt.Channel].name : evt.Name,
                    upDnDescription
                });
            }
            return table;
        }

        public static System.Data.DataTable CreateEbiTrackDataTable(IEnumerable<DigitalEventPresenter> evts, RDCfg cfg)
        {
            var table = new System.Data.DataTable();
            const string dateColumnName = "Time";
            const string channelColumnName = "Channel";
            const string eventColumnName = "Event";

            table.CreateReadOnlyDataColumn(dateColumnName, typeof(String));
            table.CreateReadOnlyDataColumn(channelColumnName, typeof(string));
            table.CreateReadOnlyDataColumn(eventColumnName, typeof(string));
            // The config is only checked for null here and is not read when building the rows.
            if (evts == null || cfg == null)
                return table;
            foreach (var evt in evts)
            {
                // Only the low 8 bits select the channel, so 0x120 is treated as 32.
                var channel = evt.Channel & 0xff;
                table.Rows.Add(new object[]
                {
                    evt.Time.ToString("HH:mm:ss.fff"),
                    GetEbiTrackDigitalChannelName(channel),
                    GetEbiTrackUpDownDescription(channel, evt.UpDn)
                });
            }
            return table;
        }

        private static string GetEbiTrackDigitalChannelName(uint channel)
        {
            if (channel == 0) return "Connection Status";
            if (channel == 32) return "Internal Error Status";
            return "UNKNOWN";
        }

        /// <summary>
        /// Only channels 0 and 32 are known. For them, UpDn 0 to 3 maps to the two transitions and
        /// then the two initial states; anything else gives "UNKNOWN".
        /// </summary>
        private static string GetEbiTrackUpDownDescription(uint channel, uint upDown)
        {
            string[] dec;
            if (channel == 0)
            {
                dec = new[] { "Connected", "Disconnected", "Connected (initial)", "Disconnected (initial)" };
            }
            else if (channel == 32)
            {
                dec = new[] { "Error Free", "Error", "Error Free (initial)", "Error (initial)" };
            }
            else
            {
                return "UNKNOWN";
            }
            return upDown < 4 ? dec[upDown]: "UNKNOWN";
        }
    }
}
