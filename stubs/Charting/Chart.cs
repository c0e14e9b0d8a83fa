// Stand-in for part of System.Windows.Forms.DataVisualization.Charting: Mono's DataVisualization
// assembly only throws, so the chart control is replaced by this small renderer. This file holds the
// control itself: painting, image saving, palette colours, hit testing, annotation selection and
// moving, and zooming by a mouse selection.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public object Object { get; set; }
        public ChartArea ChartArea { get; set; }
        public Axis Axis { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] BuiltInPalette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221) };

        Point selectFrom = Point.Empty, dragFrom = Point.Empty;
        Annotation dragged;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection { Chart = this };
            Series = new SeriesCollection { Chart = this };
            Annotations = new AnnotationCollection { Chart = this };
            Titles = new TitleCollection { Chart = this };
            Legends = new LegendCollection { Chart = this };
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public AnnotationCollection Annotations { get; private set; }
        public TitleCollection Titles { get; private set; }
        public LegendCollection Legends { get; private set; }
        public ChartColorPalette Palette { get; set { field = value; Invalidate(); } } = ChartColorPalette.BrightPastel;
        public Color[] PaletteCustomColors { get; set { field = value; Invalidate(); } } = new Color[0];
        /// <summary>
        /// This stub stores the flag but reads it nowhere, so it changes nothing. In the library it
        /// makes the chart swallow non-critical exceptions instead of throwing them.
        /// </summary>
        public bool SuppressExceptions { get; set; }
        public event EventHandler AnnotationSelectionChanged;

        /// <summary>Points don't invalidate the chart on change, so Update repaints it all.</summary>
        public new void Update() { Invalidate(); base.Update(); }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The custom colours with the None palette, else the built-in ones, in turn.</summary>
        internal Color PaletteColor(int index)
        {
            // Every palette other than None gives the same eight colours here. The library has a
            // different colour set for each named palette.
            Color[] p = Palette == ChartColorPalette.None ? PaletteCustomColors : BuiltInPalette;
            return p == null || p.Length == 0 ? Color.Black : p[Math.Max(0, index) % p.Length];
        }

        /// <summary>Gives each series without a colour its palette colour.</summary>
        public void ApplyPaletteColors()
        {
            for (int i = 0; i < Series.Count; i++)
                if (Series[i].Color.IsEmpty) Series[i].Color = PaletteColor(i);
        }

        internal static Pen MakePen(Color c, int width, ChartDashStyle dash)
        {
            Pen p = new Pen(c, Math.Max(1, width));
            p.DashStyle = dash == ChartDashStyle.Dash ? DashStyle.Dash : dash == ChartDashStyle.Dot ? DashStyle.Dot : dash == ChartDashStyle.DashDot ? DashStyle.DashDot : dash == ChartDashStyle.DashDotDot ? DashStyle.DashDotDot : DashStyle.Solid;
            return p;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        /// <summary>Titles, areas, legends, annotations and the mouse selection.</summary>
        void Draw(Graphics g)
        {
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float y = 2;
            foreach (Title t in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text)))
                using (Brush b = new SolidBrush(t.ForeColor))
                {
                    SizeF s = g.MeasureString(t.Text, t.Font);
                    g.DrawString(t.Text, t.Font, b, (Width - s.Width) / 2, y);
                    y += s.Height;
                }
            foreach (ChartArea a in ChartAreas.Where(a => a.Visible)) a.Draw(g);
            foreach (Legend l in Legends.Where(l => l.Enabled)) DrawLegend(g, l);
            foreach (Annotation a in Annotations.Where(a => a.Visible)) a.Paint(g);
            if (selectFrom != Point.Empty && dragged == null)
            {
                Point m = PointToClient(MousePosition);
                using (Brush b = new SolidBrush(Color.FromArgb(60, Color.Gray)))
                    g.FillRectangle(b, Rectangle.FromLTRB(Math.Min(m.X, selectFrom.X), Math.Min(m.Y, selectFrom.Y), Math.Max(m.X, selectFrom.X), Math.Max(m.Y, selectFrom.Y)));
            }
        }

        /// <summary>A row (top/bottom) or column of line samples with the series names.</summary>
        void DrawLegend(Graphics g, Legend l)
        {
            Series[] items = Series.Where(s => s.IsVisibleInLegend && s.Enabled).ToArray();
            if (items.Length == 0) return;
            ChartArea area = ChartAreas.FindByName(l.DockedToChartArea);
            RectangleF r = area == null ? new RectangleF(0, 0, Width, Height) : area.PixelRect(area.PlotRect);
            string[] texts = items.Select(s => s.Name).ToArray();
            SizeF[] sizes = texts.Select(t => g.MeasureString(t, l.Font)).ToArray();
            bool row = l.Docking == Docking.Top || l.Docking == Docking.Bottom;
            float w = row ? sizes.Sum(s => s.Width + 26) : sizes.Max(s => s.Width) + 26, h = row ? sizes.Max(s => s.Height) : sizes.Sum(s => s.Height);
            float x = row ? r.X + (r.Width - w) / 2 : l.Docking == Docking.Left ? r.X + 2 : r.Right - w - 2;
            float y = row ? (l.Docking == Docking.Top ? r.Y + 2 : r.Bottom - h - 2) : r.Y + (r.Height - h) / 2;
            if (!l.BackColor.IsEmpty) using (Brush b = new SolidBrush(l.BackColor)) g.FillRectangle(b, x, y, w, h);
            using (Brush tb = new SolidBrush(l.ForeColor))
                for (int i = 0; i < items.Length; i++)
                {
                    Color c = items[i].Color.IsEmpty ? PaletteColor(Series.IndexOf(items[i])) : items[i].Color;
                    // A legend sample is always a short line here, whatever the series' chart
                    // type. The library draws a symbol that suits the type, such as a filled box
                    // for columns.
                    using (Pen p = new Pen(c, 2)) g.DrawLine(p, x + 2, y + sizes[i].Height / 2, x + 20, y + sizes[i].Height / 2);
                    g.DrawString(texts[i], l.Font, tb, x + 22, y);
                    if (row) x += sizes[i].Width + 26; else y += sizes[i].Height;
                }
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (FileStream f = File.Create(imageFileName)) SaveImage(f, format);
        }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g);
                // Only JPEG and BMP are written as asked; any other format, such as Gif, Tiff or
                // Emf, is saved as PNG in this stub. The library writes each format it offers.
                bmp.Save(imageStream, format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : format == ChartImageFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }

        public HitTestResult HitTest(int x, int y) { return HitTest(x, y, ChartElementType.Nothing); }

        /// <summary>
        /// The topmost visible annotation under the point, else (unless only annotations are asked
        /// for) an axis band beside a plot, else a plot.
        /// </summary>
        public HitTestResult HitTest(int x, int y, ChartElementType requestedElement)
        {
            HitTestResult r = new HitTestResult();
            using (Graphics g = CreateGraphics())
                foreach (Annotation a in Annotations.Reverse().Where(a => a.Visible))
                {
                    RectangleF b = a.Bounds(g);
                    b.Inflate(3, 3);
                    if (b.Contains(x, y)) { r.ChartElementType = ChartElementType.Annotation; r.Object = a; return r; }
                }
            // Only an Annotation request changes the search here. The library's HitTest also finds
            // data points, legends, titles and gridlines, and this stub does not.
            if (requestedElement == ChartElementType.Annotation) return r;
            foreach (ChartArea area in ChartAreas.Where(a => a.Visible))
            {
                RectangleF p = area.PixelRect(area.PlotRect);
                Axis axis = x < p.Left && x > p.Left - 50 && y >= p.Top && y <= p.Bottom ? area.AxisY
                    : x > p.Right && x < p.Right + 50 && y >= p.Top && y <= p.Bottom ? area.AxisY2
                    : y > p.Bottom && y < p.Bottom + 30 && x >= p.Left && x <= p.Right ? area.AxisX
                    : y < p.Top && y > p.Top - 30 && x >= p.Left && x <= p.Right ? area.AxisX2 : null;
                if (axis != null) { r.ChartElementType = ChartElementType.Axis; r.Object = axis; r.Axis = axis; r.ChartArea = area; return r; }
                if (p.Contains(x, y)) { r.ChartElementType = ChartElementType.PlotingArea; r.Object = area; r.ChartArea = area; return r; }
            }
            return r;
        }

        /// <summary>Selects the selectable annotation under the pointer, or starts a zoom selection.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                HitTestResult r = HitTest(e.X, e.Y, ChartElementType.Annotation);
                Annotation hit = r.Object as Annotation;
                if (hit != null && !hit.AllowSelecting) hit = null;
                bool changed = false;
                foreach (Annotation a in Annotations)
                    if (a.IsSelected != (a == hit)) { a.IsSelected = a == hit; changed = true; }
                dragged = hit != null && hit.AllowMoving ? hit : null;
                dragFrom = selectFrom = e.Location;
                if (changed) { Invalidate(); AnnotationSelectionChanged?.Invoke(this, EventArgs.Empty); }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragged != null)
            {
                double dx = (e.X - dragFrom.X) * 100.0 / Width, dy = (e.Y - dragFrom.Y) * 100.0 / Height;
                PointF a = dragged.AnchorPoint;
                if (double.IsNaN(dragged.X) || dragged.Anchored) dragged.X = a.X;
                if (double.IsNaN(dragged.Y) || dragged.Anchored) dragged.Y = a.Y;
                dragged.X += dx; dragged.Y += dy;
                dragged.AxisX = dragged.AxisY = null;
                dragFrom = e.Location;
            }
            if (selectFrom != Point.Empty) Invalidate();
            base.OnMouseMove(e);
        }

        /// <summary>Zooms each zoomable axis of the area where the selection was made.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (selectFrom != Point.Empty && dragged == null && Math.Abs(e.X - selectFrom.X) > 4 && Math.Abs(e.Y - selectFrom.Y) > 4)
            {
                HitTestResult r = HitTest(selectFrom.X, selectFrom.Y);
                ChartArea area = r.ChartArea;
                if (area != null && r.ChartElementType == ChartElementType.PlotingArea)
                    foreach (Axis a in area.Axes)
                        if (a.ScaleView.Zoomable && (a.Vertical ? area.CursorY : area.CursorX).IsUserSelectionEnabled)
                            a.ScaleView.Zoom(a.PixelPositionToValue(a.Vertical ? selectFrom.Y : selectFrom.X), a.PixelPositionToValue(a.Vertical ? e.Y : e.X));
            }
            selectFrom = Point.Empty;
            dragged = null;
            Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>A double click in a plot resets its zoom.</summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // The library's chart has no double-click zoom reset; it resets zoom through a scroll
            // bar button. This behaviour exists only in this stub.
            ChartArea area = HitTest(e.X, e.Y).ChartArea;
            if (area != null) foreach (Axis a in area.Axes) a.ScaleView.ZoomReset();
            Invalidate();
            base.OnMouseDoubleClick(e);
        }
    }
}
