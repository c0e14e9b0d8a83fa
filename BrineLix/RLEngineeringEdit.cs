using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrineLix
{
	/// <summary>
	/// Splits a value into a 1-999 mantissa in an RLNumEdit and a metric prefix chosen in a combo
	/// box. The stored value equals the mantissa times 10^(3*range).
	/// </summary>
	public class RLEngineeringEdit : UserControl { //RL Engineering Number Edit control
		private const int TitleHeight = 14;
		private const int TitleWidth = 100;
		private const int EditHeight = 20;
		private const int ComboBoxWidth = 50;
		private const int ComboBoxHeight = 20;
		private const int EditX = 2;
		private const int EditY = 2;
		/// <summary>
		/// Index 8 in _prefix is the no-prefix entry, so range r uses _prefix[r + 8]. For example,
		/// r = -2 gives " u".
		/// </summary>
		private const int PrefixOffset = 8;
		
		private static string[] _prefix = new string[] {" y", " z", " a", " f", " p", " n", " u", " m", " ", " k", " M", " G", " T", "P", "E", "Z", "Y"};

		private Label _title;
		private RLNumEdit _numEdit;
		private ComboBox _comboBox;

		private bool _titleVisible = true; 
		private bool _changeInitiated;

		private int _maxRange;
		private int _minRange = -2;
		private int _defaultMinRange = -1;
		private double _maxValue = 100.0;
		private double _minValue = 1.0E-6;
		private string _units = " ";
		private double _value = 1.0;
		private double _multiplier;
		private int _range;
		private RLTrackBar _trackBar;

		[Category("EvroRen")]
		public event EventHandler ValueChange;
		[Category("EvroRen")]
		public event EventHandler<ValueErrorEventArgs> ValueError;

		public RLEngineeringEdit()
		{
			_title = new Label();
			_title.Name = "Label1";
			_title.Location = new Point(0, 0);
			_title.Size = new System.Drawing.Size(TitleWidth, TitleHeight);
			_title.Text = "TNumEdit";
			_title.AutoSize = true;

			_numEdit = new RLNumEdit();
			_numEdit.Name = "NumEdit1";
			_numEdit.NumberType = NumberType.Real;
			_numEdit.Location = new Point(EditX, TitleHeight + 1);
			_numEdit.Width = ComboBoxWidth;
			_numEdit.ValueChange += OnNumEditChange;
			_numEdit.ValueError += OnValueError;

			_comboBox = new ComboBox();
			_comboBox.Name = "ComboBox1";
			_comboBox.Location = new Point(_numEdit.Width + EditX, 0);
			_comboBox.Size = new Size(ComboBoxWidth, ComboBoxHeight);
			_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			_comboBox.SelectedIndexChanged += OnComboBoxChange;

			Controls.AddRange(new Control[] { _title, _numEdit, _comboBox });
			UpdateSize();
		}

		private void OnComboBoxChange(object sender, EventArgs e)
		{
			CalculateRange();
			UpdateMinMax();

			// Error-time ValueChange from the inner edit is suppressed here, because this handler
			// raises its own ValueChange below.
			_numEdit.EnableErrorValueChange = false;
			_numEdit.ValidateValue();
			_numEdit.EnableErrorValueChange = true;

			if (_trackBar != null)
			{
				_changeInitiated = true;
				_trackBar.NumberValue = Value;
				_changeInitiated = false;
			}

			if (ValueChange != null)
            {
                ValueChange(this, e);
            }
		}

		private void OnNumEditChange(object sender , EventArgs e)
		{
			// A mantissa whose magnitude is outside [1,1000) is renormalized into a new prefix. For
			// example, 1500 with k becomes 1.5 with M. Zero is left alone because it has no prefix.
			if (Math.Abs(_numEdit.Value) >= 1000.0 || Math.Abs(_numEdit.Value) < 1.0)
			{
				if (_numEdit.Value != 0.0)
				{
					CalculateValue();
					UpdateValue();
				}
			}
			if (_trackBar != null)
			{
				_changeInitiated = true;
				_trackBar.NumberValue = Value;
				_changeInitiated = false;
			}
			if (ValueChange != null) ValueChange(this, e);
		}

		private void OnValueError(object sender, ValueErrorEventArgs e)
		{
			if (Math.Abs(_numEdit.Value) >= 1000.0 || Math.Abs(_numEdit.Value) < 1.0)
			{
				if (_numEdit.Value != 0.0)
				{
					CalculateValue();
					UpdateValue();
				}
			}
			// The combo text is appended so the error message ends with the prefix and units.
			e.ErrorMessage += _comboBox.Text;
			if (ValueError != null) ValueError(this, e);
		}

		private void UpdateComboBox()
		{
			_comboBox.Items.Clear();
			// The combo lists only the prefixes from _minRange to _maxRange, so SelectedIndex 0
			// corresponds to _minRange.
			for (int i = _minRange + PrefixOffset; i <= _maxRange + PrefixOffset; i++)
			{
				_comboBox.Items.Add(_prefix[i] + Units);
			}
		}

		private void UpdateSize()
		{
			var maxWidth = Math.Max(_numEdit.Width + EditX + _comboBox.Width, _title.Width);
			if (_titleVisible)
			{
				_title.Visible = true;
				_numEdit.Location = new Point(EditX, TitleHeight + 1);
				_comboBox.Location = new Point(EditX + _numEdit.Width + EditX, TitleHeight + 1);
				Size = new Size(maxWidth + EditX, TitleHeight + EditHeight + EditY + EditY);
			}
			else
			{
				_title.Visible = false;
				_numEdit.Location = new Point(EditX, EditX);
				_comboBox.Location = new Point(EditX + _numEdit.Width + EditX, EditX);
				Size = new Size(maxWidth + EditX, EditHeight + EditY + EditY);
			}
		}

		// sets the multiplier for the current range
		private void CalculateMultiplier()
		{
			_multiplier = Math.Pow(10.0, _range * 3);
		}

		// determines the current range using the combo box and it's minimum index
		private void CalculateRange()
		{
			_range = _minRange + _comboBox.SelectedIndex;
		}


		// determines the displayed value by using the the current range and the multiplier
		private void CalculateValue()
		{
			CalculateMultiplier();
			_value = _numEdit.Value * _multiplier;
		}

		// updates min and max values of the numedit using the current range multiplier and the stored min and max values
		private void UpdateMinMax()
		{
			CalculateValue();

			// Bounds are scaled to the current prefix. For example, a max of 100 shown in m gives
			// 100000, which is not below 1000, so the bound is widened to 10000 and the outer
			// normalization handles it.
			var val = _maxValue / _multiplier;
			if (val < 1000.0) _numEdit.Max = val;
			else _numEdit.Max = 10000.0;

			val = _minValue / _multiplier;
			if (val < 1000.0) _numEdit.Min = val;
			else _numEdit.Min = 0;
		}

		private void CalculateRanges()
		{
			//set min range
			if (_minValue == 0.0 || _minValue < 0.0)
			{
				_minRange = _defaultMinRange;
			}
			else
			{
				// The 1e-20 offset keeps Log10 away from zero. The cast truncates toward zero, so
				// 2e-6 gives -5.7/3, which truncates to -1, and the line below lowers it to -2
				// (u).
				_minRange = (int)(Math.Log10(Math.Abs(_minValue + 1.0E-20)) / 3.0);
			}

			if (_minRange < 0) _minRange -= 1; //for values between min and x.00 range should be one lower, example 0.002 =>2m  instead of 0.0002 => 200m 

			//set max range
			if (_maxValue == 0.0) _maxRange = 0;
			_maxRange = (int)(Math.Log10(Math.Abs(_maxValue + 1.0E-20)) / 3.0);

			if (_maxRange < 0) _maxRange -= 1;//for values between x.00 and max range should be one lower, example 2.002 => 2.002  instead of 0.002
		}

		// updates the displayed value and the combo box index using the actual value
		private void UpdateValue()
		{
			// The search goes down from 1e24 (Y) in steps of 1000 on the magnitude, so 2500 and
			// -2500 stop at 1e3 (k) and give 2.5 and -2.5. Magnitudes below 1e-24, including zero,
			// leave _range unchanged and the multiplier ends at 1e-27.
			double multiplier = 1.0E24;
			for (int i = _prefix.Length - 1; i >= 0; i--)
			{
				if (Math.Abs(_value) >= multiplier)
				{
					//range found
					_range = i - PrefixOffset;
					break;
				}
				multiplier /= 1E3;
			}

			double val = _value / multiplier;
			UpdateMinMax();
			_numEdit.Value = val;
			// The index is clamped to the list. A value below _minRange gives -1, which clears the
			// selection, and a value above _maxRange selects the last prefix.
			int index = _range - _minRange;
			if (index < -1) index = -1;
			if (index < _comboBox.Items.Count)
			{
				_comboBox.SelectedIndex = index;
			}
			else
			{
				_comboBox.SelectedIndex = _comboBox.Items.Count - 1;
			}
		}

		[Category("EvroRen")]
		[DisplayName("TitleVisible")]
		[Description("Title is visible")]
		public bool TitleVisible
		{
			get
			{
				return _title.Visible;
			}
			set
			{
				_titleVisible = value;
				UpdateSize();
			}
		}

		[Category("EvroRen")]
		[DisplayName("Trackbar")]
		[Description("Linked RLTrackbar")]
		public RLTrackBar TrackBar
		{
			get
			{
				return _trackBar;
			}
			set
			{
				_trackBar = value; 
			}
		}


		[Category("EvroRen")]
		[DisplayName("TitleText")]
		[Description("Title Text")]
		public string TitleText
		{
			get
			{
				return _title.Text;
			}
			set
			{
				_title.Text = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("EditWidth")]
		[Description("Edit Width")]
		public int EditWidth
		{
			get
			{
				return _numEdit.Width;
			}
			set
			{
				_numEdit.Width = value;
				UpdateSize();
			}
		}
		[Category("EvroRen")]
		[DisplayName("ComboWidth")]
		[Description("Combo Width")]
		public int ComboWidth
		{
			get
			{
				return _comboBox.Width;
			}
			set
			{
				_comboBox.Width = value;
				UpdateSize();
			}
		}

		[Category("EvroRen")]
		[DisplayName("Min Value")]
		[Description("Minimum Value")]
		public double MinValue
		{
			get
			{
				return _minValue;
			}
			set
			{
				_minValue = value;
				CalculateRanges();
				UpdateComboBox();
			}
		}

		[Category("EvroRen")]
		[DisplayName("Default Min Range")]
		[Description("Default Minimum Range")]
		public int DefaultMinRange
		{
			get
			{
				return _defaultMinRange;
			}
			set
			{
				_defaultMinRange = value;
			}
		}


		[Category("EvroRen")]
		[DisplayName("Max Value")]
		[Description("Maximum Value")]
		public double MaxValue
		{
			get
			{
				return _maxValue;
			}
			set
			{
				_maxValue = value;
				CalculateRanges();
				UpdateComboBox();
			}
		}


		[Category("EvroRen")]
		[DisplayName("Value")]
		[Description("Value")]
		public double Value
		{
			get
			{
				// The getter recomputes from the mantissa and the current _range, so reading Value
				// reflects edits that have not been renormalized yet.
				CalculateValue();
				return _value;
			}
			set
			{
				// Skips the track bar's echo while this control pushes its value to the track bar.
				if (!_changeInitiated)
				{
					_value = value;
					CalculateRanges();
					UpdateComboBox();
					UpdateValue();
				}
				_changeInitiated = false;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Allow Negative")]
		[Description("Allow Negative Values")]
		public bool AllowNegative
		{
			get
			{
				return _numEdit.AllowNegative;
			}
			set
			{
				_numEdit.AllowNegative = value;
			}
		}


		[Category("EvroRen")]
		[DisplayName("Digit Count")]
		[Description("Number of allowed digits")]
		public int DigitCount
		{
			get
			{
				return _numEdit.DigitCount;
			}
			set
			{
				_numEdit.DigitCount = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Units")]
		[Description("Units String")]
		public string Units
		{
			get
			{
				return _units;
			}
			set
			{
				_units = value;
				UpdateComboBox();
			}
		}
	}
}
