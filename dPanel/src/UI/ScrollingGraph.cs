using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorbeVan.Utilities;

namespace dPanel.UI
{
    /// <summary>
    /// Ten channels are drawn as a grid two columns wide and five rows high. The whole grid is
    /// rendered into a cached bitmap that is rebuilt only after the cache has been cleared.
    /// </summary>
    public class ScrollingGraph : Panel
    {
        public const int ChannelCount = 10;

        private readonly SingleScrollingGraph[] Graphs = new SingleScrollingGraph[ChannelCount];
        // This is the timestamp until which we can draw
        private ulong DrawTime;
        // This is the timestamp of the newest data - we need this to determine how far along we're supposed to be drawing
        private ulong NewestData;
        private Bitmap buffer;
        // How far along do we want to draw?
        private uint TimeLag = 250;
        private const int WM_ERASEBKGND = 0x0014;
        private const int WM_NCPAINT    = 0x85;


        public ScrollingGraph() : this(new Container())
        {
        }

        public ScrollingGraph(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            // Both constructors fill the channel slots here. Draw skips any slot left null.
            for (int i = 0; i < ChannelCount; i++)
            {
                Graphs[i] = new SingleScrollingGraph();
            }
            Reset();

            // Opaque and AllPaintingInWmPaint are safe here because OnPaint covers the whole
            // client area with the bitmap, so no background erase is needed.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            this.DoubleBuffered = true;
        }

        protected override void WndProc(ref Message m)
        {
            switch(m.Msg)
            {
                case WM_ERASEBKGND:
                case WM_NCPAINT:
                    // We don't want windows to clear our background
                    // Primarily to speed up the responsiveness of the rendering
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public void Reset()
        {
            DrawTime = 0;
            NewestData = 0;
            foreach (SingleScrollingGraph graph in Graphs)
            {
                graph.Reset();
            }
        }

        public void SetName(int channel, String s)
        {
            Graphs[channel].SetName(s);
        }

        public void SetScale(int channel, double _Min, double _Max, String _Units)
        {
            Graphs[channel].SetScale(_Min, _Max, _Units);
        }

        public void SetValue(int channel, JavaTime Offset, double Value)
        {
            // Unlike SetName and SetScale, this silently drops out-of-range channels instead of
            // throwing.
            if ((channel < 0) || (channel >= ChannelCount))
                return;

            Graphs[channel].SetValue(Offset, Value);
            // DrawTime trails the newest sample by TimeLag ms and is never moved backwards here.
            // For example, a sample at 10,000 ms raises DrawTime to at least 9,750.
            if (DrawTime + TimeLag < Offset.MilliSecondsSinceBaseDate)
                DrawTime = Offset.MilliSecondsSinceBaseDate - TimeLag;
            NewestData = Offset.MilliSecondsSinceBaseDate;

            // The signed casts let an older sample give a negative delay instead of wrapping. Just
            // after a raise the delay equals TimeLag, so each sample nudges DrawTime forward by 1
            // ms.
            long delay = (long)NewestData - (long)DrawTime;
            if (delay > 0)
            {
                // We've got data from the future - advance the time a little to catch up
                DrawTime++;
            }
        }

        /// <summary>
        /// Advances the drawn window by timeGap ms, dropping any fraction, and clears the cache.
        /// This does not invalidate the control, so the caller must request the repaint.
        /// </summary>
        public double TimeMoved(double timeGap)
        {
            DrawTime += (ulong)timeGap;
            buffer?.Dispose();
            buffer = null;
            return DrawTime;
        }

        private void Draw()
        {
            buffer = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(buffer);
            SolidBrush brush = new SolidBrush(BackColor);
            g.FillRectangle(brush, 0, 0, Width, Height);

            int side = 0, level = 0;

            // Example: a 400x500 control gives 200x100 cells. Each cell is inset by 2 px on every
            // side, leaving 196x96 to draw in.
            int graph_dimensions_x = Width / 2;
            int graph_dimensions_y = Height / (ChannelCount / 2);
            foreach (SingleScrollingGraph graph in Graphs)
            {
                int x = side + 2;
                int y = level + 2;
                int dx = graph_dimensions_x - 4;
                int dy = graph_dimensions_y - 4;

                SolidBrush white = new SolidBrush(Color.White);
                Rectangle rect = new Rectangle(x, y, dx, dy);
                // The clip keeps each graph from spilling into its neighbours. The Graphics keeps
                // its own copy of the region.
                using (Region clip = new Region(rect))
                    g.Clip = clip;
                g.FillRectangle(white, rect);
                white.Dispose();

                if (graph != null)
                {
                    graph.Draw(DrawTime, g, x, y, dx, dy);
                }

                // Cells alternate left and right. After each right-hand cell the next one starts a
                // row lower.
                if (side == 0)
                    side = graph_dimensions_x;
                else
                {
                    side = 0;
                    level += graph_dimensions_y;
                }
            }
            brush.Dispose();
            g.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The bitmap is rebuilt only after TimeMoved or OnResize has cleared it. Other paints
            // reuse the last image.
            if (buffer == null)
                Draw();

            if (buffer != null)
                e.Graphics.DrawImageUnscaled(buffer, Point.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            // The cached bitmap has the old size, so it must be rebuilt on the next paint.
            buffer?.Dispose();
            buffer = null;
            base.OnResize(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                buffer?.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
