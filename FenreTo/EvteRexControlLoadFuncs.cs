/*
 * Enumerations for AC trigger source, slope and mode, DC sample-rate steps and heatsink choice.
 */
using System.Windows.Forms;
using FenreTo;
using ZalvoRio;

// Load
namespace FenreTo
{
    public enum AcTriggerSource : byte
    {
        /// <summary>
        /// Vout and Output share 0, and Input equals Current, so ToString may print either alias.
        /// </summary>
        Vout = 0,
        Output = 0,
        Current = 1,
        Input = Current
    }

    public enum AcTriggerSlope : byte
    {
        Rising,
        Falling,
        Edge
    }

    public enum AcTriggerMode : byte
    {
        Auto,
        Normal,
        External
    }

    public enum DcSampleRateType
    {
        /// <summary>
        /// Underlying values are indexes 0 to 9, not hertz.
        /// </summary>
        _7Hz,
        _14Hz,
        _28Hz,
        _55Hz,
        _110Hz,
        _220Hz,
        _440Hz,
        _880Hz,
        _1760Hz,
        _3250Hz,
    }

    public enum DcHeatsinkType
    {
        Regulator,
        CurrentLoad,
    }
}
