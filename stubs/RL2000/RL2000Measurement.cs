// Stand-in for the RL2000 library (not available): one reading of an RL2000 meter, written from
// what fmRL2000Control reads of it.
namespace RL2000
{
    /// <summary>
    /// Index 0 is the current meter on the input side (V1, I1, P1), index 1 the load on the output
    /// side (V2, I2, P2).
    /// </summary>
    public class RL2000Measurement
    {
        public double[] Voltage = new double[2];
        public double[] Current = new double[2];
        public double[] Power = new double[2];

        /// <summary>
        /// 100 * Pout / Pin, in %.
        /// </summary>
        public double Efficiency;

        /// <summary>
        /// Pin - Pout, in W.
        /// </summary>
        public double Ploss;

        /// <summary>
        /// Computes both powers from V and I, then the loss and the efficiency (0 when Pin is 0).
        /// </summary>
        public void Calculate()
        {
            for (int i = 0; i < 2; i++)
                Power[i] = Voltage[i] * Current[i];
            Ploss = Power[0] - Power[1];
            Efficiency = Power[0] != 0.0 ? 100.0 * Power[1] / Power[0] : 0.0;
        }
    }
}
