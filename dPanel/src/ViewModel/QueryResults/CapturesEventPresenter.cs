/*
 * Turns one captured sample run, an RDCapEvt, into table rows or chart points. The samples in val
 * are treated as evenly spaced: the first is at starttim and each later one is tdelta milliseconds
 * after the previous, stepped with JavaTime.addms. AxisXMinimum and AxisXMaximum return chart
 * x-axis bounds in the raw units that TimeForGraph passes through unchanged. The five-argument
 * constructor fills the row properties instead of evt.
 */
using System;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;
using dPanel.Utility.ExtensionMethods;

namespace dPanel.ViewModel.QueryResults
{
    public class CapturesEventPresenter : EventPresenter
    { 
        public const string cepTimeLabel = "Time";
        public const string cepTickLabel = "Tick";
        public const string cepValueLabel = "Value";

        public RDCapEvt evt;

        public DateTime Time { get; private set; }
        public uint Channel { get; private set; }
        public string Name { get; private set; }
        public uint UpDn { get; private set; }
        public ulong Tick { get; set; }

        public CapturesEventPresenter(DateTime time, uint channel, string name, uint upDown, ulong tick)
        {
            Time = time;
            Channel = channel;
            Name = name;
            UpDn = upDown;
            Tick = tick;
        }

        public CapturesEventPresenter(RDCapEvt e)
        {
            evt = e;
        }

        public static double AxisXMaximum(RDCapEvt c)
        {
            // This adds a fixed 10 per sample to tim, whatever tdelta is. For example, tim 1000
            // with 50 samples gives 1500.
            return TimeForGraph(c.tim + (10UL * (uint)c.val.Count));
        }
        public static double AxisXMinimum(RDCapEvt c)
        {
            return TimeForGraph(c.starttim);
        }
        private static double TimeForGraph(ulong t)
        {
            return t;
        }
        public static DataTable CreateDataTable(RDCapEvt e)
        {
            DataTable dt = new DataTable();

            dt.CreateReadOnlyDataColumn(cepTimeLabel, typeof(String));
            dt.CreateReadOnlyDataColumn(cepValueLabel, typeof(String));

            JavaTime databaseTime = new JavaTime(e.starttim);

            foreach (float v in e.val)
            {
                // The float value is stored as text because both columns are String.
                dt.Rows.Add(new Object[] { databaseTime.DateTime.ToString("HH:mm:ss.fff"), v });
                // This moves databaseTime forward by tdelta milliseconds for the next sample.
                databaseTime.addms(e.tdelta);
            }
            return dt;
        }
        public static void CreateChartPoints(RDCapEvt e, DataPointCollection p, String Units)
        {
            // Clearing first keeps each new point's index equal to i, which the tooltip line below
            // relies on.
            p.Clear();
            int i = 0;
            JavaTime databaseTime = new JavaTime(e.starttim);

            foreach (float v in e.val)
            {
                p.AddXY(TimeForGraph(databaseTime.MilliSecondsSinceBaseDate), v);
                // Units is appended straight after the value, with no space, so value 3.14159 with
                // Units "V" reads "3.14V".
                p[i].ToolTip = "Time: " + databaseTime.DateTime.ToString("HH:mm:ss.fff") + " Value: " + v.ToString("F2") + Units; 
                databaseTime.addms(e.tdelta);
                i++;
            }
        }
    }
}
