/*
 * Keeps a double alongside the text box text and filters keystrokes as they are typed. The text
 * becomes a checked number on Enter, on leaving the control, or when Value is set. ValidateValue
 * is the one place where text turns into _value, and on a parse or range error it substitutes the
 * default or the nearer limit before calling IndicateError.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ZalvoRio;

namespace BrineLix
{
	public class RLNumEdit : TextBox
	{
		private double _minValue;
		private double _maxValue = 1000.0;
		private double _defaultValue = 100.0;
		private double _value = 100.0;
		private NumberType _numberType;
		private bool _allowNegative;
		private int _errorTime = 1000;
		private int _digitCount = 4;
		private bool _animateError = true;
		private bool _checkRange = true;
		/// <summary>
		/// Set by accepted keystrokes and by the Value setter; cleared only when ValidateValue
		/// finds a range error.
		/// </summary>
		private bool _changed;
		private string _errorMessage;
		private string _units = "";

		/// <summary>
		/// When false, a range error does not raise ValueChange, but ValueError is still raised.
		/// </summary>
		public bool EnableErrorValueChange = true;


		[Category ("Validation")]
		public event EventHandler ValueChange;

		[Category ("Validation")]
		public event EventHandler<ValueErrorEventArgs> ValueError;

		/// <summary>
		/// In Integer mode Min, Max and DefaultValue truncate toward zero on both set and get, so
		/// 2.9 becomes 2 and -2.9 becomes -2.
		/// </summary>
		[Category("NumEdit")]
		[DisplayName("Min")]
		[Description("Minumum Value")]
		public double Min
		{
			get
			{
				if (_numberType == NumberType.Integer) return (int)_minValue;
				return _minValue;
			}
			set
			{
				if (_numberType == NumberType.Integer) _minValue = (int)value;
				else _minValue = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Max")]
		[Description("Maximum Value")]
		public double Max
		{
			get
			{
				if (_numberType == NumberType.Integer) return (int)_maxValue;
				return _maxValue;
			}
			set
			{
				if (_numberType == NumberType.Integer) _maxValue = (int)value;
				else _maxValue = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Value")]
		[Description("Value")]
		public double Value
		{
			get
			{
				if (_numberType == NumberType.Integer) return (int)_value;
				return _value;
			}
			// The value is formatted into Text and then re-read by ValidateValue, so the final
			// _value is what the text parses back to, clamped to the range. ValueChange follows
			// because _changed is set.
			set
			{
                if (_numberType == NumberType.Integer)
                {
                    _value = (int)value;
                    Text = MiviVo.DoubleToEngineeringString(_value, 3, _units, true, 1e-24);
                }
                else
                {
                    _value = value;
                    Text = MiviVo.DoubleToEngineeringString(_value, 3, _units, true, 1e-24);
                }

                _changed = true;
				ValidateValue();
			}
		}

		[Category("NumEdit")]
		[DisplayName("Default")]
		[Description("Default Value")]
		public double DefaultValue
		{
			get
			{
				if (_numberType == NumberType.Integer) return (int)_defaultValue;
				return _defaultValue;
			}
			set
			{
				if (_numberType == NumberType.Integer) _defaultValue = (int)value;
				else _defaultValue = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Number Type")]
		[Description("Number Type")]
		public NumberType NumberType
		{
			get
			{
				return _numberType;
			}
			set
			{
				_numberType = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Allow Negative")]
		[Description("Allow Negative Values")]
		public bool AllowNegative
		{
			get
			{
				return _allowNegative;
			}
			set
			{
				_allowNegative = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Error Time")]
		[Description("Error Display Time in ms")]
		public int ErrorTime
		{
			get
			{
				return _errorTime;
			}
			set
			{
				_errorTime = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Animate Error")]
		[Description("Animate Error")]
		public bool AnimateError
		{
			get
			{
				return _animateError;
			}
			set
			{
				_animateError = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Check Value")]
		[Description("Check Value Range")]
		public bool CheckRange
		{
			get
			{
				return _checkRange;
			}
			set
			{
				_checkRange = value;
			}
		}

		[Category("NumEdit")]
		[DisplayName("Digit Count")]
		[Description("Number of allowed digits")]
		public int DigitCount
		{
			get
			{
				return _digitCount;
			}
			set
			{
				_digitCount = value;
			}
		}

		[Category("NumEdit")]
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
			}
		}

		/// <summary>
		/// ValueError carries the message ValidateValue stored. For the flash, the color is set to
		/// red and pending messages are processed so it paints. The calling thread then sleeps
		/// ErrorTime ms (1000 by default) before the old color is restored.
		/// </summary>
		public void IndicateError()
		{
			if (ValueError != null)
			{
				ValueErrorEventArgs e = new ValueErrorEventArgs();
				e.ErrorMessage = _errorMessage;
				ValueError(this, e);
			}

			if (_animateError)
			{
				Color backup = BackColor;
				BackColor = Color.Red;
				Application.DoEvents();
				Thread.Sleep(_errorTime);
				BackColor = backup;
			}
		}

		/// <summary>
		/// A parse failure resets to DefaultValue and raises no ValueChange. With CheckRange on,
		/// the low check runs before the high one, so if Min exceeds Max the value ends at Max.
		/// Example: with Min 1 and Max 100, the text 150 becomes 100.
		/// </summary>
		public void ValidateValue()
		{
			var wasError = false;
			string s = Text;
			if (_units != "")
				s = s.Replace(_units, "");

			_value = MiviVo.EngineeringStringToDouble(s, ref wasError);
            _value = MiviVo.Trim(_value, 12.0);  //round off rounding errors

            // The text is rewritten from the parsed number even on success, so typed input is
            // normalized to the formatter's notation.
            Text = MiviVo.DoubleToEngineeringString(_value, 3, _units, true, 1e-24);

			if (wasError)
			{
                Text = MiviVo.DoubleToEngineeringString(_defaultValue, 3, _units, true, 1e-24);
				_value = _defaultValue;
				_errorMessage = Text + " is not a valid number.";
				IndicateError();
				return;
			}

			if (_checkRange)
			{

				if (_value < _minValue)
				{
                    Text = MiviVo.DoubleToEngineeringString(_minValue, 3, _units, true, 1e-24);
                    _value = _minValue;
                    _errorMessage = " Value must be >= than " + MiviVo.DoubleToEngineeringString(_minValue, 3, _units, true, 1e-24);
					wasError = true;
				}
				if (_value > _maxValue)
				{
                    Text = MiviVo.DoubleToEngineeringString(_maxValue, 3, _units, true, 1e-24);
                    _value = _maxValue;
                    _errorMessage = " Value must be <= than " + MiviVo.DoubleToEngineeringString(_maxValue, 3, _units, true, 1e-24);
					
					wasError = true;
				}
			}

			// On a range error ValueChange fires first, carrying the clamped value, and ValueError
			// follows.
			if (wasError)
			{
				//error
				_changed = false; 
				if (ValueChange != null && EnableErrorValueChange) ValueChange(this, EventArgs.Empty);
				IndicateError();
				return;
			}


			// _changed stays set after a successful validation.
			if (_changed && ValueChange != null) ValueChange(this, EventArgs.Empty);

		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			ValidateValue();
		}

		/// <summary>
		/// A rejected key is marked handled so the text box does not insert it; an accepted one
		/// sets _changed.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			e.Handled = false;
			if (e.KeyChar == (char)13) //enter
			{
				ValidateValue();
				e.Handled = true;
				return;
			}

			if (e.KeyChar == (char)8) //backspace
			{
				_changed = true;
				return;
			}

			// The separator follows the current thread culture. Only one is allowed, and none in
			// Integer mode.
			char decimalSeparator = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			if (e.KeyChar == decimalSeparator) //number decimal separator
			{
				if ((Text.IndexOf(decimalSeparator) >= 0) || (_numberType == NumberType.Integer))
				{
					e.Handled = true;
					return;
				}
				_changed = true;
				return;
			}

			// A minus is accepted at the start only with AllowNegative, and elsewhere only right
			// after e or E, as in 2e-3.
			if (e.KeyChar == '-') //
			{
				if (!_allowNegative && (SelectionStart == 0))
				{
					e.Handled = true;
					return;
				}
				if (SelectionStart > 0) //chack if sign is not used with engnotation
				{
					if (Text[SelectionStart - 1] != 'e' && Text[SelectionStart - 1] != 'E')
					{
						e.Handled = true;
						return;
					}
				}
				_changed = true;
				return;
			}

			// Accepted only in Exponential mode, only if no e or E precedes the caret, and only
			// directly after a digit.
			if (e.KeyChar == 'e' || e.KeyChar == 'E') //engineering notation
			{
				if (_numberType != NumberType.Exponential)
				{
					e.Handled = true;
					return;
				}
				//only one is allowed
				if (Text.IndexOf('e') < SelectionStart && Text.IndexOf('e') >= 0) e.Handled = true;
				if (Text.IndexOf('E') < SelectionStart && Text.IndexOf('E') >= 0) e.Handled = true;
				if (e.Handled) return;
				//must have a digit before
				if (SelectionStart == 0 || !Char.IsDigit(Text[SelectionStart - 1]))
				{
					e.Handled = true;
					return;
				}
				_changed = true;
				return;
			}

			if (MiviVo.EngineeringPrefixes.Contains(e.KeyChar) && _numberType != NumberType.Exponential)
			{
				_changed = true;
				return;
			}

			if (!Char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
				return;
			}

			// With text 2e1 and the caret at the end, 3-1 = 2 is not above 2, so 2e12 is allowed.
			// Typing again gives 4-1 = 3, which is rejected. A minus after e raises the limit to
			// 3, allowing 2e-10.
			int IndexE = Math.Max(Text.IndexOf('e'), Text.IndexOf('E'));

			if (IndexE > 0)
			{
				uint maxChar = 2; //2 chars after e, example 2e100
				if (SelectionStart > IndexE + 1)
				{
					if (Text[IndexE + 1] == '-') maxChar++; //3 chars after e, example 2e-100
				}

				if ((SelectionStart - IndexE) > maxChar)
				{
					e.Handled = true;
					return;
				}

			}

			// Counts digits before the first uppercase E. With DigitCount 4 and text 12.34,
			// another digit before the exponent is rejected unless a selection is being replaced.
			int digitCount = Text.Split('E')[0].Count(c => Char.IsDigit(c));

			int ExponentIndex = IndexE;
			if (ExponentIndex < 0) ExponentIndex = 10000; //e is not used

			if (digitCount >= _digitCount && SelectionStart < ExponentIndex && SelectionLength == 0)
			{
				e.Handled = true;
				return;
			}
			_changed = true;
		}



		/// <summary>
		/// Clicking selects the whole text so the next typed character replaces it.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
		    SelectAll();
		}
	}
}
