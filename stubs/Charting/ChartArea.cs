// Stand-in for part of System.Windows.Forms.DataVisualization.Charting: Mono's DataVisualization
// assembly only throws, so the chart control is replaced by this small renderer. This file holds the
// chart area and its axes: automatic scaling from the data, value/position conversions (linear and
// logarithmic), zoom views, custom labels and the area cursors, and their drawing.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Chart areas and axes drawn directly with GDI+: ChartArea.Draw first rescales each axis from
    /// the points of its series, then draws the axes, the cursor lines and bands, and the series
    /// clipped to the plot, with every value turned into pixels through the area's percent
    /// rectangles.
    /// </summary>
    public class LabelStyle : ChartElement
    {
        public Color ForeColor { get; set { Set(ref field, value); } } = Color.Black;
        public string Format { get; set { Set(ref field, value); } } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public bool Enabled { get; set { Set(ref field, value); } } = true;
    }

    public class Grid : ChartElement
    {
        public bool Enabled { get; set { Set(ref field, value); } } = true;
        public Color LineColor { get; set { Set(ref field, value); } } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public ChartDashStyle LineDashStyle { get; set { Set(ref field, value); } } = ChartDashStyle.Solid;
        /// <summary>Step between lines in axis units; NaN or 0 follows the axis interval.</summary>
        public double Interval { get; set; } = double.NaN;
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
    }

    public class TickMark : Grid { }

    public class CustomLabel
    {
        public CustomLabel() { }
        public CustomLabel(double fromPosition, double toPosition, string text) { FromPosition = fromPosition; ToPosition = toPosition; Text = text; }
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; } = "";
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            CustomLabel l = new CustomLabel(fromPosition, toPosition, text);
            Add(l);
            return l;
        }
    }

    /// <summary>The shown part of an axis, in axis units (exponents on logarithmic axes).</summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
        public bool IsZoomed { get; private set; }
        public double ViewMinimum { get; private set; } = double.NaN;
        public double ViewMaximum { get; private set; } = double.NaN;
        public void Zoom(double viewStart, double viewEnd)
        {
            ViewMinimum = Math.Min(viewStart, viewEnd);
            ViewMaximum = Math.Max(viewStart, viewEnd);
            IsZoomed = ViewMaximum > ViewMinimum;
        }
        /// <summary>
        /// Drops the zoom at once, since no zoom history is kept; the real ZoomReset() undoes only
        /// the last zoom step and returns to the view before it.
        /// </summary>
        public void ZoomReset() { IsZoomed = false; ViewMinimum = ViewMaximum = double.NaN; }
    }

    /// <summary>An area cursor: a line at Position and a band from SelectionStart to SelectionEnd.</summary>
    public class Cursor : ChartElement
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public AxisType AxisType { get; set { Set(ref field, value); } }
        public Color LineColor { get; set { Set(ref field, value); } } = Color.Red;
        public int LineWidth { get; set { Set(ref field, value); } } = 1;
        public Color SelectionColor { get; set { Set(ref field, value); } } = Color.LightGray;
        public double Position { get; set { Set(ref field, value); } } = double.NaN;
        public double SelectionStart { get; set { Set(ref field, value); } } = double.NaN;
        public double SelectionEnd { get; set { Set(ref field, value); } } = double.NaN;
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis) { ChartArea = chartArea; Axis = axis; }
        public ChartArea ChartArea { get; private set; }
        public Axis Axis { get; private set; }
    }

    public class Axis : ChartElement
    {
        internal ChartArea Area;
        internal bool Vertical, Secondary;
        double min = double.NaN, max = double.NaN, interval = double.NaN;
        double autoMin = double.NaN, autoMax = double.NaN, autoInterval = double.NaN;

        internal Axis(ChartArea area, bool vertical, bool secondary)
        {
            Owner = Area = area; Vertical = vertical; Secondary = secondary;
            LabelStyle.Owner = MajorGrid.Owner = MinorGrid.Owner = MajorTickMark.Owner = MinorTickMark.Owner = this;
        }

        /// <summary>NaN means automatic from the data (NaN until the area is scaled).</summary>
        public double Minimum { get { return double.IsNaN(min) ? autoMin : min; } set { Set(ref min, value); } }
        public double Maximum { get { return double.IsNaN(max) ? autoMax : max; } set { Set(ref max, value); } }
        /// <summary>Label and grid step in axis units (decades on logarithmic axes); NaN or 0 is automatic.</summary>
        public double Interval { get { return double.IsNaN(interval) || interval <= 0 ? autoInterval : interval; } set { Set(ref interval, value); } }
        public bool IsLogarithmic { get; set { Set(ref field, value); } }
        public AxisEnabled Enabled { get; set { Set(ref field, value); } } = AxisEnabled.Auto;
        public string Title { get; set { Set(ref field, value); } } = "";
        public Font TitleFont { get; set { Set(ref field, value); } } = new Font("Microsoft Sans Serif", 8f);
        public Color TitleForeColor { get; set { Set(ref field, value); } } = Color.Black;
        public Color LineColor { get; set { Set(ref field, value); } } = Color.Black;
        public int LineWidth { get; set { Set(ref field, value); } } = 1;
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public Grid MajorGrid { get; set; } = new Grid();
        public Grid MinorGrid { get; set; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; set; } = new TickMark();
        public TickMark MinorTickMark { get; set; } = new TickMark { Enabled = false };
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();

        AxisType Type { get { return Secondary ? AxisType.Secondary : AxisType.Primary; } }

        /// <summary>The series drawn against this axis.</summary>
        internal Series[] SeriesOn()
        {
            return Area.SeriesIn().Where(s => (Vertical ? s.YAxisType : s.XAxisType) == Type).ToArray();
        }

        internal bool Shown
        {
            get { return Enabled == AxisEnabled.True || (Enabled == AxisEnabled.Auto && (!Secondary || SeriesOn().Any(s => s.Enabled))); }
        }

        double Scale(double v) { return IsLogarithmic ? Math.Log10(v) : v; }

        /// <summary>Sets the automatic limits and interval from the values of the axis' series.</summary>
        internal void Recalculate()
        {
            double[] vals = SeriesOn().SelectMany(s => s.Points).Where(p => !p.IsEmpty)
                .Select(p => Vertical ? p.YValues[0] : p.XValue)
                .Where(v => !double.IsNaN(v) && !double.IsInfinity(v) && (!IsLogarithmic || v > 0)).ToArray();
            double lo = !double.IsNaN(min) ? Scale(min) : vals.Length > 0 ? Scale(vals.Min()) : 0;
            double hi = !double.IsNaN(max) ? Scale(max) : vals.Length > 0 ? Scale(vals.Max()) : 1;
            if (IsLogarithmic)
            {
                autoInterval = 1;
                lo = Math.Floor(lo); hi = Math.Ceiling(hi);
                if (hi <= lo) hi = lo + 1;
                autoMin = Math.Pow(10, lo); autoMax = Math.Pow(10, hi);
                return;
            }
            if (hi <= lo) { double d = lo == 0 ? 1 : Math.Abs(lo) / 10; lo -= d; hi += d; }
            double raw = (hi - lo) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / mag;
            autoInterval = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
            // The automatic minimum is the data minimum floored to the interval and is not pulled
            // down to zero, unlike the real control, whose IsStartedFromZero default starts a
            // value axis at zero; for example, data from 103 to 118 gives raw 3, interval 5 and
            // limits 100 to 120 here.
            autoMin = double.IsNaN(min) ? Math.Floor(lo / autoInterval) * autoInterval : min;
            autoMax = double.IsNaN(max) ? Math.Ceiling(hi / autoInterval) * autoInterval : max;
        }

        /// <summary>The shown range in axis units (exponents when logarithmic).</summary>
        internal double Low { get { return ScaleView.IsZoomed ? ScaleView.ViewMinimum : Scale(Minimum); } }
        internal double High { get { return ScaleView.IsZoomed ? ScaleView.ViewMaximum : Scale(Maximum); } }

        /// <summary>Axis units (exponents when logarithmic) to percent of the chart.</summary>
        public double PositionFromAxisUnits(double v)
        {
            RectangleF p = Area.PlotRect;
            double t = (v - Low) / (High - Low);
            return Vertical ? p.Bottom - t * p.Height : p.X + t * p.Width;
        }

        /// <summary>A data value to percent of the chart.</summary>
        public double ValueToPosition(double axisValue) { return PositionFromAxisUnits(Scale(axisValue)); }

        /// <summary>Percent of the chart to axis units (the exponent on a logarithmic axis).</summary>
        public double PositionToValue(double position)
        {
            RectangleF p = Area.PlotRect;
            double t = Vertical ? (p.Bottom - position) / p.Height : (position - p.X) / p.Width;
            return Low + t * (High - Low);
        }

        public double ValueToPixelPosition(double axisValue) { return ValueToPosition(axisValue) * Extent / 100; }
        public double PixelPositionToValue(double position) { return PositionToValue(position * 100 / Extent); }

        double Extent { get { Chart c = Area.Chart; return c == null ? 100 : Math.Max(1, Vertical ? c.Height : c.Width); } }

        /// <summary>Grid lines, tick marks, labels, axis line and title.</summary>
        internal void Draw(Graphics g, RectangleF plot)
        {
            if (!Shown || double.IsNaN(Low) || double.IsNaN(High) || High <= Low) return;
            Chart c = Area.Chart;
            float side = Vertical ? (Secondary ? plot.Right : plot.Left) : (Secondary ? plot.Top : plot.Bottom);
            int dir = Secondary ? 1 : -1; // labels go left/below for primary axes
            if (!Vertical) dir = -dir;
            Func<double, float> pix = v => (float)(PositionFromAxisUnits(v) * (Vertical ? c.Height : c.Width) / 100);
            double step = Interval;
            if (!(step > 0) || (High - Low) / step > 200) step = High - Low;
            // Only the major grid and major tick marks are drawn, with grid lines only on primary
            // axes and each custom label centred on its midpoint; the real control also draws
            // minor grids and tick marks when they are enabled, and applies the LabelAutoFit
            // settings.
            using (Pen grid = Chart.MakePen(MajorGrid.LineColor, MajorGrid.LineWidth, MajorGrid.LineDashStyle))
            using (Pen tick = new Pen(MajorTickMark.LineColor))
            using (Brush lb = new SolidBrush(LabelStyle.ForeColor))
            {
                double first = Math.Ceiling(Math.Round(Low / step, 9)) * step;
                for (double v = first; v <= High + step * 1e-9; v += step)
                {
                    float q = pix(v);
                    if (MajorGrid.Enabled && !Secondary)
                    {
                        if (Vertical) g.DrawLine(grid, plot.Left, q, plot.Right, q); else g.DrawLine(grid, q, plot.Top, q, plot.Bottom);
                    }
                    if (MajorTickMark.Enabled)
                    {
                        if (Vertical) g.DrawLine(tick, side, q, side + dir * 4, q); else g.DrawLine(tick, q, side, q, side - dir * 4);
                    }
                    if (CustomLabels.Count == 0 && LabelStyle.Enabled)
                    {
                        double val = IsLogarithmic ? Math.Pow(10, v) : Math.Abs(v) < step * 1e-9 ? 0 : v;
                        DrawLabel(g, lb, val.ToString(string.IsNullOrEmpty(LabelStyle.Format) ? "G4" : LabelStyle.Format), q, side, dir);
                    }
                }
                if (LabelStyle.Enabled)
                    foreach (CustomLabel l in CustomLabels)
                    {
                        double mid = (l.FromPosition + l.ToPosition) / 2;
                        if (mid >= Low - 1e-9 * (High - Low) && mid <= High + 1e-9 * (High - Low)) DrawLabel(g, lb, l.Text, pix(mid), side, dir);
                    }
            }
            using (Pen line = new Pen(LineColor, LineWidth))
            {
                if (Vertical) g.DrawLine(line, side, plot.Top, side, plot.Bottom); else g.DrawLine(line, plot.Left, side, plot.Right, side);
            }
            if (string.IsNullOrEmpty(Title)) return;
            using (Brush tb = new SolidBrush(TitleForeColor))
            {
                SizeF ts = g.MeasureString(Title, TitleFont);
                if (Vertical)
                {
                    GraphicsState st = g.Save();
                    float x = Secondary ? side + 42 : side - 42 - ts.Height;
                    g.TranslateTransform(x, plot.Top + plot.Height / 2 + ts.Width / 2);
                    g.RotateTransform(-90);
                    g.DrawString(Title, TitleFont, tb, 0, 0);
                    g.Restore(st);
                }
                else g.DrawString(Title, TitleFont, tb, plot.Left + plot.Width / 2 - ts.Width / 2, Secondary ? side - 20 - ts.Height : side + 18);
            }
        }

        void DrawLabel(Graphics g, Brush b, string text, float q, float side, int dir)
        {
            SizeF s = g.MeasureString(text, LabelStyle.Font);
            if (Vertical) g.DrawString(text, LabelStyle.Font, b, dir < 0 ? side - 7 - s.Width : side + 7, q - s.Height / 2);
            else g.DrawString(text, LabelStyle.Font, b, q - s.Width / 2, dir > 0 ? side + 6 : side - 6 - s.Height);
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false, false); AxisX2 = new Axis(this, false, true);
            AxisY = new Axis(this, true, false); AxisY2 = new Axis(this, true, true);
            Position.Owner = InnerPlotPosition.Owner = CursorX.Owner = CursorY.Owner = this;
        }
        public ChartArea(string name) : this() { Name = name; }
        /// <summary>Renaming an area renames it in the series and annotations that name it.</summary>
        public new string Name
        {
            get { return base.Name; }
            set
            {
                if (Chart != null)
                {
                    foreach (Series s in Chart.Series.Where(s => s.ChartArea == base.Name)) s.ChartArea = value;
                    foreach (Annotation a in Chart.Annotations.Where(a => a.ClipToChartArea == base.Name)) a.ClipToChartArea = value;
                }
                base.Name = value;
            }
        }

        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Axis[] Axes { get { return new[] { AxisY, AxisY2, AxisX, AxisX2 }; } }
        public Color BackColor { get; set { Set(ref field, value); } } = Color.Empty;
        public bool Visible { get; set { Set(ref field, value); } } = true;
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();

        /// <summary>The series drawn in this area (unassigned series go to the first area).</summary>
        internal Series[] SeriesIn()
        {
            if (Chart == null) return new Series[0];
            return Chart.Series.Where(s => s.ChartArea == Name || (string.IsNullOrEmpty(s.ChartArea) && Chart.ChartAreas.IndexOf(this) == 0)).ToArray();
        }

        public void RecalculateAxesScale()
        {
            foreach (Axis a in Axes) a.Recalculate();
        }

        /// <summary>The area in percent of the chart; auto areas share the height in turn.</summary>
        internal RectangleF AreaRect
        {
            get
            {
                if (!Position.Auto || Chart == null) return Position.Rect;
                ChartArea[] autos = Chart.ChartAreas.Where(a => a.Visible && a.Position.Auto).ToArray();
                int i = Math.Max(0, Array.IndexOf(autos, this));
                float h = (Chart.Titles.Count > 0 ? 94f : 100f) / Math.Max(1, autos.Length);
                return new RectangleF(0, 100 - h * (autos.Length - i), 100, h);
            }
        }

        /// <summary>The inner plot in percent of the chart.</summary>
        internal RectangleF PlotRect
        {
            get
            {
                RectangleF a = AreaRect;
                // The automatic inner plot is fixed at 10 to 90 percent across and 6 to 86 percent
                // down the area, whereas the real control sizes it to fit the axis labels and
                // titles.
                RectangleF i = InnerPlotPosition.Auto ? new RectangleF(10, 6, 80, 80) : InnerPlotPosition.Rect;
                return new RectangleF(a.X + i.X * a.Width / 100, a.Y + i.Y * a.Height / 100, i.Width * a.Width / 100, i.Height * a.Height / 100);
            }
        }

        internal RectangleF PixelRect(RectangleF percent)
        {
            return new RectangleF(percent.X * Chart.Width / 100, percent.Y * Chart.Height / 100, percent.Width * Chart.Width / 100, percent.Height * Chart.Height / 100);
        }

        /// <summary>Back colour, grids, axes, area cursors and the series lines.</summary>
        internal void Draw(Graphics g)
        {
            RecalculateAxesScale();
            RectangleF plot = PixelRect(PlotRect);
            if (!BackColor.IsEmpty) using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, PixelRect(AreaRect));
            foreach (Axis a in Axes) a.Draw(g, plot);
            foreach (Cursor c in new[] { CursorX, CursorY })
            {
                Axis a = c == CursorX ? (c.AxisType == AxisType.Secondary ? AxisX2 : AxisX) : (c.AxisType == AxisType.Secondary ? AxisY2 : AxisY);
                if (!double.IsNaN(c.SelectionStart) && !double.IsNaN(c.SelectionEnd))
                {
                    float p1 = (float)a.ValueToPixelPosition(c.SelectionStart), p2 = (float)a.ValueToPixelPosition(c.SelectionEnd);
                    using (Brush b = new SolidBrush(Color.FromArgb(120, c.SelectionColor)))
                        g.FillRectangle(b, a.Vertical ? RectangleF.FromLTRB(plot.Left, Math.Min(p1, p2), plot.Right, Math.Max(p1, p2)) : RectangleF.FromLTRB(Math.Min(p1, p2), plot.Top, Math.Max(p1, p2), plot.Bottom));
                }
                if (!double.IsNaN(c.Position))
                {
                    float p = (float)a.ValueToPixelPosition(c.Position);
                    using (Pen pen = new Pen(c.LineColor, c.LineWidth))
                        if (a.Vertical) g.DrawLine(pen, plot.Left, p, plot.Right, p); else g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                }
            }
            GraphicsState st = g.Save();
            g.SetClip(plot);
            foreach (Series s in SeriesIn().Where(s => s.Enabled))
            {
                Axis ax = s.XAxisType == AxisType.Secondary ? AxisX2 : AxisX, ay = s.YAxisType == AxisType.Secondary ? AxisY2 : AxisY;
                PointF[] pts = s.Points.Where(p => !p.IsEmpty && (!ax.IsLogarithmic || p.XValue > 0) && (!ay.IsLogarithmic || p.YValues[0] > 0))
                    .Select(p => new PointF((float)ax.ValueToPixelPosition(p.XValue), (float)ay.ValueToPixelPosition(p.YValues[0])))
                    .Where(p => Math.Abs(p.X) < 1e6 && Math.Abs(p.Y) < 1e6).ToArray();
                Color col = s.Color.IsEmpty ? Chart.PaletteColor(Chart.Series.IndexOf(s)) : s.Color;
                bool line = s.ChartType == SeriesChartType.Line || s.ChartType == SeriesChartType.FastLine;
                if (line && pts.Length > 1) using (Pen pen = Chart.MakePen(col, s.BorderWidth, ChartDashStyle.Solid)) g.DrawLines(pen, pts);
                // Every marker is a filled 5-pixel circle, whatever the MarkerStyle and also on
                // FastLine series; the real control draws square markers as squares and shows no
                // markers on FastLine series.
                if (!line || s.MarkerStyle != MarkerStyle.None)
                    using (Brush b = new SolidBrush(col))
                        foreach (PointF p in pts) g.FillEllipse(b, p.X - 2.5f, p.Y - 2.5f, 5, 5);
            }
            g.Restore(st);
        }
    }
}
