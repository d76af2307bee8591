using System;
using System.Drawing;
using System.Collections;
using DorbeVan.Utilities;

namespace dPanel.UI
{
    /// <summary>
    /// Keeps the last DataBufferLen samples in a ring buffer with their times in milliseconds. The
    /// newest sample is drawn at the right and older ones run left across TimeWindow milliseconds.
    /// </summary>
    public class SingleScrollingGraph
    {
        // const

        public const int TimeWindow = 10000;
        public const int HorizontalGridLines = 4;
        /// <summary>
        /// GetX divides by this length, not by TimeWindow. Both are 10000, so one window maps
        /// exactly onto Width. Changing either one alone stretches or squeezes the trace.
        /// </summary>
        public const int DataBufferLen = 10000;

        // ext

        public string Title;     // displayed in header as, eg.: Temperature
        public string Units;     // displayed in header as, eg.: 12.8C

        public Double Min;       // the minimum display value (scaleMin - ((scaleMax-scaleMin)/2))
        public Double Max;       // the maximum display value (scaleMax + ((scaleMax-scaleMin)/2))
        public Double ScaleMin;  // the bottom of the graph range
        public Double ScaleMax;  // the top of the graph range
        /// <summary>
        /// Holds the slot the next value is written to; the newest value sits at GetIndex(-1).
        /// </summary>
        public int InPtr;   // where the last data was inserted
        public ulong TimeStart;     // the left hand of the graph (oldest data)
        public ulong TimeEnd;       // the right hand of the graph (newest data)

        public int Height;       // non=display height of this graph
        public int Width;        // non=display width of this graph
        public int BaseX;        // non=display x offset of this graph
        public int BaseY;        // non=display y offset of this graph


        // intlin

        private Pen DataLinePen = new Pen(Color.Blue, 2);
        private Pen GridPen = new Pen(Color.DimGray, 1);

        private Font HeaderFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
        private Brush TitleBrushShadow = new SolidBrush(Color.LightGray);
        private Brush TitleBrush = new SolidBrush(Color.RoyalBlue);
        private Font LegendFont = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// Capped at DataBufferLen. Once the buffer is full, each new value overwrites the oldest.
        /// </summary>
        public int ValueCount = 0;                // non of value in the data arrays
        public double[] Values = new double[DataBufferLen];
        ulong[] Times = new ulong[DataBufferLen];


        public SingleScrollingGraph()
        {
            Reset();
        }

        /// <summary>
        /// Reset the graph, including clearing the data
        /// </summary>
        public void Reset()
        {
            // init vars
            InPtr = 0;
            ValueCount = 0;
            TimeStart = 0;
            TimeEnd = 0;

            // set scale to something resonable
            SetScale(4, 20, "mA");
            Title = "";

            // clear the data
            for (int i = 0; i < DataBufferLen; i++)
            {
                Times[i] = 0;
                Values[i] = 0;
            }
        }

        public void SetName(string s)
        {
            Title = s;
        }

        /// <summary>
        /// Set the expected range of values, the values are added to this graph, this sets the vertical scale
        /// </summary>
        /// <param name="_Min"></param>
        /// <param name="_Max"></param>
        /// <param name="_Units"></param>
        public void SetScale(double _Min, double _Max, string _Units)
        {
            Units = _Units;

            // Equal bounds would make the range 0 and GetY would divide by zero. For example,
            // SetScale(5, 5) becomes 4 to 6.
            if (_Min == _Max)
            {
                _Min--;
                _Max++;
            }

            ScaleMin = _Min;
            ScaleMax = _Max;
            double delta = _Max - _Min;
            // Half the range is added on each side, so the scale band fills the middle half of the
            // height. For example, 4 to 20 mA gives Min -4 and Max 28.
            double gap = delta * 0.5;

            Min = ScaleMin - gap;
            Max = ScaleMax + gap;
        }

        /// <summary>
        /// Set the next position to add a data value, at a certain time, used to draw this value on the graph
        /// </summary>
        /// <param name="Offset">the time of this value</param>
        /// <param name="Value">the value to insert into the data buffer</param>
        public void SetValue(JavaTime Offset, double Value)
        {
            ulong Time = Offset.MilliSecondsSinceBaseDate;

            // NaN is stored as the middle of the display range so the line stays drawable.
            if (Double.IsNaN(Value))
                Value = Min + ((Max - Min) / 2);

            // Values are clamped to the display range at insert time. A later SetScale does not
            // re-clamp stored values.
            if (Value < Min)
                Value = Min;

            if (Value > Max)
                Value = Max;

            Times[InPtr] = Time;
            Values[InPtr] = Value;

            if (ValueCount < DataBufferLen)
                ValueCount++;

            // Wraps the write position to slot 0 after the last slot.
            if (++InPtr >= DataBufferLen)
                InPtr = 0;

        }

        /// <summary>
        /// returns the index tha is offset relative to the intput position
        /// </summary>
        /// <param name="Offset"></param>
        /// <returns></returns>
        public int GetIndex(int Offset)
        {
            int Temp = InPtr + Offset;

            // These loops handle an offset of any size, in either direction.
            while (Temp < 0)
                Temp += DataBufferLen;

            while (Temp >= DataBufferLen)
                Temp -= DataBufferLen;

            return Temp;
        }

        /// <summary>
        /// Get horizontal display position relative to the start of the graph.
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public int GetX(int Time)
        {
            // Maps milliseconds since TimeStart to pixels. For example, Width 500 and 2500 ms give
            // x = 125.
            int Temp = (Time * Width) / DataBufferLen;
            return Temp;
        }

        /// <summary>
        /// Get the vertical display position relative, to the top of the graph
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int GetY(Double Value)
        {
            double YRange = Max - Min;
            // Screen y grows downward, so Min maps to Height and Max to 0. For example, Min -4,
            // Max 28, Height 320 and value 4 give 320 - 320*8/32 = 240.
            int Temp = Height - (int)((Height * (Value - Min)) / YRange);
            return Temp;
        }

        /// <summary>
        /// Draw the graph at the provided position, with the last data added arriving at the requested time.
        /// </summary>
        /// <param name="DrawTime"></param>
        /// <param name="g"></param>
        /// <param name="_BaseX"></param>
        /// <param name="_BaseY"></param>
        /// <param name="_Width"></param>
        /// <param name="_Height"></param>
        public void Draw(ulong DrawTime, Graphics g, int _BaseX, int _BaseY, int _Width, int _Height)
        {
            Width = _Width;
            Height = _Height;

            BaseX = _BaseX;
            BaseY = _BaseY;

            TimeEnd = DrawTime;
            // When DrawTime is below TimeWindow this subtraction wraps around ulong. A TimeStart
            // within 0x10000 of ulong's maximum is taken as a wrapped value, and the window is
            // pinned to 0..TimeWindow.
            TimeStart = TimeEnd - TimeWindow;

            // do we need to adjust the start and end times, ie looks like time went negative
            if (TimeStart > 0xFFFFFFFFFFFF0000)
            {
                TimeStart = 0;
                TimeEnd = TimeWindow;
            }

            // With no data only the title is drawn, with no grid and no trace.
            if (ValueCount <= 0)
            {
                Titles(g);
                return;
            }

            GridLines(g);


            ArrayList arrayList = new ArrayList();

            // the last value that was added...
            int Index = GetIndex(-1);
            ulong Time = Times[Index];
            double PrevValue = Values[Index];

            // in the case of new points, make sure the time is within the displayed range
            if (Time < TimeEnd)
                Time = TimeEnd;
            int PrevX = GetX((int)(Time - TimeStart));
            int PrevY = GetY(PrevValue);
            arrayList.Add(new Point(BaseX + PrevX, BaseY + PrevY));


            // Walks from newest to oldest and adds at most ValueCount points.
            for (int i = 0; i < ValueCount; i++)
            {
                Time = Times[Index];
                double Value = Values[Index];

                if (Double.IsNaN(PrevValue))
                    break;

                int x = GetX((int)(Time - TimeStart));
                int y = GetY(Value);

                arrayList.Add(new Point(BaseX + x, BaseY + y));

                // if first time position was prior to the start time then juyt add the line from there
                if (Time < TimeStart)
                    break;


                if (--Index < 0)
                    Index = (DataBufferLen - 1);
            }

            Point[] array = arrayList.ToArray(typeof(Point)) as Point[];
            // DrawLines needs at least two points.
            if (array != null && array.Length > 1)
            {
                g.DrawLines(DataLinePen,  array);
            }
       


            Titles(g);
        }

        /// <summary>
        /// Internal method to draw the header title and the latestr value
        /// </summary>
        /// <param name="g"></param>
        private void Titles(Graphics g)
        {
            Rectangle r;
            StringFormat format = new StringFormat();

            // display the title horizontally centered at the top
            format.Alignment = StringAlignment.Center;
            // The shadow is offset by 3 pixels and drawn first, so the main text sits on top of
            // it.
            r = new Rectangle(BaseX + 3, BaseY + 3, this.Width, this.Height);
            g.DrawString(Title, HeaderFont, this.TitleBrushShadow, r, format);
            r = new Rectangle(BaseX, BaseY, this.Width, this.Height);
            g.DrawString(Title, HeaderFont, this.TitleBrush, r, format);

            // if there are values, then display the last value right justified
            if (ValueCount > 0)
            {
                // Shows the stored value, which has already been clamped and had NaN replaced.
                double d = this.Values[GetIndex(-1)];
                String s = String.Format("{0:0.##}{1}", d, Units);

                format.Alignment = StringAlignment.Far;
                r = new Rectangle(BaseX + 3, BaseY + 3, this.Width, this.Height);
                g.DrawString(s, HeaderFont, this.TitleBrushShadow, r, format);
                r = new Rectangle(BaseX, BaseY, this.Width, this.Height);
                g.DrawString(s, HeaderFont, this.TitleBrush, r, format);
            }
            format.Dispose();
        }


        /// <summary>
        /// Internal method to draw the grid lines
        /// </summary>
        /// <param name="g"></param>
        private void GridLines(Graphics g)
        {
            Verticals(g);
            Horizontals(g);
        }

        private void Horizontals(Graphics g)
        {
            int Step = HorizontalGridLines;
            double HorStep = (ScaleMax - ScaleMin) / Step;
            for (double i = ScaleMin; i <= ScaleMax; i += HorStep)
            {
                int y = GetY(i);

                // draw the line
                g.DrawLine(this.GridPen, BaseX, BaseY + y, BaseX + Width - 1, BaseY + y);

                // draw the label text
                String s = String.Format("{0:0.##}", i);
                // The label is lifted 12 pixels so it sits above its grid line.
                g.DrawString(s, LegendFont, SystemBrushes.WindowText, new Point(BaseX + 2, BaseY + y - 12));
            }
        }

        /// <summary>
        /// Internal method to draw the vertical grid lines
        /// </summary>
        /// <param name="g"></param>
        public void Verticals(Graphics g)
        {
            // Vertical lines extend a quarter of the scale range beyond the scale band, which
            // stays inside Min to Max.
            double Gap = ((ScaleMax - ScaleMin) / 4);
            int Strt = GetY(ScaleMin - Gap);
            int End = GetY(ScaleMax + Gap);

            // Start drawing from TimeStart at 1000ms intervals
            for (ulong t = TimeStart + 1000 - TimeStart % 1000; t < TimeEnd; t += 1000)
            {
                // t runs on whole seconds after TimeStart. For example, TimeStart 12345 gives
                // 13000, 14000 and so on. An exact multiple such as 12000 starts at 13000.
                int x = GetX((int)(t - TimeStart));

                g.DrawLine(GridPen, BaseX + x, BaseY + Strt, BaseX + x, BaseY + End);
            }
        }
    }
}
