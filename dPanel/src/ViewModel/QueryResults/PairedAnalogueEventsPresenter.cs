/*
 * Wraps one block of paired analogue events, turning its start time and per-event deltas into an
 * absolute time for each event. It exposes the channel, the optional tick range and the events.
 * The constructor computes all event times once. The static helpers then copy any event sequence
 * into a read-only DataTable or into the first two chart series.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using DorbeVan.GeneratedProtoBufCode;
using dPanel.Utility.ExtensionMethods;
using DorbeVan.Utilities;

namespace dPanel.ViewModel.QueryResults
{
    public class PairedAnalogueEventsPresenter : EventsPresenter<PairedAnalogueEventPresenter>
    {
        private readonly RDAnaPrEvts _rdAnaPrEvts;
        private readonly JavaTime _time;

        readonly List<PairedAnalogueEventPresenter> _events = new List<PairedAnalogueEventPresenter>();

        public PairedAnalogueEventsPresenter(RDAnaPrEvts rdAnaPrEvts)
        {
            _rdAnaPrEvts = rdAnaPrEvts;
            _time = new JavaTime(_rdAnaPrEvts.tim);

            // A copy of the start time, so moving it forward in the loop leaves StartTime alone.
            JavaTime currentTime = new JavaTime(_rdAnaPrEvts.tim);
            foreach (RDAnaPrEvt evt in _rdAnaPrEvts.evt)
            {
                // Each event is stamped before its own delta is added, so a delta is the gap to
                // the next event. Start T with deltas 10 and 20 gives events at T and T+10, and
                // the final delta affects none.
                _events.Add(new PairedAnalogueEventPresenter(currentTime.DateTime, evt.val1, evt.val2));
                currentTime.MilliSecondsSinceBaseDate += evt.timeDelta;
            }
        }

        public UInt32 ChannelNumber
        {
            get { return _rdAnaPrEvts.chNo; }
        }

        public DateTime StartTime
        {
            get { return _time.DateTime; }
        }

        public ulong? FirstEventTick
        {
            // The value is null when the tick was not specified, so callers can tell a missing
            // tick from zero.
            get { return !_rdAnaPrEvts.tick1Specified ? (ulong?)null : _rdAnaPrEvts.tick1; }
        }

        public ulong? LastEventTick
        {
            get { return !_rdAnaPrEvts.tick2Specified ? (ulong?)null : _rdAnaPrEvts.tick2; }
        }

        public IEnumerable<PairedAnalogueEventPresenter> Events
        {
            get { return _events; }
        }

        public static DataTable CreateDataTable(uint channel, IEnumerable<PairedAnalogueEventPresenter> evts)
        {
            string upperSideBandCurrent;
            string lowerSideBandCurrent;
            // Channel 27 gets different headings for the two value columns; every other channel
            // gets the side-band headings.
            if (channel == 27)
            {
                upperSideBandCurrent = "Relay Voltage";
                lowerSideBandCurrent = "Relay Current";
            }
            else
            {
                upperSideBandCurrent = "Upper Side-band Current";
                lowerSideBandCurrent = "Lower Side-band Current";
            }

            var dataTable = new DataTable();
            dataTable.CreateReadOnlyDataColumn("Time", typeof(string));
            dataTable.CreateReadOnlyDataColumn(upperSideBandCurrent, typeof(Single));
            dataTable.CreateReadOnlyDataColumn(lowerSideBandCurrent, typeof(Single));

            // Only the time of day is kept, to milliseconds. A null sequence leaves a table with
            // columns and no rows.
            if (evts != null)
                foreach (PairedAnalogueEventPresenter evt in evts)
                    dataTable.Rows.Add(new object[] { evt.Time.ToString("HH:mm:ss.fff"), evt.Value1, evt.Value2 });

            return dataTable;
        }

        public static void AddEventsToChart(IEnumerable<PairedAnalogueEventPresenter> evts, Chart chart)
        {
            // Needs a chart with at least two series and one chart area. Both series are emptied
            // and the zoom reset first, so repeated calls replace points instead of appending
            // them.
            chart.Series[0].Points.Clear();
            chart.Series[1].Points.Clear();
            chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);

            if (evts != null)
                foreach (PairedAnalogueEventPresenter evt in evts)
                {
                    chart.Series[0].Points.AddXY(evt.Time, evt.Value1);
                    chart.Series[1].Points.AddXY(evt.Time, evt.Value2);
                }
        }
    }
}
