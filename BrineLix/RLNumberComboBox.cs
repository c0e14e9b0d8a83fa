using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalvoRio;

namespace BrineLix
{
    /// <summary>
    /// Numeric box that reformats entries with engineering prefixes and units, holds them within
    /// MinValue..MaxValue and pushes the result to a linked RLTrackBar.
    /// </summary>
    public class RLNumberComboBox : RLTitleComboBox
    {
        /// <summary>
        /// Set just before the track bar is updated. It stays set until the next Value assignment,
        /// which it skips once before clearing.
        /// </summary>
        bool _changeInitiated;
        bool _engineeringFormat = true;
        short _digitCount;
        int _lastIndex = -1;
        double _maxValue = 1E6;
        double _minValue = 1E-6;
        RLTrackBar _trackBar;

        string _units;

        /// <summary>
        /// Constructor
        /// </summary>
        public RLNumberComboBox()
        {
            // Enter, focus loss after typing, and every focus loss all run the limit check, so one
            // edit can be checked twice.
            ValueChange += OnNumberChange;
            SelectedIndexChange += OnIndexChange;
            LostFocus += OnLostFocus;
            NumericOnly = true;
        }

        /// <summary>
        /// DigitCount Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("DigitCount")]
        [Description("Digit Count")]
        public short DigitCount
        {
            set { _digitCount = value; }
            get { return _digitCount; }
        }

        /// <summary>
        /// EngineeringFormat Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("EngineeringFormat")]
        [Description("Engineering Format")]
        public bool EngineeringFormat
        {
            set { _engineeringFormat = value; }
            get { return _engineeringFormat; }
        }

        /// <summary>
        /// MaxValue Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("MaxValue")]
        [Description("Maximum Allowed Value")]
        public double MaxValue
        {
            set { _maxValue = value; }
            get { return _maxValue; }
        }

        /// <summary>
        /// MinValue Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("MinValue")]
        [Description("Minimum Allowed Value")]
        public double MinValue
        {
            set { _minValue = value; }
            get { return _minValue; }
        }

        /// <summary>
        /// Trackbar Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Trackbar")]
        [Description("Linked Trackbar")]
        public RLTrackBar Trackbar
        {
            set
            {
                _trackBar = value;
            }
            get
            {
                return _trackBar;
            }
        }

        /// <summary>
        /// Units Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Units")]
        [Description("Units Text")]
        public string Units
        {
            set
            {
                _units = value;
            }
            get
            {
                return _units;
            }
        }

        /// <summary>
        /// Value Property
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Value")]
        [Description("Selected Text Value")]
        public double Value
        {
            set
            {
                if (!_changeInitiated)
                {
                    // Raising ValueChange runs the limit check, so assigned values outside the
                    // limits are clamped.
                    Text = MiviVo.DoubleToEngineeringString(value, _digitCount, _units);
                    OnValueChange(this, null);
                }
                _changeInitiated = false;
            }
            get
            {
                bool ok = false;
                double result = MiviVo.EngineeringStringToDouble(Text, ref ok);
                result = MiviVo.Trim(result, 9);
                // When the parse sets ok, the value reads as 0.0 and not the parsed number.
                if (ok)
                {
                    return 0.0;
                }
                else
                {
                    return result;
                }
            }
        }

        /// <summary>
        /// Add an engineering value to the combobox list
        /// </summary>
        /// <param name="value"></param>
        public void AddValue(double value)
        {
            // Clears floating-point residue, so 3e-16 is listed as 0 instead of with a tiny
            // prefix.
            if (Math.Abs(value) < 1e-12)
            {
                value = 0.0;
            }
            string sValue = MiviVo.DoubleToEngineeringString(value, _digitCount, _units);
            AddItem(sValue);
        }

        /// <summary>
        /// Add array of values to the list
        /// </summary>
        /// <param name="values"></param>
        public void AddValues(double[] values, bool setLimits = true)
        {
            foreach (double value in values)
            {
                AddValue(value);
            }
            // Limits come from the first and last entries, so values are expected largest first,
            // and an empty array leaves them. Unlike AddItems, no item is selected.
            if (setLimits && values.Length > 0)
            {
                _maxValue = values[0];
                _minValue = values[values.Length - 1];
            }
        }

        /// <summary>
        /// Check the value entered in the combobox is between upper and lower limits
        /// </summary>
        public void CheckLimits()
        {
            // The check uses neither sender nor args, so null is passed.
            OnNumberChange(null, null);
        }

        /// <summary>
        /// Select closest equivalent value
        /// </summary>
        /// <param name="desiredValue"></param>
        public void SetSelectedIndexByClosestValue(double desiredValue)
        {
            double lastDiff = 0;
            double smallestDiff = 1e25;
            int bestIndex = 0;
            bool ok = false;
            // Linear scan in which ties keep the earlier item. An empty list selects nothing.
            for (int i = 0; i < _cBox.Items.Count; i++)
            {
                lastDiff = Math.Abs(MiviVo.EngineeringStringToDouble(_cBox.Items[i].ToString(), ref ok) - desiredValue);
                if (lastDiff < smallestDiff)
                {
                    smallestDiff = lastDiff;
                    bestIndex = i;
                }
            }
            // When the index changes, the change handler also updates the track bar.
            if (_cBox.Items.Count > 0)
                _cBox.SelectedIndex = bestIndex;
        }

        /// <summary>
        /// Set combobox tooltip
        /// </summary>
        /// <param name="toolTip"></param>
        public void SetToolTip(ToolTip toolTip)
        {
            string tipString = toolTip.GetToolTip(this);
            toolTip.SetToolTip(_cBox, tipString);
        }

        /// <summary>
        /// Set the combobox text with formatting
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(double value)
        {
            // Unlike the Value setter, this ignores _changeInitiated and runs the check directly
            // without raising ValueChange.
            Text = MiviVo.DoubleToEngineeringString(value, _digitCount, _units);
            OnNumberChange(null,null);
        }

        /// <summary>
        /// Lost Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLostFocus(object sender, EventArgs e)
        {
            OnNumberChange(sender, e);
        }

        /// <summary>
        /// Selected Index Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnIndexChange(object sender, EventArgs e)
        {
            // Remembered so text that cannot be used can fall back to this item.
            _lastIndex = SelectedIndex;
            if (_trackBar != null)
            {
                _changeInitiated = true;
                try
                {
                    // Exceptions from the track bar are ignored, and the box keeps its text.
                    _trackBar.NumberValue = Value;
                }
                catch
                {

                }
                _changeInitiated = false;
            }
        }

        /// <summary>
        /// Entered Value Has Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNumberChange(object sender, EventArgs e)
        {
            bool ok = false;
            double result = MiviVo.EngineeringStringToDouble(Text, ref ok);
            if (ok)
            {
                // Text that sets ok is replaced by the last selected item. With no selection yet
                // (-1), the selection is cleared.
                SelectedIndex = _lastIndex;
            }
            else if (result > _maxValue)
            {
                // Above the limit the text becomes MaxValue, so with the defaults 2e6 becomes 1e6.
                Text = MiviVo.ToEngineering(MiviVo.Trim(_maxValue, _digitCount), _digitCount, _units);
            }
            else if (result < _minValue)
            {
                // Below the limit the text becomes MinValue. With the defaults, 0 becomes 1e-6, so
                // zero cannot stay unless MinValue allows it.
                Text = MiviVo.ToEngineering(_minValue, _digitCount, _units);
            }
            else
            { 
                if (_engineeringFormat)
                {
                    Text = MiviVo.ToEngineering(result, _digitCount, _units);
                }
                else
                {
                    // Plain ToString uses the current culture, matching the decimal key the filter
                    // accepts.
                    Text = MiviVo.Trim(result, _digitCount).ToString();
                }
            }
            if (_trackBar != null)
            {
                // Marks the update so that the track bar's echo of it is skipped.
                _changeInitiated = true;
                try
                {
                    _trackBar.NumberValue = Value;
                }
                catch
                {

                }
                _changeInitiated = false;
            }
        }
    }
}
