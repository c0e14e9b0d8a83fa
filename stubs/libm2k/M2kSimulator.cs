// Stand-in for the native libm2k library and an ADALM2000 (M2K) instrument, which can't be had here:
// the one simulated instrument, with the program's analyzer board and current probe behind it. The
// analog outputs play what is pushed, the analog inputs sample what the board routes to them (chosen
// by the low nibble of the digital-IO word), the digital pins and power supplies keep what is written.
// Written from the callers in libm2k/ and RLM2KClass/RLMK2.cs.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The simulated M2K. The public fields are the settings a test may change; the rest is the
/// instrument's state.
/// </summary>
public static class M2kSimulator
{
    /// <summary>False unplugs the instrument: it is no longer found and calls on it fail.</summary>
    public static bool Plugged = true;
    /// <summary>Daughter-board ID seen on digital input pins 12–14.</summary>
    public static uint BoardID = 1;
    /// <summary>Device under test: gain (V/V on the Bode path, ohms on the current-source path) and delay in seconds.</summary>
    public static double DutGain = 1.0, DutDelay = 0.0;
    /// <summary>
    /// Current probe: ID resistor and sense resistor in ohms, supply output voltage (M2K_SIM_VOUT in
    /// volts at start, else 5 V), probe temperature in °C.
    /// </summary>
    public static double ProbeIdOhms = 8200, SenseOhms = 0.1, Temperature = 25.0,
        Vout = double.Parse(Environment.GetEnvironmentVariable("M2K_SIM_VOUT") ?? "5", System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>The stable serial number, which keys the calibration file.</summary>
    public const string Serial = "104473b04a060009f4ff0c0042d5e1d2a3";
    internal const string Uri = "usb:sim.m2k";
    internal static readonly string[] AttributeNames = { "hw_model", "hw_model_variant", "hw_serial", "ad9963-mode",
        "cal,gain_adc", "cal,offset_adc", "usb,idVendor", "usb,idProduct", "fw_version", "usb,product", "usb,vendor", "usb,serial" };
    internal static readonly string[] AttributeValues = { "M2K Rev.C (simulated)", "0", Serial, "0",
        "1", "0", "0456", "b672", "v0.32", "M2k", "Analog Devices Inc.", Serial };
    internal static readonly double[] DacRates = { 750, 7.5E3, 75E3, 750E3, 7.5E6, 75E6 };
    internal static readonly double[] AdcRates = { 1E3, 10E3, 100E3, 1E6, 10E6, 100E6 };
    internal static readonly object Sync = new object();
    internal static readonly libm2kPINVOKE.Fields Props = new libm2kPINVOKE.Fields();

    internal static double Now; // the instrument's clock in seconds
    internal static double[][] Dac = new double[2][];
    internal static double[] DacRate = { 75E6, 75E6 }, DacStart = new double[2];
    internal static bool[] DacOn = new bool[2], DacCyclic = { true, true };
    internal static double AdcRate = 100E6;
    internal static int Oversampling = 1;
    internal static bool[] AdcOn = new bool[2];
    internal static int[] TrigMode = new int[2], TrigCondition = new int[2];
    internal static double[] TrigLevel = new double[2];
    internal static int TrigSource, TrigChannel, TrigDelay;
    internal static ushort Direction, Output;
    internal static double[] Supply = new double[2];
    internal static bool[] SupplyOn = new bool[2];
    // An ideal 12-bit converter pair: mid-scale offsets, unit gains; calibrate() finds these.
    internal static int[] DacOffset = { 2048, 2048 }, AdcOffset = { 2048, 2048 };
    internal static double[] DacGain = { 1.0, 1.0 }, AdcGain = { 1.0, 1.0 };

    internal static bool Fail()
    {
        if (!Plugged)
        {
            libm2kPINVOKE.SWIGPendingException.Set(new ApplicationException("M2K: device not found"));
        }
        return !Plugged;
    }

    internal static void Push(int ch, IEnumerable<double> data)
    {
        lock (Sync)
        {
            Dac[ch] = data.ToArray();
            DacStart[ch] = Now;
        }
    }

    /// <summary>Level of digital pin i: an output reads back what was written, pins 12–14 carry the board ID.</summary>
    internal static bool Pin(int i)
    {
        if ((Direction >> i & 1) != 0)
        {
            return (Output >> i & 1) != 0;
        }
        return i >= 12 && i <= 14 && (BoardID >> (i - 12) & 1) != 0;
    }

    internal static void SetPin(int i, bool high)
    {
        Output = (ushort)(high ? Output | 1 << i : Output & ~(1 << i));
    }

    /// <summary>Analog output ch at time t: wraps when cyclic, holds the last sample otherwise.</summary>
    static double W(int ch, double t)
    {
        double[] b = Dac[ch];
        if (!DacOn[ch] || b == null || b.Length == 0)
        {
            return 0;
        }
        long i = (long)Math.Floor((t - DacStart[ch]) * DacRate[ch]);
        i = DacCyclic[ch] ? (i % b.Length + b.Length) % b.Length : Math.Max(0, Math.Min(b.Length - 1, i));
        return b[i];
    }

    /// <summary>Probe current: W2 drives the sense resistor with gain 10 through one stage, plus one per enable bit 8 and 9.</summary>
    static double Current(double t)
    {
        int word = Output & Direction;
        return Math.Max(0, W(1, t)) * (1 + (word >> 8 & 1) + (word >> 9 & 1)) / (10 * SenseOhms);
    }

    /// <summary>What analog input ch sees at time t, by the board routing in the low nibble of the digital-IO word.</summary>
    static double In(int ch, double t)
    {
        switch (Output & Direction & 0xF)
        {
            case 0x0:
            case 0xC: // Bode: input channel 1 sees the injection W1, output channel 0 sees it through the device under test
                return ch == 1 ? W(0, t) : DutGain * W(0, t - DutDelay);
            case 0x5: // current source: channel 1 the current monitor (sense voltage / 3 x 10), channel 0 the output's drop x 4
                return ch == 1 ? Current(t) * SenseOhms / 3 * 10 : -4 * DutGain * Current(t - DutDelay);
            case 0xF: // probe ID: the ID resistor under a 10 k pull-up to 2.5 V
                return ch == 0 ? 2.5 * ProbeIdOhms / (ProbeIdOhms + 10000) : 0;
            case 0xA: // Vout / 15.1582 and the temperature sensor, 1.288 V at 30 °C falling 8.3 mV/°C
                return ch == 0 ? Vout / 15.1582 : 1.288 - 0.0083 * (Temperature - 30);
        }
        return 0;
    }

    static bool Hit(int condition, double previous, double v, double level)
    {
        switch (condition)
        {
            case 0: return previous < level && v >= level;
            case 1: return previous > level && v <= level;
            case 2: return v < level;
            default: return v > level;
        }
    }

    /// <summary>
    /// Takes n samples of both inputs at the ADC rate divided by the oversampling ratio. In ANALOG
    /// trigger mode the first crossing of the source channel sits at sample -delay. Null when the
    /// device is unplugged; when nothing triggers, the wait times out with an exception.
    /// </summary>
    internal static double[][] Acquire(uint n)
    {
        lock (Sync)
        {
            if (!Plugged)
            {
                return null;
            }
            double dt = Math.Max(1, Oversampling) / AdcRate, start = Now;
            int src = TrigChannel & 1;
            if (TrigMode[src] == (int)M2K_TRIGGER_MODE.ANALOG)
            {
                long k = 1, limit = Math.Max(n, 1 << 22);
                double previous = In(src, Now);
                for (; k < limit; k++)
                {
                    double v = In(src, Now + k * dt);
                    if (Hit(TrigCondition[src], previous, v, TrigLevel[src])) break;
                    previous = v;
                }
                Now += k * dt;
                if (k == limit)
                {
                    throw new TimeoutException("M2K: no trigger");
                }
                start = Now + TrigDelay * dt;
            }
            double[][] data = { new double[n], new double[n] };
            for (int ch = 0; ch < 2; ch++)
            {
                for (int i = 0; i < n && AdcOn[ch]; i++)
                {
                    data[ch][i] = In(ch, start + i * dt);
                }
            }
            Now = Math.Max(Now, start + n * dt);
            return data;
        }
    }
}
