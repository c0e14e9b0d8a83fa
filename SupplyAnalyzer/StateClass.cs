/*
 * Keeps a list of Meter objects and a selected index, and exposes the selected meter's load
 * current, servo voltage and servo flag as its own properties. Reads fall back to 0 or false when
 * the index is outside the list, while writes throw, so callers need ResetMeters with a positive
 * count before writing. The Changed flags are plain booleans that only the constructor and
 * ResetMeters clear. Turning ShareCurrent on copies the selected meter's current to every meter
 * once.
 */
using System;
using System.Collections.Generic;

namespace SupplyAnalyzer
{

    public class StateClass
    {
        /// <summary>
        /// Written directly by the constructor and ResetMeters, bypassing the MeterIndex range
        /// check, so it can point outside the list.
        /// </summary>
        private int _meterIndex;
        private bool _shareCurrent; // Backing field for the property

        public List<Meter> Meters { get; private set; }
        public int MeterCount { get { return Meters.Count; } }
        public int MeterIndex
        {
            get { return _meterIndex; }
            set
            {
                // Accepts only indices inside the current list: with three meters, 0 to 2 pass and
                // 3 throws, and with an empty list every value throws.
                if (value >= 0 && value < MeterCount)
                {
                    _meterIndex = value; // Set valid MeterIndex
                }
                else
                {
                    throw new ArgumentOutOfRangeException(nameof(value), "MeterIndex must be a valid index within the meter list.");
                }

            }
        }

        // Selected meter properties with change tracking
        public double LoadCurrent
        {
            get
            {
                // The range check covers the constructor state, index 0 with no meters, and the
                // index 1 left by ResetMeters(0).
                return (_meterIndex >= 0 && _meterIndex < MeterCount) ? Meters[_meterIndex].LoadCurrent : 0.0;
            }
            set
            {
                if (_meterIndex >= 0 && _meterIndex < MeterCount)
                {
                    Meters[_meterIndex].LoadCurrent = value;
                }
                else
                {
                    throw new InvalidOperationException("MeterIndex is not set to a valid meter.");
                }
            }
        }
        /// <summary>
        /// The LoadCurrent setter does not raise this flag; callers set it, and the constructor and
        /// ResetMeters clear it.
        /// </summary>
        public bool LoadCurrentChanged { get; set; }

        public double ServoVoltage
        {
            get
            {
                return (_meterIndex >= 0 && _meterIndex < MeterCount) ? Meters[_meterIndex].ServoVoltage : 0.0;
            }
            set
            {
                if (_meterIndex >= 0 && _meterIndex < MeterCount)
                {
                    Meters[_meterIndex].ServoVoltage = value;
                }
                else
                {
                    throw new InvalidOperationException("MeterIndex is not set to a valid meter.");
                }
            }
        }
        public bool ServoVoltageChanged { get; set; }

        public bool ServoEnabled
        {
            get
            {
                return (_meterIndex >= 0 && _meterIndex < MeterCount) ? Meters[_meterIndex].ServoEnabled : false;
            }
            set
            {
                if (_meterIndex >= 0 && _meterIndex < MeterCount)
                {
                    Meters[_meterIndex].ServoEnabled = value;
                }
                else
                {
                    throw new InvalidOperationException("MeterIndex is not set to a valid meter.");
                }
            }
        }
        public bool ServoEnabledChanged { get; set; }

        // Use the backing field _shareCurrent for the property
        public bool ShareCurrent
        {
            get { return _shareCurrent; }
            set
            {
                // Update the backing field
                _shareCurrent = value;

                // Copying happens only when the flag is assigned true, and later LoadCurrent
                // writes reach just the selected meter. With currents 2.5, 1.0, 0.0 and index 0,
                // all become 2.5.
                if (_shareCurrent)
                {
                    // Get the current from the selected meter and apply it to all others
                    if (_meterIndex >= 0 && _meterIndex < Meters.Count)
                    {
                        double selectedCurrent = Meters[_meterIndex].LoadCurrent;

                        foreach (var meter in Meters)
                        {
                            meter.LoadCurrent = selectedCurrent;
                        }
                    }
                }
            }
        }

        public bool ShareCurrentChanged { get; set; }

        public StateClass()
        {

            Meters = new List<Meter>();
            ShareCurrent = false;
            ShareCurrentChanged = false;
            LoadCurrentChanged = false;
            ServoVoltageChanged = false;
            ServoEnabledChanged = false;
            _meterIndex = 0;
        }

        // Method to reset Meters based on a given count
        public void ResetMeters(int meterCount)
        {
            // Replaces every meter with a fresh one at zero current and voltage, servo off.
            Meters.Clear();
            for (int i = 0; i < meterCount; i++)
            {
                Meters.Add(new Meter());
            }

            // Reset global properties
            ShareCurrent = false;
            ShareCurrentChanged = false;
            LoadCurrentChanged = false;
            ServoVoltageChanged = false;
            ServoEnabledChanged = false;

            // With a count of zero or less the index becomes 1, outside the empty list, so the
            // selected-meter getters return defaults and their setters throw.
            _meterIndex = meterCount > 0 ? 0 : 1; // Reset index to first meter, if available
        }
    }


}
