using System;

namespace EvroRen
{
    /// <summary>
    /// Raised by RLChart.SeriesDelete.
    /// </summary>
    public class SeriesSelectEventArgs : EventArgs
    {
    }
}
