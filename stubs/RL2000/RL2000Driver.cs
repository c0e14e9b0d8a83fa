// Stand-in for the RL2000 library (not available): a driver over a simulated bench of RL2000
// meters, written from what fmRL2000Control and fmDcControl call. No wire protocol is known, so
// each reading is computed from the set-points (see RL2000Driver).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SerialDevice;

namespace RL2000
{
    /// <summary>
    /// One simulated meter: its set-points, its error code and how often its LED blinked.
    /// </summary>
    public class SimulatedMeter
    {
        public double LoadCurrent;
        public double MeterVoltage;
        public int Error;
        public int LedBlinks;
    }

    /// <summary>
    /// Simulated bench: each meter's current meter feeds a converter from SupplyVoltage (or from the
    /// voltage the meter is set or servoed to); the converter gives OutputVoltage behind
    /// OutputResistance at ConversionEfficiency, and the meter's load sinks its set current.
    /// Temperatures rise from AmbientTemp with the power dissipated in the load and in the shunt.
    /// </summary>
    public class RL2000Driver : SerialDeviceDriver
    {
        public const double SupplyVoltage = 12.0, OutputVoltage = 5.0, OutputResistance = 0.01;
        public const double ConversionEfficiency = 0.9, ShuntResistance = 0.005;
        public const double AmbientTemp = 25.0, LoadDegreesPerWatt = 0.5, MeterDegreesPerWatt = 2.0;

        /// <summary>
        /// The meters plugged in, which the next CheckConnections finds.
        /// </summary>
        public int MetersAttached = 1;

        public List<SimulatedMeter> Meters = new List<SimulatedMeter>();

        /// <summary>
        /// Raised by CheckConnections when the meter count changes; the argument is the old count.
        /// </summary>
        public event EventHandler<int> DeviceCountChanged;

        public int DeviceCount { get { return Meters.Count; } }

        public int CurrentDeviceIndex { get; set; }

        public bool IsConnected(int meter) { return meter < Meters.Count; }

        public int Error(int meter) { return Meters[meter].Error; }

        public string GetErrorString(int meter)
        {
            return !IsConnected(meter) ? "RL2000 not connected" : Meters[meter].Error == 0 ? "RL2000 OK" : "RL2000 error " + Meters[meter].Error;
        }

        public Task<bool> ErrorsAsync() { return Task.FromResult(Meters.Any(m => m.Error != 0)); }

        public Task ClearAllErrorsAsync()
        {
            Meters.ForEach(m => m.Error = 0);
            return Task.CompletedTask;
        }

        public Task CheckConnections()
        {
            int count = Meters.Count;
            while (Meters.Count < MetersAttached)
                Meters.Add(new SimulatedMeter());
            if (Meters.Count > MetersAttached)
                Meters.RemoveRange(MetersAttached, Meters.Count - MetersAttached);
            if (Meters.Count != count)
                DeviceCountChanged?.Invoke(this, count);
            return Task.CompletedTask;
        }

        public override Task ResetAll()
        {
            Meters.ForEach(m => { m.LoadCurrent = 0.0; m.MeterVoltage = 0.0; });
            return Task.CompletedTask;
        }

        public void SetCurrentLoad(double amps, int meter) { Meters[meter].LoadCurrent = amps; }

        /// <summary>
        /// The total is split evenly over the meters.
        /// </summary>
        public Task SetSharedCurrentLoad(double amps)
        {
            Meters.ForEach(m => m.LoadCurrent = amps / Meters.Count);
            return Task.CompletedTask;
        }

        public void SetCurrentMeterVoltage(double volts, int meter) { Meters[meter].MeterVoltage = volts; }

        /// <summary>
        /// The servo settles the input side of the meter at the target voltage.
        /// </summary>
        public void ServoCurrentMeter(int channel, double volts, int meter) { Meters[meter].MeterVoltage = volts; }

        public RL2000Measurement ReadCurrentAndVoltage(int meter)
        {
            var m = Meters[meter];
            var r = new RL2000Measurement();
            r.Voltage[0] = m.MeterVoltage > 0.0 ? m.MeterVoltage : SupplyVoltage;
            r.Current[1] = m.LoadCurrent;
            r.Voltage[1] = OutputVoltage - OutputResistance * m.LoadCurrent;
            r.Current[0] = r.Voltage[1] * r.Current[1] / ConversionEfficiency / r.Voltage[0];
            r.Calculate();
            return r;
        }

        public Task<RL2000Measurement[]> ReadAllCurrentAndVoltageAsync()
        {
            return Task.FromResult(Enumerable.Range(0, Meters.Count).Select(ReadCurrentAndVoltage).ToArray());
        }

        public double GetCurrentLoadTemp(int meter) { return AmbientTemp + LoadDegreesPerWatt * ReadCurrentAndVoltage(meter).Power[1]; }

        public double GetCurrentMeterTemp(int meter)
        {
            double current = ReadCurrentAndVoltage(meter).Current[0];
            return AmbientTemp + MeterDegreesPerWatt * current * current * ShuntResistance;
        }

        public string GetSystemInfo(int meter)
        {
            return "RL2000 (simulated)\r\nSerial: SIM-" + (meter + 1).ToString("D4") + "\r\nLoad: " + Meters[meter].LoadCurrent + " A";
        }

        public void BlinkLedRed(int meter) { Meters[meter].LedBlinks++; }
    }
}
