// Stand-in for the native libm2k library and an ADALM2000 (M2K) instrument, which can't be had here:
// the entry points that the SWIG wrappers in libm2k/ call. Handles index managed objects (lists for
// the SWIG vectors, field tables for the structs, the one simulated device of M2kSimulator.cs);
// errors are set as a pending ApplicationException that the wrappers throw after the call.
// Written from the callers in libm2k/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal static class libm2kPINVOKE
{
  /// <summary>Holds the error a call raised until the wrapper retrieves and throws it.</summary>
  public class SWIGPendingException
  {
    [ThreadStatic] static Exception pending;

    public static bool Pending { get { return pending != null; } }

    /// <summary>
    /// Overwrites any error still pending, unlike the class SWIG generates, which throws a fatal
    /// ApplicationException when an earlier pending error was never retrieved.
    /// </summary>
    public static void Set(Exception e) { pending = e; }

    public static Exception Retrieve()
    {
      Exception e = pending;
      pending = null;
      return e;
    }
  }

  /// <summary>A native struct: its fields by name.</summary>
  internal class Fields : Dictionary<string, object>
  {
    public Fields() { }
    public Fields(IDictionary<string, object> f) : base(f) { }
  }

  const double AdcLsb = 2.5 / 2048, DacLsb = 5.0 / 2048;
  static readonly Dictionary<long, object> objects = new Dictionary<long, object>();
  static long last;
  static bool logging;
  /// <summary>The simulated device: context, M2k, its analog in/out, digital, power supply and trigger.</summary>
  internal static readonly IntPtr Dev = N(M2kSimulator.Props);

  internal static IntPtr N(object o) { lock (objects) { objects[++last] = o; return new IntPtr(last); } }
  internal static T O<T>(IntPtr p) { lock (objects) { return (T)objects[(long)p]; } }
  internal static T O<T>(HandleRef h) => O<T>(h.Handle);
  internal static void Free(HandleRef h) { lock (objects) { objects.Remove((long)h.Handle); } }
  static int Free(HandleRef h, int status) { Free(h); return status; }
  static Fields F(HandleRef h) => O<Fields>(h);
  /// <summary>
  /// When unplugged, this only raises the pending error and passes the handle on, so the setter
  /// that calls it still stores its value. In libm2k a failed call changes nothing.
  /// </summary>
  static HandleRef D(HandleRef h) { M2kSimulator.Fail(); return h; }
  static T G<T>(HandleRef h, string f) => F(h).TryGetValue(f, out object v) && v != null ? (T)v : default(T);
  static void S(HandleRef h, string f, object v) => F(h)[f] = v is HandleRef r ? r.Handle : v;
  static T Sv<T>(HandleRef h, string f, T v) { S(h, f, v); return v; }
  static ushort Bit(ushort word, int i, bool set) => (ushort)(set ? word | 1 << i : word & ~(1 << i));
  /// <summary>
  /// Only the simulator's own URI opens the device; any other URI gives a null handle here, whereas
  /// libm2k opens whatever valid context the URI names.
  /// </summary>
  static IntPtr Open(string uri) => M2kSimulator.Plugged && uri == M2kSimulator.Uri ? Dev : IntPtr.Zero;

  /// <summary>A descriptor made from its init parameters, and from their extra part.</summary>
  static IntPtr Copy(HandleRef param)
  {
    Fields f = new Fields(F(param));
    if (f.TryGetValue("extra", out object extra) && (IntPtr)extra != IntPtr.Zero) f["extra"] = N(new Fields(O<Fields>((IntPtr)extra)));
    return N(f);
  }

  /// <summary>The bytes written last come back as the bytes read.</summary>
  static int Read(byte[] written, byte[] data, int count)
  {
    // i2c_read, uart_read and spi_write_and_read_samples get back the last bytes written to the
    // same descriptor, or -1 if none were written, unlike a real bus, which returns what the far
    // device sends.
    if (written == null) return -1;
    Array.Copy(written, data, Math.Min(count, written.Length));
    return 0;
  }

  static ushort[] PinWords(uint count)
  {
    ushort word = 0;
    // Every returned word is the same snapshot of the 16 pins, so n samples show no change over
    // time, unlike libm2k, which samples the pins at the input sample rate.
    for (int i = 0; i < 16 && !M2kSimulator.Fail(); i++) word = Bit(word, i, M2kSimulator.Pin(i));
    return Enumerable.Repeat(word, (int)count).ToArray();
  }

  static IntPtr Interleave<T>(uint count, Func<double, T> convert)
  {
    double[][] data = M2kSimulator.Acquire(count);
    if (data == null) { M2kSimulator.Fail(); return IntPtr.Zero; }
    return N(Enumerable.Range(0, (int)count * 2).Select(k => convert(data[k % 2][k / 2])).ToArray());
  }

  public static int ERROR_get() => 2;
  public static int FATAL_get() => 3;
  public static void GenericAnalogIn_enableChannel(HandleRef h, uint u, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.AdcOn[u] = b; }
  public static IntPtr GenericAnalogIn_getAvailableSampleRates__SWIG_0(HandleRef h) => N(M2kSimulator.AdcRates.ToList());
  public static IntPtr GenericAnalogIn_getAvailableSampleRates__SWIG_1(HandleRef h, uint u) => N(M2kSimulator.AdcRates.ToList());
  public static string GenericAnalogIn_getDeviceName(HandleRef h) => "m2k-adc";
  public static IntPtr GenericAnalogIn_getIioObjects(HandleRef h) => N(new Fields());
  public static double GenericAnalogIn_getMaximumSamplerate__SWIG_0(HandleRef h) => M2kSimulator.AdcRates.Max();
  public static double GenericAnalogIn_getMaximumSamplerate__SWIG_1(HandleRef h, uint u) => M2kSimulator.AdcRates.Max();
  public static uint GenericAnalogIn_getNbChannels(HandleRef h) => 2;
  public static double GenericAnalogIn_getSampleRate__SWIG_0(HandleRef h) => M2kSimulator.AdcRate / M2kSimulator.Oversampling;
  public static double GenericAnalogIn_getSampleRate__SWIG_1(HandleRef h, uint u) => M2kSimulator.AdcRate / M2kSimulator.Oversampling;
  public static IntPtr GenericAnalogIn_getSamplesInterleaved(HandleRef h, uint u) => Interleave(u, v => v);
  public static IntPtr GenericAnalogIn_getSamplesRawInterleaved(HandleRef h, uint u) => Interleave(u, v => (short)Math.Round(v / AdcLsb));
  public static void GenericAnalogIn_setKernelBuffersCount(HandleRef h, uint u) => S(D(h), "adcKernelBuffers", u);
  /// <summary>
  /// The rate is stored as asked and returned unchanged, not matched to one of AdcRates, unlike
  /// libm2k, which returns the rate read back from the device.
  /// </summary>
  public static double GenericAnalogIn_setSampleRate__SWIG_0(HandleRef h, double d) => M2kSimulator.Fail() ? 0 : M2kSimulator.AdcRate = d;
  public static double GenericAnalogIn_setSampleRate__SWIG_1(HandleRef h, uint u, double d) => M2kSimulator.Fail() ? 0 : M2kSimulator.AdcRate = d;
  public static void GenericAnalogOut_enableChannel(HandleRef h, uint u, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.DacOn[u] = b; }
  public static IntPtr GenericAnalogOut_getAvailableSampleRates(HandleRef h) => N(M2kSimulator.DacRates.ToList());
  public static bool GenericAnalogOut_getCyclic(HandleRef h, uint u) => M2kSimulator.DacCyclic[u];
  public static string GenericAnalogOut_getName(HandleRef h) => "m2k-dac";
  public static double GenericAnalogOut_getSampleRate__SWIG_0(HandleRef h) => M2kSimulator.DacRate[0];
  public static double GenericAnalogOut_getSampleRate__SWIG_1(HandleRef h, uint u) => M2kSimulator.DacRate[u];
  public static bool GenericAnalogOut_isChannelEnabled(HandleRef h, uint u) => M2kSimulator.DacOn[u];
  public static void GenericAnalogOut_pushRaw__SWIG_0(HandleRef h, uint u, HandleRef h2) { if (!M2kSimulator.Fail()) M2kSimulator.Push((int)u, O<List<short>>(h2).Select(r => r * DacLsb)); }
  public static void GenericAnalogOut_pushRaw__SWIG_1(HandleRef h, uint u, HandleRef h2, uint u2) { if (!M2kSimulator.Fail()) M2kSimulator.Push((int)u, O<short[]>(h2).Take((int)u2).Select(r => r * DacLsb)); }
  public static void GenericAnalogOut_push__SWIG_0(HandleRef h, uint u, HandleRef h2) { if (!M2kSimulator.Fail()) M2kSimulator.Push((int)u, O<List<double>>(h2)); }
  public static void GenericAnalogOut_push__SWIG_1(HandleRef h, uint u, HandleRef h2, uint u2) { if (!M2kSimulator.Fail()) M2kSimulator.Push((int)u, O<double[]>(h2).Take((int)u2)); }
  public static void GenericAnalogOut_setCyclic__SWIG_0(HandleRef h, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.DacCyclic[0] = M2kSimulator.DacCyclic[1] = b; }
  public static void GenericAnalogOut_setCyclic__SWIG_1(HandleRef h, uint u, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.DacCyclic[u] = b; }
  /// <summary>
  /// As with the input rate, any value is kept and returned as given, with no check against
  /// DacRates.
  /// </summary>
  public static double GenericAnalogOut_setSampleRate__SWIG_0(HandleRef h, double d) => M2kSimulator.Fail() ? 0 : M2kSimulator.DacRate[0] = M2kSimulator.DacRate[1] = d;
  public static double GenericAnalogOut_setSampleRate__SWIG_1(HandleRef h, uint u, double d) => M2kSimulator.Fail() ? 0 : M2kSimulator.DacRate[u] = d;
  public static void GenericAnalogOut_stop(HandleRef h) { if (!M2kSimulator.Fail()) M2kSimulator.Dac[0] = M2kSimulator.Dac[1] = null; }
  public static IntPtr Generic_SWIGUpcast(IntPtr p) => p;
  public static uint Generic_getAnalogInCount(HandleRef h) => 1;
  public static IntPtr Generic_getAnalogIn__SWIG_0(HandleRef h, uint u) => u == 0 ? Dev : IntPtr.Zero;
  public static IntPtr Generic_getAnalogIn__SWIG_1(HandleRef h, string s) => s == "m2k-adc" ? Dev : IntPtr.Zero;
  public static uint Generic_getAnalogOutCount(HandleRef h) => 1;
  public static IntPtr Generic_getAnalogOut__SWIG_0(HandleRef h, uint u) => u == 0 ? Dev : IntPtr.Zero;
  public static IntPtr Generic_getAnalogOut__SWIG_1(HandleRef h, string s) => s == "m2k-dac" ? Dev : IntPtr.Zero;
  public static string IIO_CONTEXT_VERSION_git_tag_get(HandleRef h) => G<string>(h, "git_tag");
  public static void IIO_CONTEXT_VERSION_git_tag_set(HandleRef h, string s) => S(h, "git_tag", s);
  public static uint IIO_CONTEXT_VERSION_major_get(HandleRef h) => G<uint>(h, "major");
  public static void IIO_CONTEXT_VERSION_major_set(HandleRef h, uint u) => S(h, "major", u);
  public static uint IIO_CONTEXT_VERSION_minor_get(HandleRef h) => G<uint>(h, "minor");
  public static void IIO_CONTEXT_VERSION_minor_set(HandleRef h, uint u) => S(h, "minor", u);
  public static IntPtr IIO_OBJECTS_buffers_rx_get(HandleRef h) => G<IntPtr>(h, "buffers_rx");
  public static void IIO_OBJECTS_buffers_rx_set(HandleRef h, HandleRef h2) => S(h, "buffers_rx", h2);
  public static IntPtr IIO_OBJECTS_buffers_tx_get(HandleRef h) => G<IntPtr>(h, "buffers_tx");
  public static void IIO_OBJECTS_buffers_tx_set(HandleRef h, HandleRef h2) => S(h, "buffers_tx", h2);
  public static IntPtr IIO_OBJECTS_channels_in_get(HandleRef h) => G<IntPtr>(h, "channels_in");
  public static void IIO_OBJECTS_channels_in_set(HandleRef h, HandleRef h2) => S(h, "channels_in", h2);
  public static IntPtr IIO_OBJECTS_channels_out_get(HandleRef h) => G<IntPtr>(h, "channels_out");
  public static void IIO_OBJECTS_channels_out_set(HandleRef h, HandleRef h2) => S(h, "channels_out", h2);
  public static IntPtr IIO_OBJECTS_context_get(HandleRef h) => G<IntPtr>(h, "context");
  public static void IIO_OBJECTS_context_set(HandleRef h, HandleRef h2) => S(h, "context", h2);
  public static IntPtr IIO_OBJECTS_devices_get(HandleRef h) => G<IntPtr>(h, "devices");
  public static void IIO_OBJECTS_devices_set(HandleRef h, HandleRef h2) => S(h, "devices", h2);
  public static int INFO_get() => 0;
  public static string LIBM2K_ATTRIBUTE_READ_get() => "read";
  public static string LIBM2K_ATTRIBUTE_WRITE_get() => "write";
  public static bool M2kDigital_anyChannelEnabled(HandleRef h, int i) => (G<ushort>(D(h), "enabled") & (i == 1 ? M2kSimulator.Direction : ~M2kSimulator.Direction)) != 0;
  public static void M2kDigital_cancelAcquisition(HandleRef h) => S(D(h), "acquiring", false);
  public static void M2kDigital_cancelBufferOut(HandleRef h) => S(D(h), "pattern", null);
  public static void M2kDigital_enableAllOut(HandleRef h, bool b) => S(D(h), "enabled", b ? ushort.MaxValue : (ushort)0);
  public static void M2kDigital_enableChannel__SWIG_0(HandleRef h, uint u, bool b) => S(D(h), "enabled", Bit(G<ushort>(h, "enabled"), (int)u, b));
  public static void M2kDigital_enableChannel__SWIG_1(HandleRef h, int i, bool b) => S(D(h), "enabled", Bit(G<ushort>(h, "enabled"), i, b));
  public static bool M2kDigital_getCyclic(HandleRef h) => G<bool>(D(h), "cyclic");
  public static int M2kDigital_getDirection(HandleRef h, int i) => M2kSimulator.Fail() ? 0 : M2kSimulator.Direction >> i & 1;
  public static IntPtr M2kDigital_getIioObjects(HandleRef h) => N(new Fields());
  public static uint M2kDigital_getNbChannelsIn(HandleRef h) => 16;
  public static uint M2kDigital_getNbChannelsOut(HandleRef h) => 16;
  public static int M2kDigital_getOutputMode__SWIG_0(HandleRef h, int i) => G<int>(D(h), "mode" + i);
  public static int M2kDigital_getOutputMode__SWIG_1(HandleRef h, uint u) => G<int>(D(h), "mode" + u);
  public static double M2kDigital_getSampleRateIn(HandleRef h) => G<double>(D(h), "rateIn");
  public static double M2kDigital_getSampleRateOut(HandleRef h) => G<double>(D(h), "rateOut");
  public static IntPtr M2kDigital_getSamplesP(HandleRef h, uint u) => N(PinWords(u));
  public static IntPtr M2kDigital_getSamples__SWIG_0(HandleRef h, uint u) => N(PinWords(u).ToList());
  public static void M2kDigital_getSamples__SWIG_1(HandleRef h, HandleRef h2, uint u) => O<List<ushort>>(h2).AddRange(PinWords(u));
  public static IntPtr M2kDigital_getTrigger(HandleRef h) => Dev;
  public static int M2kDigital_getValueRaw__SWIG_0(HandleRef h, int i) => M2kSimulator.Fail() ? 0 : M2kSimulator.Pin(i) ? 1 : 0;
  public static int M2kDigital_getValueRaw__SWIG_1(HandleRef h, uint u) => M2kSimulator.Fail() ? 0 : M2kSimulator.Pin((int)u) ? 1 : 0;
  public static bool M2kDigital_isClocksourceExternal(HandleRef h) => G<bool>(D(h), "externalClock");
  /// <summary>
  /// Only the last word of the pushed buffer reaches the pins, and it does so at once, unlike
  /// libm2k, which plays the whole pattern at the output sample rate.
  /// </summary>
  public static void M2kDigital_push(HandleRef h, HandleRef h2) { if (!M2kSimulator.Fail()) M2kSimulator.Output = O<List<ushort>>(h2).LastOrDefault(); }
  /// <summary>
  /// Likewise only word u-1, the last of the u given, is kept.
  /// </summary>
  public static void M2kDigital_pushBytes(HandleRef h, HandleRef h2, uint u) { if (!M2kSimulator.Fail()) M2kSimulator.Output = O<ushort[]>(h2)[u - 1]; }
  public static void M2kDigital_reset(HandleRef h) { if (!M2kSimulator.Fail()) M2kSimulator.Direction = M2kSimulator.Output = 0; }
  public static void M2kDigital_resetRateMux(HandleRef h) => S(D(h), "rateMux", false);
  public static void M2kDigital_setCyclic(HandleRef h, bool b) => S(D(h), "cyclic", b);
  public static void M2kDigital_setDirection__SWIG_0(HandleRef h, ushort m) { if (!M2kSimulator.Fail()) M2kSimulator.Direction = m; }
  public static void M2kDigital_setDirection__SWIG_1(HandleRef h, uint u, int i) { if (!M2kSimulator.Fail()) M2kSimulator.Direction = Bit(M2kSimulator.Direction, (int)u, i != 0); }
  public static void M2kDigital_setDirection__SWIG_2(HandleRef h, uint u, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.Direction = Bit(M2kSimulator.Direction, (int)u, b); }
  public static void M2kDigital_setDirection__SWIG_3(HandleRef h, int i, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.Direction = Bit(M2kSimulator.Direction, i, b); }
  public static void M2kDigital_setDirection__SWIG_4(HandleRef h, int i, int i2) { if (!M2kSimulator.Fail()) M2kSimulator.Direction = Bit(M2kSimulator.Direction, i, i2 != 0); }
  public static void M2kDigital_setExternalClocksource(HandleRef h, bool b) => S(D(h), "externalClock", b);
  public static void M2kDigital_setKernelBuffersCountIn(HandleRef h, uint u) => S(D(h), "kernelBuffersIn", u);
  public static void M2kDigital_setKernelBuffersCountOut(HandleRef h, uint u) => S(D(h), "kernelBuffersOut", u);
  public static void M2kDigital_setOutputMode__SWIG_0(HandleRef h, int i, int i2) => S(D(h), "mode" + i, i2);
  public static void M2kDigital_setOutputMode__SWIG_1(HandleRef h, uint u, int i) => S(D(h), "mode" + u, i);
  public static void M2kDigital_setRateMux(HandleRef h) => S(D(h), "rateMux", true);
  /// <summary>
  /// The requested rate is stored and returned as is, with no check against the rates the digital
  /// block supports.
  /// </summary>
  public static double M2kDigital_setSampleRateIn(HandleRef h, double d) => Sv(D(h), "rateIn", d);
  public static double M2kDigital_setSampleRateOut(HandleRef h, double d) => Sv(D(h), "rateOut", d);
  public static void M2kDigital_setValueRaw__SWIG_0(HandleRef h, int i, int i2) { if (!M2kSimulator.Fail()) M2kSimulator.SetPin(i, i2 != 0); }
  public static void M2kDigital_setValueRaw__SWIG_1(HandleRef h, uint u, int i) { if (!M2kSimulator.Fail()) M2kSimulator.SetPin((int)u, i != 0); }
  public static void M2kDigital_setValueRaw__SWIG_2(HandleRef h, int i, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.SetPin(i, b); }
  public static void M2kDigital_startAcquisition(HandleRef h, uint u) => S(D(h), "acquiring", true);
  public static void M2kDigital_stopAcquisition(HandleRef h) => S(D(h), "acquiring", false);
  public static void M2kDigital_stopBufferOut(HandleRef h) => S(D(h), "pattern", null);
  public static bool M2kPowerSupply_anyChannelEnabled(HandleRef h) => M2kSimulator.SupplyOn.Any(on => on);
  public static void M2kPowerSupply_enableAll(HandleRef h, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.SupplyOn[0] = M2kSimulator.SupplyOn[1] = b; }
  public static void M2kPowerSupply_enableChannel(HandleRef h, uint u, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.SupplyOn[u] = b; }
  /// <summary>
  /// Only a flag is stored; the analog outputs keep playing here, while libm2k powers the DACs
  /// down.
  /// </summary>
  public static void M2kPowerSupply_powerDownDacs(HandleRef h, bool b) => S(D(h), "dacsDown", b);
  /// <summary>
  /// The bool argument is ignored in this stub.
  /// </summary>
  public static void M2kPowerSupply_pushChannel__SWIG_0(HandleRef h, uint u, double d, bool b) { if (!M2kSimulator.Fail()) M2kSimulator.Supply[u] = d; }
  public static void M2kPowerSupply_pushChannel__SWIG_1(HandleRef h, uint u, double d) { if (!M2kSimulator.Fail()) M2kSimulator.Supply[u] = d; }
  /// <summary>
  /// Gives back exactly the pushed value, or 0 when the channel is off or the device is unplugged,
  /// and ignores the bool, unlike libm2k, which measures the supply output.
  /// </summary>
  public static double M2kPowerSupply_readChannel__SWIG_0(HandleRef h, uint u, bool b) => M2kSimulator.Fail() || !M2kSimulator.SupplyOn[u] ? 0 : M2kSimulator.Supply[u];
  public static double M2kPowerSupply_readChannel__SWIG_1(HandleRef h, uint u) => M2kSimulator.Fail() || !M2kSimulator.SupplyOn[u] ? 0 : M2kSimulator.Supply[u];
  public static void M2kPowerSupply_reset(HandleRef h) { if (!M2kSimulator.Fail()) M2kSimulator.Supply[0] = M2kSimulator.Supply[1] = 0; }
  public static double PairDD_first_get(HandleRef h) => G<double>(h, "first");
  public static void PairDD_first_set(HandleRef h, double d) => S(h, "first", d);
  public static double PairDD_second_get(HandleRef h) => G<double>(h, "second");
  public static void PairDD_second_set(HandleRef h, double d) => S(h, "second", d);
  public static IntPtr SETTINGS_analog_condition_get(HandleRef h) => G<IntPtr>(h, "analog_condition");
  public static void SETTINGS_analog_condition_set(HandleRef h, HandleRef h2) => S(h, "analog_condition", h2);
  public static int SETTINGS_delay_get(HandleRef h) => G<int>(h, "delay");
  public static void SETTINGS_delay_set(HandleRef h, int i) => S(h, "delay", i);
  public static IntPtr SETTINGS_digital_condition_get(HandleRef h) => G<IntPtr>(h, "digital_condition");
  public static void SETTINGS_digital_condition_set(HandleRef h, HandleRef h2) => S(h, "digital_condition", h2);
  public static IntPtr SETTINGS_hysteresis_get(HandleRef h) => G<IntPtr>(h, "hysteresis");
  public static void SETTINGS_hysteresis_set(HandleRef h, HandleRef h2) => S(h, "hysteresis", h2);
  public static IntPtr SETTINGS_level_get(HandleRef h) => G<IntPtr>(h, "level");
  public static void SETTINGS_level_set(HandleRef h, HandleRef h2) => S(h, "level", h2);
  public static IntPtr SETTINGS_mode_get(HandleRef h) => G<IntPtr>(h, "mode");
  public static void SETTINGS_mode_set(HandleRef h, HandleRef h2) => S(h, "mode", h2);
  public static IntPtr SETTINGS_raw_level_get(HandleRef h) => G<IntPtr>(h, "raw_level");
  public static void SETTINGS_raw_level_set(HandleRef h, HandleRef h2) => S(h, "raw_level", h2);
  public static int SETTINGS_trigger_source_get(HandleRef h) => G<int>(h, "trigger_source");
  public static void SETTINGS_trigger_source_set(HandleRef h, int i) => S(h, "trigger_source", i);
  public static int SPI_CPHA_get() => 0x01;
  public static int SPI_CPOL_get() => 0x02;
  public static int SWIG_ON_get() => 1;
  public static void VectorI_Add(HandleRef h, int i) => O<List<int>>(h).Add(i);
  public static void VectorI_AddRange(HandleRef h, HandleRef h2) => O<List<int>>(h).AddRange(O<List<int>>(h2));
  public static void VectorI_Clear(HandleRef h) => O<List<int>>(h).Clear();
  public static bool VectorI_Contains(HandleRef h, int i) => O<List<int>>(h).Contains(i);
  public static IntPtr VectorI_GetRange(HandleRef h, int i, int i2) => N(O<List<int>>(h).GetRange(i, i2));
  public static int VectorI_IndexOf(HandleRef h, int i) => O<List<int>>(h).IndexOf(i);
  public static void VectorI_Insert(HandleRef h, int i, int i2) => O<List<int>>(h).Insert(i, i2);
  public static void VectorI_InsertRange(HandleRef h, int i, HandleRef h2) => O<List<int>>(h).InsertRange(i, O<List<int>>(h2));
  public static int VectorI_LastIndexOf(HandleRef h, int i) => O<List<int>>(h).LastIndexOf(i);
  public static bool VectorI_Remove(HandleRef h, int i) => O<List<int>>(h).Remove(i);
  public static void VectorI_RemoveAt(HandleRef h, int i) => O<List<int>>(h).RemoveAt(i);
  public static void VectorI_RemoveRange(HandleRef h, int i, int i2) => O<List<int>>(h).RemoveRange(i, i2);
  public static IntPtr VectorI_Repeat(int i, int i2) => N(Enumerable.Repeat(i, i2).ToList());
  public static void VectorI_Reverse__SWIG_0(HandleRef h) => O<List<int>>(h).Reverse();
  public static void VectorI_Reverse__SWIG_1(HandleRef h, int i, int i2) => O<List<int>>(h).Reverse(i, i2);
  public static void VectorI_SetRange(HandleRef h, int i, HandleRef h2) { List<int> l = O<List<int>>(h); int k = i; foreach (int x in O<List<int>>(h2)) l[k++] = x; }
  public static uint VectorI_capacity(HandleRef h) => (uint)O<List<int>>(h).Capacity;
  public static int VectorI_getitem(HandleRef h, int i) => O<List<int>>(h)[i];
  public static int VectorI_getitemcopy(HandleRef h, int i) => O<List<int>>(h)[i];
  public static void VectorI_reserve(HandleRef h, uint u) { List<int> l = O<List<int>>(h); if (u > l.Capacity) l.Capacity = (int)u; }
  public static void VectorI_setitem(HandleRef h, int i, int i2) => O<List<int>>(h)[i] = i2;
  public static uint VectorI_size(HandleRef h) => (uint)O<List<int>>(h).Count;
  /// <summary>
  /// The vector keeps the pair's handle, not a copy, so later changes through that pair show in the
  /// vector, unlike SWIG's std::vector wrapper, which copies each pair in.
  /// </summary>
  public static void VectorPairDD_Add(HandleRef h, HandleRef h2) => O<List<IntPtr>>(h).Add(h2.Handle);
  public static void VectorPairDD_AddRange(HandleRef h, HandleRef h2) => O<List<IntPtr>>(h).AddRange(O<List<IntPtr>>(h2));
  public static void VectorPairDD_Clear(HandleRef h) => O<List<IntPtr>>(h).Clear();
  public static IntPtr VectorPairDD_GetRange(HandleRef h, int i, int i2) => N(O<List<IntPtr>>(h).GetRange(i, i2));
  public static void VectorPairDD_Insert(HandleRef h, int i, HandleRef h2) => O<List<IntPtr>>(h).Insert(i, h2.Handle);
  public static void VectorPairDD_InsertRange(HandleRef h, int i, HandleRef h2) => O<List<IntPtr>>(h).InsertRange(i, O<List<IntPtr>>(h2));
  public static void VectorPairDD_RemoveAt(HandleRef h, int i) => O<List<IntPtr>>(h).RemoveAt(i);
  public static void VectorPairDD_RemoveRange(HandleRef h, int i, int i2) => O<List<IntPtr>>(h).RemoveRange(i, i2);
  public static IntPtr VectorPairDD_Repeat(HandleRef h, int i) => N(Enumerable.Repeat(h.Handle, i).ToList());
  public static void VectorPairDD_Reverse__SWIG_0(HandleRef h) => O<List<IntPtr>>(h).Reverse();
  public static void VectorPairDD_Reverse__SWIG_1(HandleRef h, int i, int i2) => O<List<IntPtr>>(h).Reverse(i, i2);
  public static void VectorPairDD_SetRange(HandleRef h, int i, HandleRef h2) { List<IntPtr> l = O<List<IntPtr>>(h); int k = i; foreach (IntPtr x in O<List<IntPtr>>(h2)) l[k++] = x; }
  public static uint VectorPairDD_capacity(HandleRef h) => (uint)O<List<IntPtr>>(h).Capacity;
  public static IntPtr VectorPairDD_getitem(HandleRef h, int i) => O<List<IntPtr>>(h)[i];
  /// <summary>
  /// Returns the same handle as getitem, not a new copy.
  /// </summary>
  public static IntPtr VectorPairDD_getitemcopy(HandleRef h, int i) => O<List<IntPtr>>(h)[i];
  public static void VectorPairDD_reserve(HandleRef h, uint u) { List<IntPtr> l = O<List<IntPtr>>(h); if (u > l.Capacity) l.Capacity = (int)u; }
  public static void VectorPairDD_setitem(HandleRef h, int i, HandleRef h2) => O<List<IntPtr>>(h)[i] = h2.Handle;
  public static uint VectorPairDD_size(HandleRef h) => (uint)O<List<IntPtr>>(h).Count;
  public static int WARNING_get() => 1;
  /// <summary>
  /// Closing does nothing here and the one device handle stays valid, unlike libm2k, which closes
  /// the context.
  /// </summary>
  public static void contextCloseAll() { }
  public static void contextClose__SWIG_0(HandleRef h, bool b) { }
  public static void contextClose__SWIG_1(HandleRef h) { }
  public static IntPtr contextOpen__SWIG_0() => M2kSimulator.Plugged ? Dev : IntPtr.Zero;
  public static IntPtr contextOpen__SWIG_1(string s) => Open(s);
  public static IntPtr contextOpen__SWIG_2(HandleRef h, string s) => Open(s);
  public static void delete_FMCOMMS(HandleRef h) => Free(h);
  public static void delete_Generic(HandleRef h) => Free(h);
  public static void delete_GenericAnalogIn(HandleRef h) => Free(h);
  public static void delete_GenericAnalogOut(HandleRef h) => Free(h);
  public static void delete_IIO_CONTEXT_VERSION(HandleRef h) => Free(h);
  public static void delete_IIO_OBJECTS(HandleRef h) => Free(h);
  public static void delete_M2kDigital(HandleRef h) => Free(h);
  public static void delete_M2kPowerSupply(HandleRef h) => Free(h);
  public static void delete_PairDD(HandleRef h) => Free(h);
  public static void delete_SETTINGS(HandleRef h) => Free(h);
  public static void delete_VectorI(HandleRef h) => Free(h);
  public static void delete_VectorPairDD(HandleRef h) => Free(h);
  public static void delete_m2k_spi_desc(HandleRef h) => Free(h);
  public static void delete_m2k_spi_init(HandleRef h) => Free(h);
  public static void delete_m2k_uart_desc(HandleRef h) => Free(h);
  public static void delete_m2k_uart_init(HandleRef h) => Free(h);
  public static void delete_spi_desc(HandleRef h) => Free(h);
  public static void delete_spi_init_param(HandleRef h) => Free(h);
  public static void delete_uart_desc(HandleRef h) => Free(h);
  public static void delete_uart_init_param(HandleRef h) => Free(h);
  /// <summary>
  /// Only stores the flag, and no log output follows from it, unlike libm2k.
  /// </summary>
  public static void enableLogging(bool b) => logging = b;
  public static IntPtr getAllContexts() => N(M2kSimulator.Plugged ? new List<string> { M2kSimulator.Uri } : new List<string>());
  public static IntPtr getContextsInfo() => N(M2kSimulator.Plugged ? new List<string> { M2kSimulator.Uri + " M2k " + M2kSimulator.Serial } : new List<string>());
  /// <summary>
  /// A fixed string, not the library's own version.
  /// </summary>
  public static string getVersion() => "sim-1.0";
  public static IntPtr i2c_init(HandleRef h) => Copy(h);
  /// <summary>
  /// Reports success without filling the descriptor argument, unlike libm2k, whose init creates the
  /// descriptor.
  /// </summary>
  public static int i2c_init_write_only(HandleRef h, HandleRef h2) => 0;
  public static int i2c_read(HandleRef h, byte[] data, byte n, byte n2) => Read(G<byte[]>(h, "bytes"), data, n);
  public static int i2c_remove(HandleRef h) => Free(h, 0);
  public static int i2c_write(HandleRef h, byte[] data, byte n, byte n2) => Sv(h, "bytes", data.Take(n).ToArray()) == null ? -1 : 0;
  public static int i2c_write_only(HandleRef h, byte[] data, byte n, byte n2) => Sv(h, "bytes", data.Take(n).ToArray()) == null ? -1 : 0;
  public static IntPtr m2kOpen__SWIG_0(string s) => Open(s);
  public static IntPtr m2kOpen__SWIG_1(HandleRef h, string s) => Open(s);
  public static IntPtr m2kOpen__SWIG_2() => M2kSimulator.Plugged ? Dev : IntPtr.Zero;
  public static int m2k_spi_desc_bit_numbering_get(HandleRef h) => G<int>(h, "bit_numbering");
  public static void m2k_spi_desc_bit_numbering_set(HandleRef h, int i) => S(h, "bit_numbering", i);
  public static byte m2k_spi_desc_clock_get(HandleRef h) => G<byte>(h, "clock");
  public static void m2k_spi_desc_clock_set(HandleRef h, byte n) => S(h, "clock", n);
  public static IntPtr m2k_spi_desc_context_get(HandleRef h) => G<IntPtr>(h, "context");
  public static void m2k_spi_desc_context_set(HandleRef h, HandleRef h2) => S(h, "context", h2);
  public static int m2k_spi_desc_cs_polarity_get(HandleRef h) => G<int>(h, "cs_polarity");
  public static void m2k_spi_desc_cs_polarity_set(HandleRef h, int i) => S(h, "cs_polarity", i);
  public static IntPtr m2k_spi_desc_digital_get(HandleRef h) => G<IntPtr>(h, "digital");
  public static void m2k_spi_desc_digital_set(HandleRef h, HandleRef h2) => S(h, "digital", h2);
  public static byte m2k_spi_desc_miso_get(HandleRef h) => G<byte>(h, "miso");
  public static void m2k_spi_desc_miso_set(HandleRef h, byte n) => S(h, "miso", n);
  public static byte m2k_spi_desc_mosi_get(HandleRef h) => G<byte>(h, "mosi");
  public static void m2k_spi_desc_mosi_set(HandleRef h, byte n) => S(h, "mosi", n);
  public static uint m2k_spi_desc_sample_rate_get(HandleRef h) => G<uint>(h, "sample_rate");
  public static void m2k_spi_desc_sample_rate_set(HandleRef h, uint u) => S(h, "sample_rate", u);
  public static int m2k_spi_init_bit_numbering_get(HandleRef h) => G<int>(h, "bit_numbering");
  public static void m2k_spi_init_bit_numbering_set(HandleRef h, int i) => S(h, "bit_numbering", i);
  public static byte m2k_spi_init_clock_get(HandleRef h) => G<byte>(h, "clock");
  public static void m2k_spi_init_clock_set(HandleRef h, byte n) => S(h, "clock", n);
  public static IntPtr m2k_spi_init_context_get(HandleRef h) => G<IntPtr>(h, "context");
  public static void m2k_spi_init_context_set(HandleRef h, HandleRef h2) => S(h, "context", h2);
  public static int m2k_spi_init_cs_polarity_get(HandleRef h) => G<int>(h, "cs_polarity");
  public static void m2k_spi_init_cs_polarity_set(HandleRef h, int i) => S(h, "cs_polarity", i);
  public static byte m2k_spi_init_miso_get(HandleRef h) => G<byte>(h, "miso");
  public static void m2k_spi_init_miso_set(HandleRef h, byte n) => S(h, "miso", n);
  public static byte m2k_spi_init_mosi_get(HandleRef h) => G<byte>(h, "mosi");
  public static void m2k_spi_init_mosi_set(HandleRef h, byte n) => S(h, "mosi", n);
  public static byte m2k_uart_desc_bits_number_get(HandleRef h) => G<byte>(h, "bits_number");
  public static void m2k_uart_desc_bits_number_set(HandleRef h, byte n) => S(h, "bits_number", n);
  public static IntPtr m2k_uart_desc_context_get(HandleRef h) => G<IntPtr>(h, "context");
  public static void m2k_uart_desc_context_set(HandleRef h, HandleRef h2) => S(h, "context", h2);
  public static IntPtr m2k_uart_desc_digital_get(HandleRef h) => G<IntPtr>(h, "digital");
  public static void m2k_uart_desc_digital_set(HandleRef h, HandleRef h2) => S(h, "digital", h2);
  public static int m2k_uart_desc_parity_get(HandleRef h) => G<int>(h, "parity");
  public static void m2k_uart_desc_parity_set(HandleRef h, int i) => S(h, "parity", i);
  public static uint m2k_uart_desc_sample_rate_get(HandleRef h) => G<uint>(h, "sample_rate");
  public static void m2k_uart_desc_sample_rate_set(HandleRef h, uint u) => S(h, "sample_rate", u);
  public static int m2k_uart_desc_stop_bits_get(HandleRef h) => G<int>(h, "stop_bits");
  public static void m2k_uart_desc_stop_bits_set(HandleRef h, int i) => S(h, "stop_bits", i);
  public static uint m2k_uart_desc_total_error_count_get(HandleRef h) => G<uint>(h, "total_error_count");
  public static void m2k_uart_desc_total_error_count_set(HandleRef h, uint u) => S(h, "total_error_count", u);
  public static byte m2k_uart_init_bits_number_get(HandleRef h) => G<byte>(h, "bits_number");
  public static void m2k_uart_init_bits_number_set(HandleRef h, byte n) => S(h, "bits_number", n);
  public static IntPtr m2k_uart_init_context_get(HandleRef h) => G<IntPtr>(h, "context");
  public static void m2k_uart_init_context_set(HandleRef h, HandleRef h2) => S(h, "context", h2);
  public static int m2k_uart_init_parity_get(HandleRef h) => G<int>(h, "parity");
  public static void m2k_uart_init_parity_set(HandleRef h, int i) => S(h, "parity", i);
  public static int m2k_uart_init_stop_bits_get(HandleRef h) => G<int>(h, "stop_bits");
  public static void m2k_uart_init_stop_bits_set(HandleRef h, int i) => S(h, "stop_bits", i);
  public static IntPtr new_FMCOMMS() => N(new Fields());
  public static IntPtr new_IIO_CONTEXT_VERSION() => N(new Fields());
  public static IntPtr new_IIO_OBJECTS() => N(new Fields());
  public static IntPtr new_PairDD__SWIG_0() => N(new Fields());
  public static IntPtr new_PairDD__SWIG_1(double d, double d2) => N(new Fields { ["first"] = d, ["second"] = d2 });
  public static IntPtr new_PairDD__SWIG_2(HandleRef h) => N(new Fields(F(h)));
  public static IntPtr new_SETTINGS() => N(new Fields());
  public static IntPtr new_VectorI__SWIG_0() => N(new List<int>());
  public static IntPtr new_VectorI__SWIG_1(HandleRef h) => N(new List<int>(O<List<int>>(h)));
  public static IntPtr new_VectorI__SWIG_2(int i) => N(new List<int>(i));
  public static IntPtr new_VectorPairDD__SWIG_0() => N(new List<IntPtr>());
  public static IntPtr new_VectorPairDD__SWIG_1(HandleRef h) => N(new List<IntPtr>(O<List<IntPtr>>(h)));
  public static IntPtr new_VectorPairDD__SWIG_2(int i) => N(new List<IntPtr>(i));
  public static IntPtr new_m2k_spi_desc() => N(new Fields());
  public static IntPtr new_m2k_spi_init() => N(new Fields());
  public static IntPtr new_m2k_uart_desc() => N(new Fields());
  public static IntPtr new_m2k_uart_init() => N(new Fields());
  public static IntPtr new_spi_desc() => N(new Fields());
  public static IntPtr new_spi_init_param() => N(new Fields());
  public static IntPtr new_uart_desc() => N(new Fields());
  public static IntPtr new_uart_init_param() => N(new Fields());
  public static IntPtr spi_create_buffer(HandleRef h, byte[] data, byte n) => N(data.Take(n).Select(x => (ushort)x).ToList());
  public static byte spi_desc_chip_select_get(HandleRef h) => G<byte>(h, "chip_select");
  public static void spi_desc_chip_select_set(HandleRef h, byte n) => S(h, "chip_select", n);
  public static IntPtr spi_desc_extra_get(HandleRef h) => G<IntPtr>(h, "extra");
  public static void spi_desc_extra_set(HandleRef h, HandleRef h2) => S(h, "extra", h2);
  public static uint spi_desc_max_speed_hz_get(HandleRef h) => G<uint>(h, "max_speed_hz");
  public static void spi_desc_max_speed_hz_set(HandleRef h, uint u) => S(h, "max_speed_hz", u);
  public static int spi_desc_mode_get(HandleRef h) => G<int>(h, "mode");
  public static void spi_desc_mode_set(HandleRef h, int i) => S(h, "mode", i);
  public static IntPtr spi_init(HandleRef h) => Copy(h);
  public static byte spi_init_param_chip_select_get(HandleRef h) => G<byte>(h, "chip_select");
  public static void spi_init_param_chip_select_set(HandleRef h, byte n) => S(h, "chip_select", n);
  public static IntPtr spi_init_param_extra_get(HandleRef h) => G<IntPtr>(h, "extra");
  public static void spi_init_param_extra_set(HandleRef h, HandleRef h2) => S(h, "extra", h2);
  public static uint spi_init_param_max_speed_hz_get(HandleRef h) => G<uint>(h, "max_speed_hz");
  public static void spi_init_param_max_speed_hz_set(HandleRef h, uint u) => S(h, "max_speed_hz", u);
  public static int spi_init_param_mode_get(HandleRef h) => G<int>(h, "mode");
  public static void spi_init_param_mode_set(HandleRef h, int i) => S(h, "mode", i);
  /// <summary>
  /// Reports success without filling the descriptor argument, as i2c_init_write_only does.
  /// </summary>
  public static int spi_init_write_only(HandleRef h, HandleRef h2) => 0;
  public static int spi_remove(HandleRef h) => Free(h, 0);
  /// <summary>
  /// Leaves data unchanged and reports success, unlike the real call, which replaces the written
  /// bytes with those read back.
  /// </summary>
  public static int spi_write_and_read(HandleRef h, byte[] data, byte n) => 0;
  /// <summary>
  /// The bytes come from the sample buffer made by spi_create_buffer, each value cut to a byte.
  /// </summary>
  public static int spi_write_and_read_samples(HandleRef h, HandleRef h2, byte[] data, byte n) => Read(O<List<ushort>>(h2).Select(x => (byte)x).ToArray(), data, n);
  public static int spi_write_only(HandleRef h, byte[] data, byte n) => Sv(h, "bytes", data.Take(n).ToArray()) == null ? -1 : 0;
  public static void throw_exception(HandleRef h) => SWIGPendingException.Set(new ApplicationException(G<string>(h, "what")));
  public static uint uart_desc_baud_rate_get(HandleRef h) => G<uint>(h, "baud_rate");
  public static void uart_desc_baud_rate_set(HandleRef h, uint u) => S(h, "baud_rate", u);
  public static byte uart_desc_device_id_get(HandleRef h) => G<byte>(h, "device_id");
  public static void uart_desc_device_id_set(HandleRef h, byte n) => S(h, "device_id", n);
  public static IntPtr uart_desc_extra_get(HandleRef h) => G<IntPtr>(h, "extra");
  public static void uart_desc_extra_set(HandleRef h, HandleRef h2) => S(h, "extra", h2);
  /// <summary>
  /// No entry point here sets "errors", so this returns 0, unlike libm2k, which counts the errors
  /// seen on the line.
  /// </summary>
  public static uint uart_get_errors(HandleRef h) => G<uint>(h, "errors");
  public static IntPtr uart_init(HandleRef h) => Copy(h);
  public static uint uart_init_param_baud_rate_get(HandleRef h) => G<uint>(h, "baud_rate");
  public static void uart_init_param_baud_rate_set(HandleRef h, uint u) => S(h, "baud_rate", u);
  public static byte uart_init_param_device_id_get(HandleRef h) => G<byte>(h, "device_id");
  public static void uart_init_param_device_id_set(HandleRef h, byte n) => S(h, "device_id", n);
  public static IntPtr uart_init_param_extra_get(HandleRef h) => G<IntPtr>(h, "extra");
  public static void uart_init_param_extra_set(HandleRef h, HandleRef h2) => S(h, "extra", h2);
  public static int uart_read(HandleRef h, byte[] data, uint u) => Read(G<byte[]>(h, "bytes"), data, (int)u);
  public static int uart_remove(HandleRef h) => Free(h, 0);
  public static int uart_write(HandleRef h, byte[] data, uint u) => Sv(h, "bytes", data.Take((int)u).ToArray()) == null ? -1 : 0;
}
