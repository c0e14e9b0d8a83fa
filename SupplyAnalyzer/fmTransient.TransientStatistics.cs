/*
 * Holds six private double results, such as the VMax and VMin values and the two TSettle times,
 * all set once by one of two constructors: either all zero or copied from the caller's arguments.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SupplyAnalyzer
{
    public partial class fmTransient : Form
    {

        public class TransientStatistics
        {
            private double VMax;
            private double VMin;
            private double TMax;
            private double TMin;
            private double TSettleLowToHigh;
            private double TSettleHighToLow;

            /// <summary>
            /// Every value starts at zero, so a default instance looks the same as a measurement
            /// whose six results were all zero.
            /// </summary>
            public TransientStatistics()
            {
                VMax = 0.0;
                VMin = 0.0;
                TMax = 0.0;
                TMin = 0.0;
                TSettleLowToHigh = 0.0;
                TSettleHighToLow = 0.0;
            }
            /// <summary>
            /// Arguments map one to one onto the fields in the order given. Nothing checks them, so
            /// a vMin above vMax is stored as it is.
            /// </summary>
            public TransientStatistics(double vMax, double vMin, double tMax, double tMin, double tSettleLowToHigh, double tSettleHighToLow)
            {
                VMax = vMax;
                VMin = vMin;
                TMax = tMax;
                TMin = tMin;
                TSettleLowToHigh = tSettleLowToHigh;
                TSettleHighToLow = tSettleHighToLow;
            }

        }

    }
}
