/*
 * Presents batches of capture events and keeps the latest list of captures in a static array that
 * all callers share. CreateDataTable refills that array from the given presenters and filters it
 * into a table of time, tick and direction. GetCapEvt, FullCaptureRetrieved and
 * AddCapturesToAnalogueChart then read or update the same array, so they see whatever the last
 * CreateDataTable call with non-null events stored. Each instance wraps either a single capture or
 * an RDCapEvts batch and exposes its start time, tick range and per-capture presenters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using dPanel.Utility.ExtensionMethods;
using DorbeVan.GeneratedProtoBufCode;
using StripLine = System.Windows.Forms.DataVisualization.Charting.StripLine;

namespace dPanel.ViewModel.QueryResults
{
    public class CapturesEventsPresenter : EventsPresenter<CapturesEventPresenter>
    {
        public const string cepTimeLabel = "Time";
        public const string cepTickLabel = "Tick";
        public const string cepDirectionLabel = "Direction";
        private readonly RDCapEvts _rdCapEvts;
        private readonly DorbeVan.Utilities.JavaTime _time;
        private static readonly string[] DigitalStateDictionary = { "UP to DN", "DN to UP", "DN (initial state)", "UP (initial state)" };

        /// <summary>
        /// Shared by all instances and static methods; it stays null until CreateDataTable first
        /// receives a non-null event list.
        /// </summary>
        private static RDCapEvt[] captures;

        private readonly List<CapturesEventPresenter> _events = new List<CapturesEventPresenter>();

        /// <summary>
        /// Wraps one capture in an empty batch, so the tick range properties read that empty
        /// RDCapEvts rather than the capture itself.
        /// </summary>
        public CapturesEventsPresenter(RDCapEvt e)
        {
            _rdCapEvts = new RDCapEvts();
            _time = new DorbeVan.Utilities.JavaTime(e.tim);
            _events.Add(new CapturesEventPresenter(e));
        }

        public CapturesEventsPresenter(RDCapEvts rdCapEvts)
        {
            _rdCapEvts = rdCapEvts;
            // The batch carries no time of its own: it starts at its first capture.
            _time = new DorbeVan.Utilities.JavaTime(_rdCapEvts.evt.Count > 0 ? _rdCapEvts.evt[0].tim : 0);
            foreach (var evt in _rdCapEvts.evt)
                _events.Add(new CapturesEventPresenter(evt));
        }

        /// <summary>
        /// Linear search by tick that returns the first capture with a matching tick, or null when
        /// none matches.
        /// </summary>
        public static RDCapEvt GetCapEvt(ulong tickid)
        {
            for (var i = 0; i < captures.Length; i++)
                if (captures[i].tick == tickid)
                    return captures[i];
            return null;
        }

        /// <summary>
        /// Replaces every stored capture that has the same tick with the given one, so later
        /// lookups and chart strips use the full data. A null argument is ignored.
        /// </summary>
        public static void FullCaptureRetrieved(RDCapEvt evt)
        {
            if (evt == null)
                return;
            for (var i = 0; i < captures.Length; i++)
                if (captures[i].tick == evt.tick)
                    captures[i] = evt;
        }

        public static System.Data.DataTable CreateDataTable(IEnumerable<CapturesEventPresenter> evts, RDCfg cfg, uint capture, bool NR, bool Invalid, bool RN)
        {
            var table = new DataTable();

            table.CreateReadOnlyDataColumn(cepTimeLabel, typeof(String));
            table.CreateReadOnlyDataColumn(cepTickLabel, typeof(String));
            table.CreateReadOnlyDataColumn(cepDirectionLabel, typeof(String));
            if (evts != null)
            {
                // The array is rebuilt on each call with non-null events. When evts is null, the
                // array from the previous call is kept and filtered instead.
                captures = new RDCapEvt[] { };
                foreach (var evt in evts)
                {
                    Array.Resize(ref captures, captures.Length + 1);
                    captures[captures.Length - 1] = evt.evt;
                }
            }
            if (captures == null)
                return null;
            // With a null config the table is returned with its columns but no rows.
            if (captures != null && cfg != null)
            {
                foreach (var t in captures)
                {
                    var DirFlag = false;

                    // Direction 1 is kept when NR is set, -1 when RN is set, and 0 or any other
                    // value when Invalid is set.
                    switch (t.dir)
                    {
                        case 1: DirFlag = NR;
                            break;
                        case -1: DirFlag = RN;
                            break;
                        case 0:
                        default: DirFlag = Invalid;
                            break;
                    }
                    // Also drops captures from channels other than the selected one and its
                    // configured pair. For example, capture 2 with pair 3 keeps rows whose chNo is
                    // 2 or 3.
                    if (t.chNo != capture && t.chNo != cfg.capCfg.cap[(int) capture].pair)
                        DirFlag = false;

                    if ((DirFlag))
                    {
                        table.Rows.Add(new object[]{
                            new DorbeVan.Utilities.JavaTime(t.tim).DateTime.ToString("HH:mm:ss"),
                            t.tick,
                            CaptureDirectionString(t.dir)});
                    }
                }
            }
            return table;
        }

        public DateTime StartTime
        {
            get { return _time.DateTime; }
        }

        public ulong? FirstEventTick
        {
            // Null unless the batch marks tick1 as specified; LastEventTick does the same for
            // tick2.
            get { return _rdCapEvts.tick1Specified ? (ulong?)_rdCapEvts.tick1 : null; }
        }

        public ulong? LastEventTick
        {
            get { return _rdCapEvts.tick2Specified ? (ulong?)_rdCapEvts.tick2 : null; }
        }

        public IEnumerable<CapturesEventPresenter> Events
        {
            get { return _events; }
        }

        public static string CaptureDirectionString(RDCapCfg caps, RDCapture c)
        {
            return CaptureDirectionString(c.dir);
        }

        /// <summary>
        /// Maps 1 to "N-R", -1 to "R-N", and any other value to "Invalid".
        /// </summary>
        public static string CaptureDirectionString(int Direction)
        {
            switch (Direction)
            {
                case -1:
                    return "R-N";
                case 1:
                    return "N-R";
                case 0:
                    return "Invalid";
            }
            return "Invalid";
        }

        /// <summary>
        /// Returns the time of day as a fraction of a day: the remainder after whole days, divided
        /// by the length of a day in ms. So 43,200,000 ms past midnight gives 0.5.
        /// </summary>
        public static double GetStripTime(double jt)
        {
            var DaysInMs = (double) (24*60*60*1000);
            var time = jt%DaysInMs/DaysInMs;
            return time;
        }

        private static void AddCapturesToAnalogueChartAddStrip(ChartArea ca, ulong StripStart, ulong StripWidth,
                                                               Color orange, string text)
        {
            // Zero-width strips are skipped.
            if (StripWidth == 0)
                return;
            var sl = new StripLine
                         {
                             ToolTip = text,
                             StripWidthType = DateTimeIntervalType.Milliseconds,
                             StripWidth = StripWidth,
                             IntervalOffsetType = DateTimeIntervalType.Milliseconds,
                             IntervalOffset = GetStripTime(StripStart),
                             BackColor = Color.FromArgb(64, orange)
                         };
            Debug.WriteLine("{0} {1} {2} {3} {4} {5}", sl.ToString(), sl.IntervalOffset, sl.StripWidth, 0, 0, 0);
            // Strips wider than 30000 or with a negative offset are not added to the axis; they
            // are only noted on the debug output.
            if (sl.StripWidth > 30000 || sl.IntervalOffset < 0)
                Debug.WriteLine("Broke");
            else
                ca.AxisX.StripLines.Add(sl);
        }

        /// <summary>
        /// Clears the X-axis strips of the first chart area, then draws strips for each stored
        /// capture on the given channel. Each strip is labelled with the name configured for the
        /// capture's chNo. Any exception ends the drawing silently and keeps the strips added so
        /// far.
        /// </summary>
        public static void AddCapturesToAnalogueChart(RDCfg cfg, int channel, Chart chart)
        {
            try
            {
                if (captures == null)
                    return;
                ChartArea ca = chart.ChartAreas[0];
                ca.AxisX.StripLines.Clear();
                foreach (var c in captures)
                {
                    if (c.capchan == channel)
                    {
                        string text = cfg.capCfg.cap[(int) c.chNo].name;
                        // The orange strip spans from start time to capture time only when both
                        // are nonzero and the start is earlier.
                        if (c.starttim < c.tim)
                            if (c.starttim != 0 && c.tim != 0)
                            {
                                AddCapturesToAnalogueChartAddStrip(ca, c.starttim, c.tim - c.starttim, Color.Orange,
                                                                   text);
                            }
                        // The red strip starts at the capture time and is 10 ms wide per sample,
                        // so 50 samples give 500.
                        AddCapturesToAnalogueChartAddStrip(ca, c.tim, 10*c.nsamples, Color.Red, text);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
