/*
 * Paints a status panel for one device: a relay chart with output voltage and current markers, a
 * sideband current bar chart with an average line, a connection lamp, and a box with supply
 * voltage and temperature. Each setter stores a reading in a nullable field, clamping chart values
 * to 0–80, and invalidates the control. The Paint handler then redraws every part from those
 * fields, so a null reading is drawn as missing rather than as zero. Each float setter also calls
 * AssumeConnected, while SetConn and SetIErr set the lamp state directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dPanel.UI
{
    public partial class RealTimeEbiTrackControl : UserControl
    {
        /// <summary>
        /// Static pens shared by every instance of the control.
        /// </summary>
        private static readonly Pen BlackPen = new Pen(Brushes.Black);
        private static readonly Pen GrayPen = new Pen(Brushes.Gray);

        /// <summary>
        /// Valid only during a Paint call: it is set from PaintEventArgs and used by all the Draw
        /// methods, so they must run only from the handler.
        /// </summary>
        private Graphics canvas = null;
        const int CanvasHeight = 130;
        /// <summary>
        /// Height of one grid step in design units. The charts run from step 2 (80) to step 10 (0),
        /// so one step stands for 10 units of reading.
        /// </summary>
        const float StepSize = 10.833333f;
        /// <summary>
        /// Point size of the font created for each label.
        /// </summary>
        const float FontSize = 9.1f;

        /// <summary>
        /// Null means no reading yet; drawing then omits the marker or bar, or prints ???.
        /// </summary>
        float? _vpsu = null;
        float? _temp = null;
        float? _vOut = null;
        float? _iOut = null;
        float? _iAve = null;
        float? _iUsb = null;
        float? _iLsb = null;
        uint? _conn = null;
        uint? _iErr = null;

        public RealTimeEbiTrackControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears every reading to unknown, which also returns the lamp to grey Unknown, then asks
        /// for a repaint.
        /// </summary>
        public void Reset()
        {
            _vpsu = null;
            _temp = null;
            _vOut = null;
            _iOut = null;
            _iAve = null;
            _iUsb = null;
            _iLsb = null;
            _conn = null;
            _iErr = null;
            Redraw();
        }

        public void SetVpsu(float vpsu)
        {
            _vpsu = vpsu;
            Invalidate();

            AssumeConnected();
        }

        public void SetTemperature(float temperature)
        {
            _temp = temperature;
            Invalidate();

            AssumeConnected();
        }

        public void SetRelayVo(float vOut)
        {
            // Clamped so the marker stays within the 0–80 axis.
            _vOut = LimitTo80(vOut);
            Invalidate();

            AssumeConnected();
        }

        public void SetRelayVi(float iOut)
        {
            _iOut = LimitTo80(iOut);
            Invalidate();

            AssumeConnected();
        }

        public void SetSideBandiUsb(float value)
        {
            _iUsb = LimitTo80(value);
            Invalidate();

            AssumeConnected();
        }

        public void SetSideBandiLsb(float value)
        {
            _iLsb = LimitTo80(value);
            Invalidate();

            AssumeConnected();
        }

        public void SetAverageSideBandCurrent(float average)
        {
            _iAve = LimitTo80(average);
            Invalidate();

            AssumeConnected();
        }

        /// <summary>
        /// Does not call AssumeConnected, so the value is shown as given. A later reading changes
        /// only 1 to 3, so 0 and 2 stay Disconnected.
        /// </summary>
        public void SetConn(uint conn)
        {
            _conn = conn;
            Invalidate();
        }

        public void SetIErr(uint iErr)
        {
            _iErr = iErr;
            Invalidate();
        }

        /// <summary>
        /// Clamps to 0–80: -5 gives 0, 95 gives 80 and 42.5 is kept. NaN fails both tests and is
        /// returned unchanged.
        /// </summary>
        private static float LimitTo80(float value)
        {
            if (value < 0)
                return 0;
            if (value > 80.0)
                return 80.0f;
            return value;
        }

        /// <summary>
        /// A reading replaces an unknown connection state, or state 1 or 3, with 3 (Connected). Any
        /// other value is kept.
        /// </summary>
        private void AssumeConnected()
        {
            if (!_conn.HasValue || _conn.Value == 1 || _conn.Value == 3)
                SetConn(3);
        }

        private void RealTimeEbiTrackControl_Load(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Invalidate only queues a repaint; the drawing happens in the Paint handler.
        /// </summary>
        private void Redraw()
        {
            Invalidate();
        }

        private void SetupDrawingLocation(int x, int y)
        {
            // Scales against a 329×132 design size, treating sizes within 5 pixels as exact. For
            // example, width 658 gives 2 and height 132 gives 1.
            float scaleX = Math.Abs(Width - 329f) < 5.0f ? 1f : Width / 329f;
            float scaleY = Math.Abs(Height - 132f) < 5.0f ? 1f : Height / 132f;

            // The smaller factor is used for both axes so shapes keep their proportions, with a
            // floor of 0.1. With 2 and 1 from above, 1 is used.
            float scale = scaleX > scaleY ? scaleY : scaleX;
            if (scale <= 0.1)
                scale = 0.1f;

            scaleX = scaleY = scale;

            Matrix transform = canvas.Transform;
            transform.Reset();
            // The offset is scaled too, so a drawn point p lands at scale × (p + offset) and each
            // part keeps its place as the control resizes.
            transform.Translate(scaleX * x, scaleY * y);
            transform.Scale(scaleX, scaleY);
            canvas.Transform = transform;
            // The setter keeps its own copy, so this one is released.
            transform.Dispose();
        }

        private void RealTimeEbiTrackControl_Paint(object sender, PaintEventArgs e)
        {
            // Each Draw method resets the transform for its own area first, so the order only
            // decides which shapes overlap.
            canvas = e.Graphics;
            DrawRelayChart();
            DrawSideBandCurrentChart();
            DrawDigitalDisplay();
            DrawAnalogueDisplay();
        }

        private void DrawRelayChart()
        {
            SetupDrawingLocation(145, -5);
            DrawRelayChartAxis();
            DrawVoltageMarker();
            DrawCurrentMarker();
        }

        private void DrawRelayChartAxis()
        {
            // Draw axis
            canvas.DrawLine(BlackPen, 40, StepSize * 2, 40, StepSize * 10);
            
            // End caps at step 2 (80) and step 10 (0).
            canvas.DrawLine(BlackPen, 20, StepSize * 2, 60, StepSize * 2);
            canvas.DrawLine(BlackPen, 20, StepSize * 10, 60, StepSize * 10);

            // Ticks at steps 3 through 9, one per 10 units between the caps.
            for (float y = StepSize * 3; y < StepSize * 10; y += StepSize)
                canvas.DrawLine(BlackPen, 30, y, 50, y);


            // Draw labels
            DrawVerticallyCentredText(canvas, " 0", 1, StepSize * 10);
            DrawVerticallyCentredText(canvas, "20", 1, StepSize * 8);
            DrawVerticallyCentredText(canvas, "40", 1, StepSize * 6);
            DrawVerticallyCentredText(canvas, "60", 1, StepSize * 4);
            DrawVerticallyCentredText(canvas, "80", 1, StepSize * 2);

            DrawCentredText(canvas, "V", 30, StepSize);
            DrawCentredText(canvas, "mA", 50, StepSize);

            DrawCentredText(canvas, "Vo", 30, StepSize * 11);
            DrawCentredText(canvas, "Io", 50, StepSize * 11);
        }

        private void DrawVoltageMarker()
        {
            if (!_vOut.HasValue)
                return;

            // Maps 0–80 onto step 10 up to step 2. For 40: 108.33 − 40 × 1.0833 = 65, which is
            // step 6, level with the 40 label.
            float y = StepSize * 10 - _vOut.Value * StepSize / 10;
            // The voltage triangle points at the axis from the left; the current triangle points
            // from the right.
            DrawLeftTriangle(canvas, 40, y);
        }

        private void DrawCurrentMarker()
        {
            if (!_iOut.HasValue)
                return;

            float y = StepSize * 10 - _iOut.Value * StepSize / 10;
            DrawRightTriangle(canvas, 40, y);
        }

        private void DrawSideBandCurrentChart()
        {
            SetupDrawingLocation(225, -5);
            DrawSideBandChart();
            DrawLowerSideBandCurrent();
            DrawUpperSideBandCurrent();
            DrawAverageSideBandCurrent();
        }

        private void DrawSideBandChart()
        {
            // Draw axis
            canvas.DrawRectangle(BlackPen, 10, StepSize * 2, 60, StepSize * 8);

            for (float y = StepSize * 3; y < StepSize * 10; y += StepSize)
                canvas.DrawLine(BlackPen, 10, y, 70, y);

            // Draw labels
            DrawVerticallyCentredText(canvas, " 0", 71, StepSize * 10);
            DrawVerticallyCentredText(canvas, "20", 71, StepSize * 8);
            DrawVerticallyCentredText(canvas, "40", 71, StepSize * 6);
            DrawVerticallyCentredText(canvas, "60", 71, StepSize * 4);
            DrawVerticallyCentredText(canvas, "80", 71, StepSize * 2);

            DrawCentredText(canvas, "mA", 40, StepSize);

            DrawHorizontallyCenteredText(canvas, "Ilsb", 25, StepSize * 10);
            DrawHorizontallyCenteredText(canvas, "Iusb", 55, StepSize * 10);
            DrawHorizontallyCenteredText(canvas, "Iave", 40, StepSize * 11);
        }

        private void DrawUpperSideBandCurrent()
        {
            if (!_iUsb.HasValue)
                return;

            // The bar grows upward from the zero line at step 10; 80 gives a bar 8 steps high that
            // reaches step 2.
            float barHeight = _iUsb.Value * StepSize / 10;
            float barY = StepSize * 10 - barHeight;
            canvas.FillRectangle(Brushes.Navy, 45, barY, 20, barHeight);
        }

        private void DrawLowerSideBandCurrent()
        {
            if (!_iLsb.HasValue)
                return;

            float barHeight = _iLsb.Value * StepSize / 10;

            float barY = StepSize * 10 - barHeight;
            // The lower sideband bar fills the left half at x 15; the upper one sits at x 45. Each
            // is 20 wide.
            canvas.FillRectangle(Brushes.Navy, 15, barY, 20, barHeight);
        }

        private void DrawAverageSideBandCurrent()
        {
            if (!_iAve.HasValue)
                return;

            float y = StepSize * 10 - _iAve.Value * StepSize / 10;
            // A 3-wide pen, made and disposed on each paint.
            using (Pen aqua3 = new Pen(Brushes.CornflowerBlue, 3))
                canvas.DrawLine(aqua3, 10 + 1, y, 70, y);

            // The triangles sit on both frame edges and point inward along the average line.
            DrawLeftTriangle(canvas, 10, y);
            DrawRightTriangle(canvas, 70, y);
        }

        private void DrawDigitalDisplay()
        {
            SetupDrawingLocation(15, 20);

            canvas.DrawEllipse(GrayPen, 1, 1, 18, 18);
            // Lamp: grey Unknown when there is no state, red Disconnected below 3, and otherwise
            // Connected, with the colour taken from _iErr.
            if (!_conn.HasValue)
            {
                canvas.FillEllipse(Brushes.Gray, 3, 3, 14, 14);
                DrawVerticallyCentredText(canvas, "Unknown", 25, 10);
            }
            else if (_conn.Value < 3)
            {
                canvas.FillEllipse(Brushes.Red, 3, 3, 14, 14);
                DrawVerticallyCentredText(canvas, "Disconnected", 25, 10);
            }
            else
            {
                // With no error reading the lamp stays grey though the text says Connected. Error
                // values 1 and 3 give orange In Error; any other value gives green.
                if (_iErr.HasValue)
                {
                    if (_iErr.Value == 1 || _iErr.Value == 3)
                    {
                        canvas.FillEllipse(Brushes.Orange, 3, 3, 14, 14);
                        DrawVerticallyCentredText(canvas, "In Error", 25, 10);
                    }
                    else
                    {
                        canvas.FillEllipse(Brushes.Green, 3, 3, 14, 14);
                        DrawVerticallyCentredText(canvas, "Connected", 25, 10);
                    }
                }
                else
                {
                    canvas.FillEllipse(Brushes.Gray, 3, 3, 14, 14);
                    DrawVerticallyCentredText(canvas, "Connected", 25, 10);
                }
            }
        }

        private void DrawAnalogueDisplay()
        {
            SetupDrawingLocation(15, 50);

            canvas.DrawRectangle(GrayPen, 1, 1, 105, 50);

            DrawVerticallyCentredText(canvas, _vpsu.HasValue ? string.Format("Vpsu = {0:F1} V", _vpsu.Value) : "Vpsu = ??? V", 5, 15);
            // Each value is shown to one decimal, so 12.34 prints as 12.3. ??? marks a value not
            // yet received.
            DrawVerticallyCentredText(canvas, _temp.HasValue ? string.Format("Temp = {0:F1}°C", _temp) : "Temp = ???°C", 5, 35);
        }

        private static void DrawVerticallyCentredText(Graphics canvas, string text, float x, float y)
        {
            // Centred vertically on y and left-aligned from x.
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center })
                DrawText(canvas, text, x, y, format);
        }

        private static void DrawHorizontallyCenteredText(Graphics canvas, string text, float x, float y)
        {
            // Centred horizontally on x, with y as the top.
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                DrawText(canvas, text, x, y, format);
        }

        private static void DrawCentredText(Graphics canvas, string text, float x, float y)
        {
            // Centred on both axes at (x, y).
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                DrawText(canvas, text, x, y, format);
        }

        private static void DrawText(Graphics canvas, string text, float x, float y, StringFormat alignment)
        {
            // A new font is created and disposed for every string drawn.
            using (Font smallFont = new Font(FontFamily.GenericSerif, FontSize))
                canvas.DrawString(text, smallFont, Brushes.Black, x, y, alignment);
        }

        private static void DrawLeftTriangle(Graphics canvas, float x, float y)
        {
            // Tip at (x, y) with the base 10 units to the left and one step tall, so the triangle
            // points right.
            DrawRedTriangle(canvas, x, y, x - 10, y - StepSize / 2, x - 10, y + StepSize / 2);
        }

        private static void DrawRightTriangle(Graphics canvas, float x, float y)
        {
            // Mirror of the left triangle: the base is to the right, so it points left.
            DrawRedTriangle(canvas, x, y, x + 10, y - StepSize / 2, x + 10, y + StepSize / 2);
        }

        private static void DrawRedTriangle(Graphics canvas, float x1, float y1, float x2, float y2, float x3, float y3)
        {
            PointF[] trianglePoints = { new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3) };
            canvas.FillPolygon(Brushes.CornflowerBlue, trianglePoints);
        }
    }
}
