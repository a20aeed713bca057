// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build is an
// empty shell (Chart.BeginInit throws NotImplementedException). It holds only the types and members
// that ADC Monitor uses, keeps what the program sets and reads, and paints each series as a plain
// line across the visible window with the cursor line: no axes, labels, legend or gradients.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum ChartDashStyle { NotSet, Dot, Solid }
    public enum TextOrientation { Auto, Horizontal, Rotated270 }
    public enum GradientStyle { None, TopBottom }
    public enum SeriesChartType { Line }
    public enum ChartValueType { Double }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.RoyalBlue, Color.Crimson, Color.ForestGreen, Color.DarkOrange,
            Color.MediumPurple, Color.SaddleBrown, Color.DeepPink, Color.Teal };

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            ChartAreas = new ChartElementCollection<ChartArea>(Invalidate);
            Legends = new ChartElementCollection<Legend>(Invalidate);
            Series = new ChartElementCollection<Series>(Invalidate);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }
        public ChartElementCollection<Legend> Legends { get; }
        public ChartElementCollection<Series> Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            ChartArea area = ChartAreas[0];
            Rectangle plot = ClientRectangle;
            plot.Inflate(-10, -10);
            using (Brush back = new SolidBrush(area.BackColor)) e.Graphics.FillRectangle(back, plot);
            e.Graphics.SetClip(plot);

            AxisScaleView view = area.AxisX.ScaleView;
            Axis y = area.AxisY;
            Func<double, float> xToPixel = x => (float)(plot.Left + (x - view.Position) / view.Size * plot.Width);
            Func<double, float> yToPixel = v => (float)(plot.Bottom - (v - y.Minimum) / (y.Maximum - y.Minimum) * plot.Height);

            // Every series is drawn in the first chart area, whatever its ChartArea name or
            // ChartType. The real chart places each series in the area it names.
            for (int s = 0; s < Series.Count; s++)
            {
                DataPointCollection points = Series[s].Points;
                if (points.Count < 2) continue;
                PointF[] line = new PointF[points.Count];
                for (int i = 0; i < points.Count; i++) line[i] = new PointF(xToPixel(points[i].XValue), yToPixel(points[i].YValues[0]));
                using (Pen pen = new Pen(palette[s % palette.Length], Series[s].BorderWidth)) e.Graphics.DrawLines(pen, line);
            }

            float cursorX = xToPixel(area.CursorX.Position);
            using (Pen pen = new Pen(area.CursorX.LineColor, area.CursorX.LineWidth)) e.Graphics.DrawLine(pen, cursorX, plot.Top, cursorX, plot.Bottom);
        }
    }

    /// <summary>
    /// Changed is set by the collection or element that holds this one, and ends in the chart's
    /// Invalidate, so a change that shows on screen repaints the chart.
    /// </summary>
    public abstract class ChartElement
    {
        internal Action Changed = delegate { };

        public string Name { get; set; }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        readonly Action changed;

        internal ChartElementCollection(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>
        /// Only insertion is hooked. Duplicate names are accepted here, where the real chart's
        /// named collections throw, and removing an element does not repaint.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            item.Changed = changed;
            base.InsertItem(index, item);
            changed();
        }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            CursorX = new Cursor();
            AxisX.Changed = AxisY.Changed = CursorX.Changed = () => Changed();
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Cursor CursorX { get; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public ElementPosition Position { get; } = new ElementPosition();
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; }
    }

    public class Axis : ChartElement
    {
        /// <summary>
        /// Minimum and Maximum start at 0 and are never worked out from the data, unlike the real
        /// Axis, which starts at NaN and scales itself. Until the two differ, OnPaint's y scale
        /// divides by zero.
        /// </summary>
        double minimum, maximum;

        public Axis()
        {
            ScaleView = new AxisScaleView();
            ScaleView.Changed = () => Changed();
        }

        public AxisScaleView ScaleView { get; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public int LineWidth { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Changed(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Changed(); }
        }
    }

    public class AxisScaleView : ChartElement
    {
        /// <summary>
        /// Position and Size start at 0, while the real scale view starts at NaN and then shows the
        /// whole axis. Here Size must be set before OnPaint can place any x value.
        /// </summary>
        double position, size;

        public double Position
        {
            get { return position; }
            set { position = value; Changed(); }
        }

        public double Size
        {
            get { return size; }
            set { size = value; Changed(); }
        }
    }

    public class Cursor : ChartElement
    {
        double position;
        Color lineColor = Color.Red;

        public int LineWidth { get; set; } = 1;

        public double Position
        {
            get { return position; }
            set { position = value; Changed(); }
        }

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; Changed(); }
        }
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public Font Font { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
        public bool IsPositionedInside { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Legend : ChartElement
    {
        public Color BackColor { get; set; }
        public bool Enabled { get; set; }
    }

    public class Series : ChartElement
    {
        int borderWidth = 1;

        public Series()
        {
            Points = new DataPointCollection(() => Changed());
        }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string CustomProperties { get; set; }
        public string Legend { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Changed(); }
        }
    }

    public class DataPoint
    {
        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new[] { y };
        }

        public double XValue { get; }
        public double[] YValues { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Action changed;

        internal DataPointCollection(Action changed)
        {
            this.changed = changed;
        }

        public DataPoint AddXY(double x, double y)
        {
            DataPoint point = new DataPoint(x, y);
            Add(point);
            changed();
            return point;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }
}
