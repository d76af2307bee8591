/*
 * Presents a batch of EBI Track unit events. The constructor turns the batch start time and each
 * event's time delta into an absolute time for each EbiTrackUnitEventPresenter. CreateDataTable
 * lays those presenters out as read-only rows of time, serial numbers, mod state, frequency and
 * threshold. The tick range properties report the batch's tick1 and tick2 only when the batch
 * marks them as specified.
 */
using System;
using System.Collections.Generic;
using dPanel.Utility.ExtensionMethods;
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.QueryResults
{
    public class EbiTrackUnitEventsPresenter : EventsPresenter<EbiTrackUnitEventPresenter>
    {
        private readonly RDEbiUnitEvts _rdEbiUnitEvts;
        private readonly DorbeVan.Utilities.JavaTime _time;
        private readonly List<EbiTrackUnitEventPresenter> _events = new List<EbiTrackUnitEventPresenter>();

        public EbiTrackUnitEventsPresenter(RDEbiUnitEvts rdEbiUnitEvts)
        {
            _rdEbiUnitEvts = rdEbiUnitEvts;
            _time = new DorbeVan.Utilities.JavaTime(_rdEbiUnitEvts.tim);
            // A copy of the start time, so moving it forward in the loop leaves StartTime alone.
            var time = new DorbeVan.Utilities.JavaTime(_rdEbiUnitEvts.tim);
            foreach (var evt in _rdEbiUnitEvts.evt)
            {
                _events.Add(new EbiTrackUnitEventPresenter(time.DateTime, evt.parms));
                // Times accumulate: each event is stamped before its own delta is added. With
                // deltas 20 and 30, the first three events fall at start, start+20 ms and start+50
                // ms.
                time.MilliSecondsSinceBaseDate += evt.timeDelta;
            }
        }

        public DateTime StartTime
        {
            get { return _time.DateTime; }
        }

        public ulong? FirstEventTick
        {
            // Null unless the batch marks tick1 as specified; LastEventTick does the same for
            // tick2.
            get { return _rdEbiUnitEvts.tick1Specified ? (ulong?)_rdEbiUnitEvts.tick1 : null; }
        }

        public ulong? LastEventTick
        {
            get { return _rdEbiUnitEvts.tick2Specified ? (ulong?)_rdEbiUnitEvts.tick2 : null; }
        }

        public IEnumerable<EbiTrackUnitEventPresenter> Events
        {
            get { return _events; }
        }

        public static System.Data.DataTable CreateDataTable(IEnumerable<EbiTrackUnitEventPresenter> evts)
        {
            var table = new System.Data.DataTable();
            const string dateColumnName = "Time";
            const string sernColumnName = "Unit Serial No.";
            const string modsColumnName = "Mod State";
            const string freqColumnName = "Frequency";
            const string kysnColumnName = "Key Serial No.";
            const string assnColumnName = "Master Key Serial No.";
            const string thresholdColumnName = "Threshold (mA)";
            table.CreateReadOnlyDataColumn(dateColumnName, typeof(String));
            table.CreateReadOnlyDataColumn(sernColumnName, typeof(uint));
            table.CreateReadOnlyDataColumn(modsColumnName, typeof(uint));
            table.CreateReadOnlyDataColumn(freqColumnName, typeof(uint));
            table.CreateReadOnlyDataColumn(kysnColumnName, typeof(uint));
            table.CreateReadOnlyDataColumn(assnColumnName, typeof(uint));
            table.CreateReadOnlyDataColumn(thresholdColumnName, typeof(float));
            // With null input the caller still gets all seven columns, with no rows.
            if (evts == null)
                return table;
            foreach (var evt in evts)
                table.Rows.Add(new object[]
                {
                    evt.Time.ToString("HH:mm:ss.fff"),
                    evt.Sern,
                    evt.Mods,
                    evt.Freq,
                    evt.Kysn,
                    evt.Assn,
                    evt.Ithr
                });
            return table;
        }


    }
}
