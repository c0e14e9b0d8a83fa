/*
 * Pairs a title label with one RLNumEdit and passes the events and most settings straight through
 * to the inner edit. The composite itself adds only layout, a tool tip hand-off and track bar
 * linking. When the edit's value changes and a track bar is linked, the new value is pushed to the
 * track bar while _changeInitiated is set, so a write back into Value during that push is dropped.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BrineLix
{
	public class RLTitleNumEdit : UserControl {
		private const int TitleHeight = 14;
		private const int TitleWidth = 100;
		private const int EditX = 2;
		private const int EditY = 2;
		private const int EditHeight = 20;
		private bool _titleVisible = true;
		/// <summary>
		/// True only while OnNumEditChange writes to the track bar; the Value setter reads it and
		/// clears it.
		/// </summary>
		private bool _changeInitiated;

		private Label _title;
		private RLNumEdit _edit;
		private RLTrackBar _trackBar;

		/// <summary>
		/// Both events attach their handlers to the inner edit, so handlers receive the RLNumEdit,
		/// not this control, as sender.
		/// </summary>
		[Category("EvroRen")]
	    public event EventHandler ValueChange
		{
			add
			{
	            _edit.ValueChange += value;
	        }
	        remove
			{
	            _edit.ValueChange -= value;
	        }
	    }

	    [Category("EvroRen")]
	    public event EventHandler<ValueErrorEventArgs> ValueError
		{
			add
			{
	            _edit.ValueError += value;
	        }
	        remove
			{
	            _edit.ValueError -= value;
	        }
	    }

		public RLTitleNumEdit()
		{
			_title = new Label();
			_title.Name = "Label1";
			_title.Location = new Point(0, 0);
			_title.Size = new System.Drawing.Size(TitleWidth, TitleHeight);
			_title.Text = "TNumEdit";
			_title.AutoSize = true;
			_title.Dock = DockStyle.Top;

			_edit = new RLNumEdit();
			_edit.Name = "RLNumEdit1";
			_edit.Location = new Point(EditX, 64);
            _edit.ValueChange += OnNumEditChange;
			_edit.Dock = DockStyle.Fill;

			// The edit is added first so that, under docking, the Top-docked title is laid out
			// before the Fill-docked edit takes the space that remains.
			Controls.AddRange(new Control[] { _edit, _title });
			UpdateSize();
		}

		/// <summary>
		/// Registered in the constructor, so it runs before any handler added later through
		/// ValueChange.
		/// </summary>
		private void OnNumEditChange(object sender , EventArgs e)
		{
			if (_trackBar != null)
			{
				_changeInitiated = true;
				_trackBar.NumberValue = Value;
				_changeInitiated = false;
			}
		}


		/// <summary>
		/// Copies the text the given ToolTip holds for this control onto the inner edit; a tool tip
		/// change made after this call is not copied.
		/// </summary>
		public void SetToolTip(ToolTip toolTip)
		{
			string sTT = toolTip.GetToolTip(this);
			toolTip.SetToolTip(_edit, sTT);
		}
		
		/// <summary>
		/// Width is the wider of edit and title plus EditX, so an edit 100 wide with a title 60
		/// wide gives 102. Height is 14+20+2+2 = 38 with the title and 20+2+2 = 24 without.
		/// </summary>
		private void UpdateSize()
		{
			var maxWidth = Math.Max(_edit.Width, _title.Width);
			if (_titleVisible)
			{
				_title.Visible = true;
				_edit.Location = new Point(EditX, TitleHeight + 1);
				Size = new Size(maxWidth + EditX, TitleHeight + EditHeight + EditY + EditY);
			}
			else
			{
				_title.Visible = false;
				_edit.Location = new Point(EditX, EditY);
				Size = new Size(maxWidth + EditX, EditHeight + EditY + EditY);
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
		[DisplayName("TitleVisible")]
		[Description("Title is visible")]
		public bool TitleVisible
		{
			// Returns the stored flag, not the label's Visible property.
			get
			{
				return _titleVisible;
			}
			set
			{
				_titleVisible = value;
				UpdateSize();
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
				return _edit.Width;
			}
			set
			{
				_edit.Width = value;
				UpdateSize();
			}
		}


		/// <summary>
		/// Min, Max, Default and Value pass through to the inner edit, which truncates them toward
		/// zero in Integer mode.
		/// </summary>
		[Category("EvroRen")]
		[DisplayName("Min Value")]
		[Description("Minimum Value")]
		public double Min
		{
			get
			{
				return _edit.Min;
			}
			set
			{
				_edit.Min = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Max Value")]
		[Description("Maximum Value")]
		public double Max
		{
			get
			{
				return _edit.Max;
			}
			set
			{
				_edit.Max = value;
			}
		}


		[Category("EvroRen")]
		[DisplayName("Value")]
		[Description("Value")]
		public double Value
		{
			get
			{
				return _edit.Value;
			}
			// A write that arrives while OnNumEditChange is pushing to the track bar is ignored.
			// The flag is cleared either way, so at most one write is skipped.
			set
			{
				if (!_changeInitiated) _edit.Value = value;
				_changeInitiated = false;
			}
		}

		[Category("EvroRen")]
		[DisplayName("DefaultValue")]
		[Description("DefaultValue")]
		public double Default
		{
			get
			{
				return _edit.DefaultValue;
			}
			set
			{
				_edit.DefaultValue = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Number Type")]
		[Description("Number Type")]
		public NumberType NumberType
		{
			get
			{
				return _edit.NumberType;
			}
			set
			{
				_edit.NumberType = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Allow Negative")]
		[Description("Allow Negative Values")]
		public bool AllowNegative
		{
			get
			{
				return _edit.AllowNegative;
			}
			set
			{
				_edit.AllowNegative = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Error Time")]
		[Description("Error Display Time in ms")]
		public int ErrorTime
		{
			get
			{
				return _edit.ErrorTime;
			}
			set
			{
				_edit.ErrorTime = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Animate Error")]
		[Description("Animate Error")]
		public bool AnimateError
		{
			get
			{
				return _edit.AnimateError;
			}
			set
			{
				_edit.AnimateError = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Check Range")]
		[Description("Check Value Range")]
		public bool CheckRange
		{
			get
			{
				return _edit.CheckRange;
			}
			set
			{
				_edit.CheckRange = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Digit Count")]
		[Description("Number of allowed digits")]
		public int DigitCount
		{
			get
			{
				return _edit.DigitCount;
			}
			set
			{
				_edit.DigitCount = value;
			}
		}

		[Category("EvroRen")]
		[DisplayName("Units")]
		[Description("Units String")]
		public string Units
		{
			get
			{
				return _edit.Units;
			}
			set
			{
				_edit.Units = value;
			}
		}



	}
}
