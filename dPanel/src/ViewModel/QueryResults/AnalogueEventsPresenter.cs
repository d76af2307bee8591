using System;
using System.Collections.Generic;
using dPanel.Utility.ExtensionMethods;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;

namespace dPanel.ViewModel.QueryResults
{
    /// <summary>
    /// Wraps one RDAnaEvts message. Event presenters are built once in the constructor, so later
    /// changes to the message do not reach Events.
    /// </summary>
    public class AnalogueEventsPresenter : EventsPresenter<AnalogueEventPresenter>
    {

        private readonly RDAnaEvts _rdAnaEvts;
        private readonly JavaTime _time;
        private readonly List<AnalogueEventPresenter> _events = new List<AnalogueEventPresenter>();

        public AnalogueEventsPresenter(RDAnaEvts rdAnaEvts)
        {
            _rdAnaEvts = rdAnaEvts;
            _time = new JavaTime(_rdAnaEvts.tim);
            // Each event's time is the message time plus the sum of the deltas of the events
            // before it. For example, with tim T and deltas 100 and 250, the events fall at T,
            // T+100 and T+350. The last event's delta is added but never used.
            JavaTime stepTime = new JavaTime(_rdAnaEvts.tim);
            foreach (RDAnaEvt evt in _rdAnaEvts.evt)
            {
                _events.Add(new AnalogueEventPresenter(stepTime.DateTime, evt.val, evt.tick));
                stepTime.MilliSecondsSinceBaseDate += evt.timeDelta;
            }
        }

        /// <summary>
        /// Gets the analogue channel number used for this set of data
        /// </summary>
        public uint ChannelNumber
        {
            get { return _rdAnaEvts.chNo; }
        }

        /// <summary>
        /// Gets the time of the first event in this query result
        /// </summary>
        public DateTime StartTime
        {
            get { return _time.DateTime; }
        }

        /// <summary>
        /// Gets the tick number corresponding to the first event in this query result (or null if a tick number isn't available)
        /// </summary>
        public ulong? FirstEventTick
        {
            // The Specified flag tells an absent field apart from a real tick of 0, so callers get
            // null rather than 0.
            get { return _rdAnaEvts.tick1Specified ? (ulong?)_rdAnaEvts.tick1 : null; }
        }

        /// <summary>
        /// Gets the tick number corresponding to the last event in this query result (or null if a tick number isn't available)
        /// </summary>
        public ulong? LastEventTick
        {
            get { return _rdAnaEvts.tick2Specified ? (ulong?)_rdAnaEvts.tick2 : null; }
        }

        public IEnumerable<AnalogueEventPresenter> Events
        {
            get { return _events; }
        }

        /// <summary>
        /// [This method doesn't belong in this ViewModel class because it creates a UI object - it should really be in some helper type]
        /// Creates a data table with one row for each event
        /// </summary>
        /// <param name="evts">The events to be presented</param>
        /// <returns>A Datatable containing the header and row data for the specified events</returns>
        public static DataTable CreateDataTable(IEnumerable<AnalogueEventPresenter> evts, uint channel = 0)
        {
            DataTable table = new DataTable();

            table.CreateReadOnlyDataColumn("Time", typeof(string));
            table.CreateReadOnlyDataColumn("Tick", typeof(UInt64));

            // Only channels 1, 2 and 31 get a named unit header. Any other channel, including the
            // default 0, gets "Sample". The column type is float in every case.
            switch (channel)
            {
                case 1:
                    table.CreateReadOnlyDataColumn("Temperature (°C)", typeof(float));
                    break;
                case 2:
                    table.CreateReadOnlyDataColumn("Voltage (V)", typeof(float));
                    break;
                case 31:
                    table.CreateReadOnlyDataColumn("Current (mA)", typeof(float));
                    break;
                default:
                    table.CreateReadOnlyDataColumn("Sample", typeof(float));
                    break;
            }

            // A null input still returns the three columns, so a bound grid shows headers with no
            // rows.
            if (evts == null)
                return table;

            // Row values must stay in the same order as the columns created above.
            foreach (AnalogueEventPresenter evt in evts)
                table.Rows.Add(new object[] { evt.Time.ToString("HH:mm:ss.fff"), evt.Tick, evt.Sample });

            return table;
        }

        /// <summary>
        /// [This method doesn't belong in this ViewModel class because it manipulates a UI object - it should really be in some helper or extension method class]
        /// Adds all of the specified events to the chart
        /// </summary>
        /// <param name="evts">The events to add to the chart</param>
        /// <param name="chart">The chart to add events to</param>
        public static void AddEventsToChart(IEnumerable<AnalogueEventPresenter> evts, Chart chart)
        {
            // Remove previous chart values
            chart.Series[0].Points.Clear();
            // Resetting zoom before adding points stops an earlier zoom from hiding the new data
            // range.
            chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);

            // A null input leaves the chart cleared rather than showing the previous data.
            if (evts == null)
                return;

            // Add points to chart
            foreach (AnalogueEventPresenter evt in evts)
            {
                // X values are DateTime, so the axis is time based.
                chart.Series[0].Points.AddXY(evt.Time, evt.Sample);
            }
        }
    }
}
