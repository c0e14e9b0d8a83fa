namespace EvroRen
{
    /// <summary>
    /// A rectangle in chart percent units; RLChart uses one per axis band for the mouse wheel.
    /// </summary>
    public class SelectionBox
    {
        private double xMin, xMax, yMin, yMax;

        public void SetValues(double xMin, double xMax, double yMin, double yMax)
        {
            this.xMin = xMin;
            this.xMax = xMax;
            this.yMin = yMin;
            this.yMax = yMax;
        }

        /// <summary>
        /// The edges belong to the box.
        /// </summary>
        public bool PointInBox(double x, double y)
        {
            return x >= xMin && x <= xMax && y >= yMin && y <= yMax;
        }
    }
}
