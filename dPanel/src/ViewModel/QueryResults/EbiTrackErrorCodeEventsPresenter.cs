/*
 * Turns a batch of EBI track error-code events into per-event presenters with absolute times, and
 * builds a read-only DataTable of such presenters for display. Each event's time is the batch
 * start time plus the sum of the earlier events' time deltas, added as milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dPanel.Utility.ExtensionMethods;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;

namespace dPanel.ViewModel.QueryResults
{
    public class EbiTrackErrorCodeEventsPresenter : EventsPresenter<EbiTrackErrorCodeEventPresenter>
    {
        private readonly RDEbiErEvts _rdEbiErEvts;
        private readonly JavaTime _time;

        private readonly List<EbiTrackErrorCodeEventPresenter> _events = new List<EbiTrackErrorCodeEventPresenter>();

        public EbiTrackErrorCodeEventsPresenter(RDEbiErEvts rdEbiErEvts)
        {
            _rdEbiErEvts = rdEbiErEvts;
            _time = new JavaTime(_rdEbiErEvts.tim);

            // A second JavaTime serves as the running clock and is advanced per event, while _time
            // keeps the start time for StartTime.
            var time = new JavaTime(_rdEbiErEvts.tim);
            foreach (var evt in _rdEbiErEvts.evt)
            {
                _events.Add(new EbiTrackErrorCodeEventPresenter(time.DateTime, evt.chNo, evt.secs));
                // The delta is added after the event is recorded, so the first event gets the
                // start time. With deltas 100 and 250, two events fall at T and T+100 ms.
                time.MilliSecondsSinceBaseDate += evt.timeDelta;
            }
        }

        public DateTime StartTime => _time.DateTime;

        /// <summary>
        /// Ticks are null when the batch's Specified flag for them is not set.
        /// </summary>
        public ulong? FirstEventTick => _rdEbiErEvts.tick1Specified ? _rdEbiErEvts.tick1 : (ulong?)null;
        public ulong? LastEventTick => _rdEbiErEvts.tick2Specified ? (ulong?)_rdEbiErEvts.tick2 : null;

        public IEnumerable<EbiTrackErrorCodeEventPresenter> Events => _events;

        public static DataTable CreateDataTable(IEnumerable<EbiTrackErrorCodeEventPresenter> evts)
        {
            var dataTable = new DataTable();

            // create columns
            dataTable.CreateReadOnlyDataColumn("Time", typeof(DateTime));
            dataTable.CreateReadOnlyDataColumn("Error Code", typeof(string));
            dataTable.CreateReadOnlyDataColumn("EBI Track Timestamp", typeof(DateTime));

            // A null input still yields a table with its three columns and no rows.
            if (evts == null)
                return dataTable;

            // for each event add a row of values
            foreach (var evt in evts)
                dataTable.Rows.Add(evt.Time, evt.ErrorCode, evt.EbiTrackTimestamp);

            return dataTable;
        }
    }
}
