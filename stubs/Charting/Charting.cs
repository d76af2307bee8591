// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build
// throws NotImplementedException from ChartAreas.Add and Series.Add. Only the members that dPanel
// calls: chart areas with their X axis (zoom reset, strip lines, label format, cursor), series of
// X/Y points, and strip lines. It draws each series as a line over the range of its points, and
// the strip lines as bands.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line }

    public enum ChartValueType { Auto, Double, DateTime }

    public enum DateTimeIntervalType { Auto, Milliseconds, Seconds }

    public class Chart : Control
    {
        private static readonly Color[] Palette = { Color.RoyalBlue, Color.OrangeRed };

        public Chart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            Series = new SeriesCollection(this);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var points = Series.SelectMany(s => s.Points).ToList();
            if (points.Count == 0)
                return;
            double xMin = points.Min(p => p.XValue), xMax = points.Max(p => p.XValue);
            double yMin = points.Min(p => p.YValues[0]), yMax = points.Max(p => p.YValues[0]);
            var area = new Rectangle(40, 10, Math.Max(Width - 50, 1), Math.Max(Height - 30, 1));
            Func<double, double, PointF> place = (x, y) => new PointF(
                area.Left + (float)((x - xMin) / Math.Max(xMax - xMin, 1e-9) * area.Width),
                area.Bottom - (float)((y - yMin) / Math.Max(yMax - yMin, 1e-9) * area.Height));
            // StripWidthType and IntervalOffsetType are ignored here, so offset and width are
            // taken in raw X units (days for DateTime X values); the real chart converts them from
            // their interval type, such as seconds.
            foreach (var strip in ChartAreas.SelectMany(a => a.AxisX.StripLines))
                using (var brush = new SolidBrush(strip.BackColor))
                    e.Graphics.FillRectangle(brush, place(strip.IntervalOffset, yMax).X, area.Top, (float)(strip.StripWidth / Math.Max(xMax - xMin, 1e-9) * area.Width), area.Height);
            e.Graphics.DrawRectangle(Pens.Gray, area);
            e.Graphics.DrawString(yMax.ToString("G4"), Font, Brushes.Black, 0, area.Top);
            e.Graphics.DrawString(yMin.ToString("G4"), Font, Brushes.Black, 0, area.Bottom - Font.Height);
            // ChartType and each series' ChartArea are ignored here: every series with two or more
            // points is drawn as a line on one shared plot, where the real chart draws Point
            // series as markers.
            for (int i = 0; i < Series.Count; i++)
                using (var pen = new Pen(Palette[i % Palette.Length]))
                    if (Series[i].Points.Count > 1)
                        e.Graphics.DrawLines(pen, Series[i].Points.Select(p => place(p.XValue, p.YValues[0])).ToArray());
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
    }

    public class Axis
    {
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public List<StripLine> StripLines { get; } = new List<StripLine>();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    /// <summary>The view shows all points, so there is no zoom to reset.</summary>
    public class AxisScaleView
    {
        public void ZoomReset(int numberOfViews) { }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    public class Cursor
    {
        /// <summary>
        /// Setting this has no effect in this stub, unlike the real chart, where it lets the user
        /// select a range with the mouse.
        /// </summary>
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>Hands each series its chart, so that changes to its points repaint the chart.</summary>
    public class SeriesCollection : System.Collections.ObjectModel.Collection<Series>
    {
        private readonly Chart _chart;

        internal SeriesCollection(Chart chart) { _chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Chart = _chart;
            base.InsertItem(index, item);
        }
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Chart Chart;

        public new void Clear()
        {
            base.Clear();
            Chart?.Invalidate();
        }

        /// <summary>A DateTime X is kept as an OLE Automation date, as the chart does.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint
            {
                XValue = xValue is DateTime time ? time.ToOADate() : Convert.ToDouble(xValue),
                YValues = yValue.Select(Convert.ToDouble).ToArray(),
            });
            Chart?.Invalidate();
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string ToolTip { get; set; }
    }

    public class StripLine
    {
        public string ToolTip { get; set; }
        public DateTimeIntervalType StripWidthType { get; set; }
        public double StripWidth { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public double IntervalOffset { get; set; }
        public Color BackColor { get; set; }
    }
}
