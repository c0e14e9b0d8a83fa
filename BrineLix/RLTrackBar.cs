/*
 * Extends the WinForms TrackBar so that its integer position is an index into a list of doubles,
 * turning the slider into a picker over a fixed set of numbers. The list is filled in three ways:
 * from engineering-notation strings in Values, from the items of a linked RLNumberComboBox, or
 * directly through AddValue and AddValues. Each addition moves Maximum to the last index.
 * NumberValue and SetClosestValue map a number to an index, and OnValueChanged pushes the selected
 * number to whichever linked editors are set. A shared _changeInitiated flag, raised before each
 * push, makes the next positioning call leave the slider where it is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace BrineLix
{
    public class RLTrackBar : System.Windows.Forms.TrackBar
    {
        public RLTrackBar() : base()
        {
            _valueList = new List<double>();
            _values = new Collection<string>();
            this.ValueChanged += new EventHandler(OnValueChanged);
            // The combo box field is still null here, so this adds nothing; the list is filled
            // once a NumberComboBox is assigned.
            AddValuesFromNumberComboBox();
        }

        /// <summary>
        /// Raised by OnValueChanged before writing to a linked editor; the next NumberValue set or
        /// SetClosestValue call then skips moving the slider and clears it.
        /// </summary>
        private bool _changeInitiated = false;
        /// <summary>
        /// Wanted number of tick marks across the whole range; UpdateTickFrequency divides Maximum
        /// by it.
        /// </summary>
        private int _tickCount = 10;

        private RLTitleNumEdit _titleNumEdit;
        [Category("EvroRen"), DisplayName("RLTitleNumEdit"), Description("A Linked TitleNumEdit")]
        public RLTitleNumEdit TitleNumEdit
        {
            get { return _titleNumEdit; }
            set { _titleNumEdit = value; }
        }

        private RLEngineeringEdit _engineeringEdit = null;
        [Category("EvroRen"), DisplayName("RLEngineerEdit"), Description("A Linked EngineeringEdit")]
        public RLEngineeringEdit EngineeringEdit
        {
            get { return _engineeringEdit; }
            set { _engineeringEdit = value; }
        }

        private RLNumberComboBox _numberComboBox = null;
        [Category("EvroRen"), DisplayName("RLNumberComboBox"), Description("A Linked NumberComboBox")]
        public RLNumberComboBox NumberComboBox
        {
            get { return _numberComboBox; }
            set
            {
                _numberComboBox = value;
                AddValuesFromNumberComboBox();
            }
        }

        [Category("EvroRen"), DisplayName("TickCount"), Description("The number of visible ticks")]
        public int TickCount 
        { 
            get 
            { 
                return _tickCount; 
            }
            set
            {
                _tickCount = value;
                UpdateTickFrequency();
            }
        }

        [Category("EvroRen"), DisplayName("NumberValue"), Description("The number value")]
        public double NumberValue
        {
            get 
            {
                // Returns 0 when the position is past the end of the list, as when the list is
                // empty and Value is 0.
                if (_valueList != null)
                {
                    if (this.Value < _valueList.Count)
                    {
                        return (_valueList[this.Value]);
                    }
                    return (0);
                }
                return (0);
             }
            set 
            {
                if (_changeInitiated == false)
                {
                    bool found;
                    found = false;
                    // The first pass takes an entry within a relative tolerance of 0.01 percent:
                    // for 2.2001 against 2.2 the gap 0.0001 is under 0.00022, so that index is
                    // chosen; a value of 0 needs an exact match.
                    for (int i=0; i < _valueList.Count; i++)
                    {
                        if (Math.Abs(value - _valueList[i]) <= Math.Abs(value * 0.0001))
                        {
                            found = true;
                            this.Value = i;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        // Otherwise the first entry not below the value wins, which is the next
                        // higher entry when the list is ascending.
                        for (int i = 0; i < _valueList.Count; i++)
                        {
                            if (value <= _valueList[i])
                            {
                                found = true;
                                this.Value = i;
                                break;
                            }
                        }
                    }
                    if (found == false)
                    {
                        // The value is larger than every entry, so the slider is pinned to the
                        // last index.
                        this.Value = this.Maximum;
                    }
            }
            // Cleared whether or not the slider moved, so each raise skips only one call.
            _changeInitiated = false;
            }
        }

        private Collection<string> _values;

        [Category("EvroRen"), DisplayName("Values"), Description("Trackbar Values")]
        public Collection<string> Values
        {
          get { return (_values); }
            set
            {
                if (value != null)
                {
                    _values = value;
                    // Strings are parsed only when no values are loaded yet; those that fail to
                    // parse are dropped, so Values and the numeric list can differ in length.
                    if (_valueList.Count == 0)
                    {
                        foreach (string valStr in _values)
                        {
                            double val;
                            bool error;
                            error = false;
                            val = ZalvoRio.MiviVo.EngineeringStringToDouble(valStr, ref error);
                            if (error == false)
                            {
                                AddValue(val);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the combo box's items, skipping any that report a parse error,
        /// then moves the slider to match the combo box's current value.
        /// </summary>
        private void AddValuesFromNumberComboBox()
        {
            if (_numberComboBox != null)
            {
                _valueList.Clear();
                bool error = false;
                foreach (string numStr in _numberComboBox.Items)
                {
                    double num = ZalvoRio.MiviVo.EngineeringStringToDouble(numStr, ref error);
                    if (error == false)
                    {
                        AddValue(num);
                    }
                }
                SetClosestValue(_numberComboBox.Value);
            }
        }

        private List<double> _valueList;

        /// <summary>
        /// Appends one value and extends Maximum so the new entry is reachable; unlike AddValues it
        /// leaves the linked engineering editor's MaxValue alone.
        /// </summary>
        public void AddValue(double value)
        {
            _valueList.Add(value);
            this.Maximum = _valueList.Count - 1;
            UpdateTickFrequency();
        }

        public void AddValues(double[] values)
        {
            _valueList.AddRange(values);
            this.Maximum = _valueList.Count - 1;
            if (_engineeringEdit != null && _valueList.Count > 0)
            {
                // The linked editor receives the highest value, the last entry of the ascending list.
                _engineeringEdit.MaxValue = _valueList[_valueList.Count - 1];
            }
            UpdateTickFrequency();
        }

        /// <summary>
        /// Runs on every slider move and writes the selected number to each linked editor, raising
        /// _changeInitiated first.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (_engineeringEdit != null)
            {
                _changeInitiated = true;
                this.EngineeringEdit.Value = NumberValue;
            }
            if (_titleNumEdit != null)
            {
                _changeInitiated = true;
                _titleNumEdit.Value = NumberValue;
            }
            if (_numberComboBox != null)
            {
                _changeInitiated = true;
                // An empty list means the combo box's items were never loaded, so they are parsed
                // before NumberValue is read.
                if (_valueList.Count == 0)
                {
                    AddValuesFromNumberComboBox();
                }
                _numberComboBox.Value = NumberValue;
            }
        }

        public void ResetValues()
        {
            _valueList.Clear();
            this.Maximum = 0;
            UpdateTickFrequency();
        }

        /// <summary>
        /// Moves the slider to the first entry at or above the value, or to Maximum when there is
        /// none: for {1, 2.2, 4.7}, both 3 and 5 select index 2. Unlike the NumberValue setter, it
        /// has no tolerance pass.
        /// </summary>
        public void SetClosestValue(double value)
        {
            if (_changeInitiated == false)
            {
                bool found;
                found = false;
                for (int i = 0; i < _valueList.Count; i++)
                {
                    if (value <= _valueList[i])
                    {
                        found = true;
                        this.Value = i;
                        break;
                    }
                }
                if (found == false)
                {
                    this.Value = this.Maximum;
                }
            }
            _changeInitiated = false;
        }
        private  void UpdateTickFrequency()
        {
            // Integer division: Maximum 24 with TickCount 10 gives a tick every 2 positions,
            // Maximum 5 gives 0, and a TickCount of 0 throws DivideByZeroException.
            TickFrequency = Maximum / TickCount;
        } 
    }
}
