// Stand-in for part of System.Windows.Forms.DataVisualization.Charting: Mono's DataVisualization
// assembly only throws, so the chart control is replaced by this small renderer. This file holds the
// annotations (lines, text, callouts, rectangles, polygons): where they sit and how they are drawn.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// X, Y, Width and Height are percent of the chart; where an axis and an anchor value are set,
    /// the position follows the axis instead.
    /// </summary>
    public class Annotation : ChartNamedElement
    {
        /// <summary>
        /// Only the callout overrides this in this stub, so every other annotation reports an empty
        /// string. In the library, each type gives its own name, such as "Text", "Rectangle" or
        /// "HorizontalLine".
        /// </summary>
        public virtual string AnnotationType { get { return ""; } }
        internal override bool Drawn { get { return Visible; } }
        public double X { get; set { Set(ref field, value); } } = double.NaN;
        public double Y { get; set { Set(ref field, value); } } = double.NaN;
        public double Width { get; set { Set(ref field, value); } } = double.NaN;
        public double Height { get; set { Set(ref field, value); } } = double.NaN;
        public double AnchorX { get; set { Set(ref field, value); } } = double.NaN;
        public double AnchorY { get; set { Set(ref field, value); } } = double.NaN;
        public Axis AxisX { get; set { Set(ref field, value); } }
        public Axis AxisY { get; set { Set(ref field, value); } }
        public string ClipToChartArea { get; set { Set(ref field, value); } } = "NotSet";
        /// <summary>
        /// This stub stores the flag but never reads it, so Width and Height are always percent of
        /// the chart. In the library, setting it to false on an annotation tied to axes makes the
        /// size count in axis units.
        /// </summary>
        public bool IsSizeAlwaysRelative { get; set; } = true;
        public bool Visible { get; set { Set(ref field, value); } } = true;
        public bool AllowMoving { get; set; }
        public bool AllowSelecting { get; set; }
        /// <summary>
        /// This stub does no resizing, text editing or path editing by mouse, so these three flags
        /// have no effect. In the library, each flag lets the user do that action.
        /// </summary>
        public bool AllowResizing { get; set; }
        public bool AllowTextEditing { get; set; }
        public bool AllowPathEditing { get; set; }
        public bool IsSelected { get; set; }
        public Color LineColor { get; set { Set(ref field, value); } } = Color.Black;
        public int LineWidth { get; set { Set(ref field, value); } } = 1;
        public ChartDashStyle LineDashStyle { get; set { Set(ref field, value); } } = ChartDashStyle.Solid;
        public Color BackColor { get; set { Set(ref field, value); } } = Color.Empty;
        public Color ForeColor { get; set { Set(ref field, value); } } = Color.Black;
        public Font Font { get; set { Set(ref field, value); } } = new Font("Microsoft Sans Serif", 8f);
        public ContentAlignment Alignment { get; set { Set(ref field, value); } } = ContentAlignment.MiddleCenter;
        public ContentAlignment AnchorAlignment { get; set { Set(ref field, value); } } = ContentAlignment.BottomCenter;
        public virtual string Text { get; set { Set(ref field, value); } } = "";
        public object Tag { get; set; }

        static double Or0(double v) { return double.IsNaN(v) ? 0 : v; }
        /// <summary>The anchor point in percent of the chart.</summary>
        internal PointF AnchorPoint
        {
            get
            {
                double x = AxisX != null && !double.IsNaN(AnchorX) ? AxisX.ValueToPosition(AnchorX) : Or0(X);
                double y = AxisY != null && !double.IsNaN(AnchorY) ? AxisY.ValueToPosition(AnchorY) : Or0(Y);
                return new PointF((float)x, (float)y);
            }
        }
        internal bool Anchored { get { return (AxisX != null && !double.IsNaN(AnchorX)) || (AxisY != null && !double.IsNaN(AnchorY)); } }
        internal PointF Px(double x, double y) { return new PointF((float)(x * Chart.Width / 100), (float)(y * Chart.Height / 100)); }

        /// <summary>The box the annotation covers, in pixels.</summary>
        internal virtual RectangleF Bounds(Graphics g)
        {
            PointF a = AnchorPoint, p = Px(a.X, a.Y), q = Px(a.X + Or0(Width), a.Y + Or0(Height));
            return RectangleF.FromLTRB(Math.Min(p.X, q.X), Math.Min(p.Y, q.Y), Math.Max(p.X, q.X), Math.Max(p.Y, q.Y));
        }

        internal virtual void Draw(Graphics g) { }

        internal void Paint(Graphics g)
        {
            GraphicsState st = g.Save();
            ChartArea clip = Chart.ChartAreas.FindByName(ClipToChartArea);
            if (clip != null) g.SetClip(clip.PixelRect(clip.AreaRect));
            Draw(g);
            if (IsSelected) using (Pen p = new Pen(Color.Gray) { DashStyle = DashStyle.Dot }) g.DrawRectangle(p, Rectangle.Round(Bounds(g)));
            g.Restore(st);
        }

        /// <summary>A box of the text's size placed at the anchor as AnchorAlignment says, else at X, Y.</summary>
        internal virtual RectangleF TextBox(Graphics g)
        {
            PointF a = AnchorPoint, p = Px(a.X, a.Y);
            SizeF s = g.MeasureString(Text ?? "", Font);
            if (!double.IsNaN(Width)) s.Width = Math.Max(s.Width, Px(Width, 0).X);
            if (!double.IsNaN(Height)) s.Height = Math.Max(s.Height, Px(0, Height).Y);
            if (!Anchored) return new RectangleF(p, s);
            string n = AnchorAlignment.ToString();
            float x = n.EndsWith("Left") ? p.X : n.EndsWith("Right") ? p.X - s.Width : p.X - s.Width / 2;
            float y = n.StartsWith("Top") ? p.Y : n.StartsWith("Bottom") ? p.Y - s.Height : p.Y - s.Height / 2;
            return new RectangleF(x, y, s.Width, s.Height);
        }

        internal void DrawText(Graphics g, RectangleF r)
        {
            string n = Alignment.ToString();
            using (StringFormat f = new StringFormat())
            using (Brush b = new SolidBrush(ForeColor))
            {
                f.Alignment = n.EndsWith("Left") ? StringAlignment.Near : n.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
                f.LineAlignment = n.StartsWith("Top") ? StringAlignment.Near : n.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
                g.DrawString(Text ?? "", Font, b, r, f);
            }
        }

        internal Pen LinePen() { return Chart.MakePen(LineColor, LineWidth, LineDashStyle); }
    }

    /// <summary>Shared by the horizontal and vertical lines.</summary>
    public class LineAnnotation : Annotation
    {
        public bool IsInfinitive { get; set { Set(ref field, value); } }
        internal virtual bool Horizontal { get { return false; } }
        internal override RectangleF Bounds(Graphics g)
        {
            RectangleF r = base.Bounds(g);
            if (IsInfinitive)
            {
                ChartArea a = (Horizontal ? AxisY : AxisX)?.Area ?? Chart.ChartAreas.FirstOrDefault();
                RectangleF plot = a == null ? new RectangleF(0, 0, Chart.Width, Chart.Height) : a.PixelRect(a.PlotRect);
                r = Horizontal ? new RectangleF(plot.Left, r.Top, plot.Width, 0) : new RectangleF(r.Left, plot.Top, 0, plot.Height);
            }
            return Horizontal ? new RectangleF(r.Left, r.Top, r.Width, 0) : new RectangleF(r.Left, r.Top, 0, r.Height);
        }
        internal override void Draw(Graphics g)
        {
            RectangleF r = Bounds(g);
            using (Pen p = LinePen()) g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
        }
    }

    public class HorizontalLineAnnotation : LineAnnotation
    {
        internal override bool Horizontal { get { return true; } }
    }

    public class VerticalLineAnnotation : LineAnnotation { }

    public class TextAnnotation : Annotation
    {
        /// <summary>Sets Width and Height (percent of the chart) to the size of the text.</summary>
        public void ResizeToContent()
        {
            if (Chart == null || Chart.Width == 0 || Chart.Height == 0) return;
            using (Graphics g = Chart.CreateGraphics())
            {
                SizeF s = g.MeasureString(Text ?? "", Font);
                Width = s.Width * 100 / Chart.Width;
                Height = s.Height * 100 / Chart.Height;
            }
        }
        internal override RectangleF Bounds(Graphics g) { return TextBox(g); }
        internal override void Draw(Graphics g) { DrawText(g, TextBox(g)); }
    }

    public class RectangleAnnotation : TextAnnotation
    {
        internal override void Draw(Graphics g)
        {
            RectangleF r = TextBox(g);
            if (!BackColor.IsEmpty) using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, r);
            using (Pen p = LinePen()) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            DrawText(g, r);
        }
    }

    /// <summary>A text box with a border and, when anchored, a line to its anchor point.</summary>
    public class CalloutAnnotation : TextAnnotation
    {
        public override string AnnotationType { get { return "Callout"; } }
        internal override RectangleF Bounds(Graphics g)
        {
            RectangleF r = TextBox(g);
            r.Inflate(3, 2);
            return r;
        }
        internal override void Draw(Graphics g)
        {
            RectangleF r = Bounds(g);
            if (!BackColor.IsEmpty) using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, r);
            using (Pen p = LinePen())
            {
                g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                if (Anchored && !double.IsNaN(X) && !double.IsNaN(Y))
                {
                    PointF a = AnchorPoint;
                    g.DrawLine(p, Px(a.X, a.Y), new PointF(r.X + r.Width / 2, r.Bottom));
                }
            }
            DrawText(g, r);
        }

        /// <summary>A callout given both a position and an anchor sits at X, Y with a line to the anchor.</summary>
        internal override RectangleF TextBox(Graphics g)
        {
            if (!(Anchored && !double.IsNaN(X) && !double.IsNaN(Y))) return base.TextBox(g);
            SizeF s = g.MeasureString(Text ?? "", Font);
            return new RectangleF(Px(X, Y), s);
        }
    }

    public class AnnotationPathPoint
    {
        public AnnotationPathPoint() { }
        public AnnotationPathPoint(float x, float y, byte type) { X = x; Y = y; PointType = type; }
        public float X { get; set; }
        public float Y { get; set; }
        public byte PointType { get; set; } = 1;
    }

    /// <summary>
    /// A closed shape; path points are percent of Width and Height around the annotation's X, Y.
    /// </summary>
    public class PolygonAnnotation : Annotation
    {
        public GraphicsPath GraphicsPath { get; set; } = new GraphicsPath();
        public Collection<AnnotationPathPoint> GraphicsPathPoints { get; } = new Collection<AnnotationPathPoint>();

        PointF[] Points()
        {
            PointF[] pp = GraphicsPath.PointCount > 0 ? GraphicsPath.PathPoints : GraphicsPathPoints.Select(p => new PointF(p.X, p.Y)).ToArray();
            PointF a = AnchorPoint;
            double w = double.IsNaN(Width) ? 1 : Width, h = double.IsNaN(Height) ? 1 : Height;
            return pp.Select(p => Px(a.X + p.X * w / 100, a.Y + p.Y * h / 100)).ToArray();
        }
        internal override RectangleF Bounds(Graphics g)
        {
            PointF[] p = Points();
            if (p.Length == 0) return base.Bounds(g);
            return RectangleF.FromLTRB(p.Min(q => q.X), p.Min(q => q.Y), p.Max(q => q.X), p.Max(q => q.Y));
        }
        internal override void Draw(Graphics g)
        {
            PointF[] p = Points();
            if (p.Length < 2) return;
            if (!BackColor.IsEmpty) using (Brush b = new SolidBrush(BackColor)) g.FillPolygon(b, p);
            using (Pen pen = LinePen()) g.DrawPolygon(pen, p);
        }
    }
}
