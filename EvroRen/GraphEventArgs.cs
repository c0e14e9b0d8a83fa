using System;

namespace EvroRen
{
    /// <summary>
    /// Values of a dragged marker: the axis value it sits at and its distance from the axis centre
    /// in divisions. Empty for DragBegin and DragEnd.
    /// </summary>
    public class GraphEventArgs : EventArgs
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
        public double Y2Value { get; set; }
        public double XDiv { get; set; }
        public double YDiv { get; set; }
        public double Y2Div { get; set; }
    }
}
