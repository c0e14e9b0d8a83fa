// Stand-in for the SerialDevice library (not available): only the base class the RL2000 driver
// derives from, with the one member fmDcControl calls through it.
using System.Threading.Tasks;

namespace SerialDevice
{
    /// <summary>
    /// Base of the serial instrument drivers.
    /// </summary>
    public abstract class SerialDeviceDriver
    {
        /// <summary>
        /// Returns every device to its power-on state.
        /// </summary>
        public abstract Task ResetAll();
    }
}
