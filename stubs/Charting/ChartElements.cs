// Stand-in for part of System.Windows.Forms.DataVisualization.Charting: Mono's DataVisualization
// assembly only throws, so the chart control is replaced by this small renderer. This file holds the
// enums, the base of the chart's parts (a change repaints the chart), named collections, series,
// data points, titles, legends and positions the project uses.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisType { Primary, Secondary }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum SeriesChartType { Point, FastPoint, Line, FastLine }
    public enum MarkerStyle { None, Square, Circle }
    [Flags] public enum LabelAutoFitStyles { None = 0, WordWrap = 32 }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum ChartColorPalette { None, BrightPastel }
    public enum ChartImageFormat { Jpeg, Png, Bmp }
    public enum ChartElementType { Nothing, PlotingArea, Axis, Annotation }
    public enum Docking { Top, Right, Bottom, Left }

    /// <summary>
    /// Base of the chart's parts. As in the real control, a new value of a property that the drawing
    /// reads repaints the chart, unless the part is not drawn before or after it (a hidden
    /// annotation): the part's own chart, set when it joins a chart collection, else its owner's
    /// (an area's axes, cursors and positions; an axis' labels, grids and tick marks).
    /// </summary>
    public class ChartElement
    {
        internal ChartElement Owner;
        internal Chart Chart { get => field ?? Owner?.Chart; set; }
        internal virtual bool Drawn { get { return true; } }
        internal void Set<T>(ref T f, T value)
        {
            if (EqualityComparer<T>.Default.Equals(f, value)) return;
            bool drawn = Drawn;
            f = value;
            if (drawn || Drawn) Chart?.Invalidate();
        }
    }

    /// <summary>Base of everything found by name in a chart collection.</summary>
    public class ChartNamedElement : ChartElement
    {
        public string Name { get; set { Set(ref field, value); } } = "";
        public override string ToString() { return Name; }
    }

    /// <summary>A list that also finds its items by name; unnamed items get "Type1", "Type2", ...</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Chart Chart;
        public T this[string name]
        {
            get { T t = FindByName(name); if (t == null) throw new ArgumentException("No chart element named '" + name + "'"); return t; }
        }
        public T FindByName(string name) { return this.FirstOrDefault(t => t.Name == name); }
        public int IndexOf(string name) { T t = FindByName(name); return t == null ? -1 : IndexOf(t); }
        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                string b = typeof(T).Name; int n = 1;
                while (FindByName(b + n) != null) n++;
                item.Name = b + n;
            }
            else if (FindByName(item.Name) != null) throw new ArgumentException("A chart element named '" + item.Name + "' already exists");
            base.InsertItem(index, item);
            item.Chart = Chart;
            Chart?.Invalidate();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); Chart?.Invalidate(); }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name) { Series s = new Series(name); Add(s); return s; }
    }
    public class TitleCollection : ChartNamedElementCollection<Title> { }
    public class LegendCollection : ChartNamedElementCollection<Legend> { }
    public class AnnotationCollection : ChartNamedElementCollection<Annotation> { }

    /// <summary>Position in percent of the chart (areas) or of the area (inner plot); Auto until set.</summary>
    public class ElementPosition : ChartElement
    {
        float x, y, w = 100, h = 100;
        public bool Auto { get; set { Set(ref field, value); } } = true;
        public float X { get { return x; } set { Set(ref x, value); Auto = false; } }
        public float Y { get { return y; } set { Set(ref y, value); Auto = false; } }
        public float Width { get { return w; } set { Set(ref w, value); Auto = false; } }
        public float Height { get { return h; } set { Set(ref h, value); Auto = false; } }
        internal RectangleF Rect { get { return new RectangleF(x, y, w, h); } }
    }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[] { 0 }; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new double[] { yValue }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue) { Add(new DataPoint(xValue, yValue)); return Count - 1; }
        /// <summary>Replaces the points by the pairs of x and y values.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            double[] xs = xValue.Cast<object>().Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray();
            double[] ys = yValues[0].Cast<object>().Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray();
            for (int i = 0; i < Math.Min(xs.Length, ys.Length); i++) Add(new DataPoint(xs[i], ys[i]));
        }
    }

    public class Series : ChartNamedElement
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public string ChartArea { get; set { Set(ref field, value); } } = "";
        public SeriesChartType ChartType { get; set { Set(ref field, value); } } = SeriesChartType.Line;
        public AxisType XAxisType { get; set { Set(ref field, value); } }
        public AxisType YAxisType { get; set { Set(ref field, value); } }
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set { Set(ref field, value); } } = 1;
        public bool Enabled { get; set { Set(ref field, value); } } = true;
        public bool IsVisibleInLegend { get; set { Set(ref field, value); } } = true;
        public string AxisLabel { get; set; } = "";
        public MarkerStyle MarkerStyle { get; set { Set(ref field, value); } }
        /// <summary>"name=value" pairs separated by commas.</summary>
        public string CustomProperties { get; set; } = "";

        /// <summary>Replaces the custom property of that name, or appends it.</summary>
        public void SetCustomProperty(string name, string propertyValue)
        {
            List<string> kvs = CustomProperties.Split(',').Where(kv => kv.Contains("=") && kv.Substring(0, kv.IndexOf('=')).Trim() != name).ToList();
            kvs.Add(name + "=" + propertyValue);
            CustomProperties = string.Join(",", kvs);
        }
    }

    public class Title : ChartNamedElement
    {
        public Title() { }
        public Title(string text) { Text = text; }
        public string Text { get; set { Set(ref field, value); } } = "";
        public Font Font { get; set { Set(ref field, value); } } = new Font("Microsoft Sans Serif", 8f);
        public Color ForeColor { get; set; } = Color.Black;
        public bool Visible { get; set; } = true;
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set { Set(ref field, value); } } = true;
        public Docking Docking { get; set { Set(ref field, value); } } = Docking.Right;
        public string DockedToChartArea { get; set { Set(ref field, value); } } = "NotSet";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Empty;
    }
}
