/*
 * Drives the transient-response setup page of the form: it fills the load-current, rise/fall-time
 * and trigger-level choices from the analyzer's limits, rescales the chart's time, current and
 * voltage axes, and keeps the trigger markers in step with the trigger channel. Chart series 0 and
 * 1 are fixed, and each capture adds a pair after them, an even-indexed current series followed by
 * an odd-indexed output-voltage series. Most control handlers return early while _ignoreEvent or
 * _loadingFile is set, so code that writes to controls raises _ignoreEvent first to stop its own
 * writes from starting another rescale. Captured voltage, time and filtered data are cached in
 * three parallel lists that DrawAnnotations reads through the 1-based _selectedIndex.
 */
using System;
using System.Windows.Forms;
using EvroRen;
using ZalvoRio;
using System.Collections.Generic;

namespace SupplyAnalyzer
{
	public partial class fmTransient : Form
	{
		/// <summary>
		/// Switching between current and voltage triggering swaps the trigger-level list and units
		/// first, then auto level may replace the level in the new units.
		/// </summary>
		void cbTransientTriggerChannel_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTrigger();
				UpdateCurrentTrigger();
			}
		}

		/// <summary>
		/// Places the trigger markers: X trigger at zero, offsets cleared, and the level marker on
		/// the load-current (Y) axis for a current trigger or on the output-voltage (Y2) axis
		/// otherwise.
		/// </summary>
		public void Initialize()
		{
			rlChart3.ShowX2Trigger(false);
			rlChart3.ShowXTrigger(true);
			rlChart3.SetXTriggerValue(0);
			rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
			rlChart3.SetYOffsetValue(0);
			rlChart3.SetY2OffsetValue(0);

			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Current)
			{
				rlChart3.ShowYTrigger(true);
				rlChart3.ShowY2Trigger(false);
				rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
			}
			else
			{
				rlChart3.ShowYTrigger(false);
				rlChart3.ShowY2Trigger(true);
				rlChart3.SetY2TriggerValue(cbTransientTriggerLevel.Value);
			}
		}

		public void ResetData()
		{
			// i holds the starting count, so Count - 2 series are removed from the end and the two
			// fixed series at 0 and 1 remain; with 6 series, 4 are removed.
			for (int i = rlChart3.Series.Count, j = 2; j < i; j++)
			{
				rlChart3.Series.RemoveAt(rlChart3.Series.Count - 1);
			}
			transientDataForm.DeleteAll();
		}

		void OnTransientDelete(Object sender, DeleteEventArgs e)
		{
			UpdateTransientSelectIndex();
		}

		void OnTransientDeleteAll(Object sender, EventArgs e)
		{
			// The "-" placeholder is what UpdateSelectIndex checks to mean that no capture is
			// selected, so _selectedIndex returns to 0.
			cbTransientSelectedIndex.ClearItems();
			cbTransientSelectedIndex.AddItem('-');

			_selectedIndex = 0;

			VoutDataList.Clear();
			TimeDataList.Clear();
			FilteredDataList.Clear();
			cbTransientSelectedIndex.SelectedIndex = 0;
			DrawAnnotations(false);
		}

		/// <summary>
		/// Copies a container's tooltip text down the control tree, onto each child that has none
		/// of its own; children that already have text keep it but still pass the parent's text on
		/// to their own children.
		/// </summary>
		void PropagateToolTips(Control parent = null)
		{
			String toolTipText = toolTip1.GetToolTip(parent);
			if (toolTipText == "")
			{
				toolTipText = null;
			}

			foreach (Control ctrl in parent.Controls)
			{
				if ((toolTipText != null) && string.IsNullOrEmpty(toolTip1.GetToolTip(ctrl)))
					toolTip1.SetToolTip(ctrl, toolTipText);
				PropagateToolTips(ctrl);
			}
		}

		/// <summary>
		/// Expects at least two entries, frequency at index 0 and tolerance at index 1, the same
		/// order UpdateDesignedSwitchingFrequencyAndTolerance sends; _ignoreEvent keeps these
		/// writes from raising change handlers here.
		/// </summary>
		public void SetDesignedSwitchingFrequency(List<double> value)
		{
			_ignoreEvent = true;
			neDesignSwitchingFrequency.Value = value[0];
			cbSwitchingFrequencyTolerance.SetSelectedIndexByClosestValue(value[1]);
			_ignoreEvent = false;
		}

		public void SetHintEnable(bool value)
		{
			toolTip1.Active = value;
		}

		/// <summary>
		/// Only raises the _abort flag; nothing here waits for a running measurement to stop.
		/// </summary>
		void StopTransient()
		{
			_abort = true;
		}

		void UpdateDesignedSwitchingFrequencyAndTolerance()
		{
			RLValueEventArgs v = new RLValueEventArgs();
			v.DoubleList.Add(neDesignSwitchingFrequency.Value);
			v.DoubleList.Add(cbSwitchingFrequencyTolerance.Value);
			// Listeners receive frequency then tolerance in DoubleList, matching what
			// SetDesignedSwitchingFrequency reads back.
			OnDesignedSwitchingFrequencyChange?.Invoke(this, v);
		}

		public void UpdateTransientSetup()
		{
			// The current selections are read before the lists are cleared so the closest new
			// entry can be reselected afterwards.
			double step = cbTransientCurrent1.Value;
			double last = cbTransientCurrent2.Value;
			double rise = cbTransientRiseTime.Value;
			double fall = cbTransientFallTime.Value;

			cbTransientCurrent1.ClearItems();
			cbTransientCurrent2.ClearItems();
			cbTransientRiseTime.ClearItems();
			cbTransientFallTime.ClearItems();

			cbTransientCurrent1.MaxValue = Analyzer.AcMaxCurrent;
			cbTransientCurrent2.MaxValue = Analyzer.AcMaxCurrent;
			cbTransientCurrent1.MinValue = 0;
			cbTransientCurrent2.MinValue = 0;

			// When AcMaxCurrent already matches a list entry within the 0.01 tolerance, it is not
			// added again; otherwise it heads both lists as an extra entry, so a 5 A maximum with
			// 5 in the list appears once.
			bool useCustom = false;
			for (int i = 0; i < currentValueList.Length; i++)
			{
				if (MiviVo.DoublesAreEqual(Analyzer.AcMaxCurrent, currentValueList[i], .01))
				{
					useCustom = true;
				}
			}

			if (!useCustom)
			{
				cbTransientCurrent1.AddValue(Analyzer.AcMaxCurrent);
				cbTransientCurrent2.AddValue(Analyzer.AcMaxCurrent);
			}

			for (int i = 0; i < currentValueList.Length; i++)
			{
				// Only list values inside the analyzer's current limits are offered, and 0 is
				// always appended last as a choice.
				if ((currentValueList[i] <= Analyzer.AcMaxCurrent)
					&& (currentValueList[i] >= Analyzer.AcMinCurrent))
				{
					cbTransientCurrent1.AddValue(currentValueList[i]);
					cbTransientCurrent2.AddValue(currentValueList[i]);
				}
			}
			cbTransientCurrent1.AddValue(0);
			cbTransientCurrent2.AddValue(0);

			cbTransientCurrent1.SetSelectedIndexByClosestValue(step);
			cbTransientCurrent2.SetSelectedIndexByClosestValue(last);
			UpdateTrigger();
			// UpdateTrigger rebuilds the trigger-level list, and the level is then reset to the
			// entry closest to 1.0 rather than kept.
			cbTransientTriggerLevel.SetSelectedIndexByClosestValue(1.0);
			_transientSetupChanged = true;

			// Rise and fall times share riseTimeList but are filtered by separate minimums, so the
			// two lists can differ in length.
			for (int i = 0; i < riseTimeList.Length; i++)
			{
				if (riseTimeList[i] >= Analyzer.AcMinCurrentRiseTime)
				{
					cbTransientRiseTime.AddValue(riseTimeList[i]);
				}
				if (riseTimeList[i] >= Analyzer.AcMinCurrentFallTime)
				{
					cbTransientFallTime.AddValue(riseTimeList[i]);
				}
			}
			cbTransientRiseTime.SetSelectedIndexByClosestValue(rise);
			cbTransientFallTime.SetSelectedIndexByClosestValue(fall);
		}

		public void UpdateTransientSelectIndex()
		{
			cbTransientSelectedIndex.ClearItems();
			// Capture count is the number of series pairs after the two fixed series; 6 series
			// give 2 captures, whose voltage series are 3 and 5.
			int seriesCount = (rlChart3.Series.Count - 2) / 2;

			if (seriesCount == 0)
			{
				cbTransientSelectedIndex.AddItem('-');
				_selectedIndex = 0;
			}
			else
			{
				for (int i = 0; i < seriesCount; i++)
				{
					cbTransientSelectedIndex.AddItem((i + 1).ToString());
				}
				// _selectedIndex is 1-based, with 0 meaning no capture; combo index 0 therefore
				// maps to capture 1.
				_selectedIndex = 1;
			}
			cbTransientSelectedIndex.SelectedIndex = 0;


			// The three lists are rebuilt in step, so entry i in each belongs to capture i + 1.
			VoutDataList.Clear();
			TimeDataList.Clear();
			FilteredDataList.Clear();
			for (int i = 0; i < seriesCount; i++)
			{
				List<double> v = rlChart3.GetYSeriesData(i * 2 + 3);
				VoutDataList.Add(v);
				int windowSize = GetSeriesWindowSize(i * 2 + 3);
				// Each capture is smoothed with its own window size, passing half the window as
				// the third argument to MiviVo.MovingAverage.
				List<double> f = MiviVo.MovingAverage(windowSize, v, (uint)(windowSize / 2));
				FilteredDataList.Add(f);

				List<double> x = rlChart3.GetXSeriesData(i * 2 + 3);
				TimeDataList.Add(x);
			}

			DrawAnnotations(false);
		}

		/// <summary>
		/// Auto level only adjusts the trigger level; a manual level is left alone.
		/// </summary>
		void UpdateCurrentTrigger()
		{
			// if Autolevel & Current trigger, set middle value as default.
			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Current && cbAutoLevel.Checked && tcTransientSetup.SelectedIndex == 0)
			{
				// if autolevel is checked and value is not between min and max, change to middle value.
				double currentTriggerValue = cbTransientTriggerLevel.Value;

				double currentTriggerMin = cbTransientCurrent1.Value;
				double currentTriggerMax = cbTransientCurrent2.Value;
				// Keeps the current trigger inside the step range with a 1% margin: with steps 0.1
				// A and 1.0 A, a level of 0.05 A is below 0.101 and becomes 0.55 A.
				if (currentTriggerValue < (1.01 * currentTriggerMin) || (currentTriggerValue > .99 * currentTriggerMax))
				{
					double middle = (currentTriggerMin + currentTriggerMax) / 2.0;
					cbTransientTriggerLevel.Value = middle;
				}
			}

			// For a voltage trigger, auto level sets a fixed level whose sign follows the edge:
			// +0.02 V for rising, -0.02 V otherwise.
			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Vout && cbAutoLevel.Checked)
			{
				double triggerValue = cbTransientTriggerLevel.Value;
				if (cbTransientTriggerEdge.SelectedIndex == (int)FenreTo.AcTriggerSlope.Rising)
				{
					cbTransientTriggerLevel.Value = 0.02;
				}
				else
				{
					cbTransientTriggerLevel.Value = -.02;
				}
			}
		}

		void MaxCurrentChanged()
		{
			double maxCurrent = cbTransientCurrent2.Value;
			double minCurrent = cbTransientCurrent1.Value;
			// The step-current choices are limited by a minimum the analyzer derives from the
			// selected maximum; only list values above that minimum and up to AcMaxCurrent are
			// offered, then the minimum itself and 0.
			double currentMin1 = Analyzer.AcGetMinimumProbeCurrent(maxCurrent);
			cbTransientCurrent1.ClearItems();

			for (int i = 0; i < currentValueList.Length; i++)
			{
				if ((currentValueList[i] <= Analyzer.AcMaxCurrent) && (currentValueList[i] > currentMin1))
				{
					cbTransientCurrent1.AddValue(currentValueList[i]);
				}
			}
			cbTransientCurrent1.AddValue(currentMin1);
			cbTransientCurrent1.AddValue(0);

			UpdateCurrentTrigger();
		}

		void MinCurrentChanged()
		{
			// A zero step current disables the pulse shape and timing controls; any other value
			// enables them again.
			if (cbTransientCurrent1.Value == 0)
			{
				cbTransientRiseTime.Enabled = false;
				cbTransientFallTime.Enabled = false;
				cbTransientPulseCount.Enabled = false;
				cbTransientDutyCycle.Enabled = false;
			}
			else
			{
				cbTransientRiseTime.Enabled = true;
				cbTransientFallTime.Enabled = true;
				cbTransientPulseCount.Enabled = true;
				cbTransientPulseWidth.Enabled = true;
				cbTransientDutyCycle.Enabled = true;
			}
			UpdateCurrentTrigger();
		}

		/// <summary>
		/// Reapplies the marker layout on each tick and disables the timer once the chart reports a
		/// non-zero X position for the XTrigger annotation.
		/// </summary>
		void onTimerEvent(Object myObject, EventArgs myEventArgs)
		{
			Initialize();
			if (rlChart3.Annotations["XTrigger"].X != 0) aTimer.Enabled = false;
		}

		public void Redraw()
		{
			rlChart3.Redraw(false, false);
			// Called with null arguments to reuse its marker placement after the chart redraw.
			cbTransientTriggerLevel_SelectedIndexChange(null, null);
		}

		/// <summary>
		/// Unlike Initialize, both level markers are shown here, and the chart is updated
		/// immediately.
		/// </summary>
		public void ResetMarkers()
		{
			rlChart3.ShowXTrigger(true);
			rlChart3.SetXTriggerValue(0);
			rlChart3.ShowX2Trigger(false);
			rlChart3.SetX2TriggerValue(0);
			rlChart3.ShowYTrigger(true);
			rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
			rlChart3.SetYOffsetValue(0);
			rlChart3.SetY2OffsetValue(0);
			rlChart3.ShowY2Trigger(true);

			rlChart3.Update();
		}

		/// <summary>
		/// Shows a tooltip on demand at the centre of the given control; _toolTipControl and
		/// _toolTipIsShown make it appear once per control, hiding the previous one when the
		/// pointer reaches a different control and hiding it when ctrl is null.
		/// </summary>
		void ShowDisabledToolTip(Control ctrl, MouseEventArgs e)
		{
			if (toolTip1.Active)
			{
				if (ctrl != null)
				{
					bool isWithin = ctrl.ClientRectangle.Contains(this.PointToClient(e.Location));
					if (ctrl != _toolTipControl) // Mouse moved to a new control
					{
						if (_toolTipControl != null) // hide the tooltip, if one was being shown
							toolTip1.Hide(_toolTipControl);
						_toolTipIsShown = false;
					}

					if (!_toolTipIsShown) // Show the tooltip if it hasn't been shown yet
					{
						string tooltip = toolTip1.GetToolTip(ctrl);
						toolTip1.Show(tooltip, ctrl, ctrl.Width / 2, ctrl.Height / 2);
						_toolTipIsShown = true;
						_toolTipControl = ctrl;// and indicate it.
					}
				}
				else // were not hovering over any valid control, so dismiss the tooltip
				{
					if (_toolTipControl != null)
						toolTip1.Hide(_toolTipControl);
					_toolTipIsShown = false;
				}
			}
		}

		public void StartMeasurement()
		{
			ExecuteTransient();
		}

		void btTransientRun_Click(object sender, EventArgs e)
		{
			// Auto level is applied before the start event so the run uses a level that fits the
			// chosen currents.
			UpdateCurrentTrigger();
			transientDataForm.SetSweepInProgress();
			OnStart?.Invoke(this, null);
		}

		void cbTransientCurrent1_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				MinCurrentChanged();
			}
		}

		void cbTransientCurrent1_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				MinCurrentChanged();
			}
		}

		void cbTransientCurrent2_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				MaxCurrentChanged();
			}
		}

		void cbTransientCurrent2_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				MaxCurrentChanged();
			}
		}
		void cbSettlingLimit_SelectedIndexChange(object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				DrawAnnotations(false);
			}

		}
		void cbSettlingLimit_ValueChange(object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				DrawAnnotations(false);
			}

		}
		void cbAnalysisVisible_CheckedChanged(object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				DrawAnnotations(false);
			}
		}

		void cbPeakVisible_CheckedChanged(object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				DrawAnnotations(false);
			}
		}

		/// <summary>
		/// Min/max markers follow showMinMax, and each settling line and its label follow their own
		/// flag; with analysis hidden every marker is hidden whatever the arguments.
		/// </summary>
		void UpdateAnnotationVisibility(bool showPositiveSettling = true, bool showNegativeSettling = true, bool showMinMax = true)
		{

			if (cbAnalysisVisible.Checked == true)
			{
				VoutMaxAnnotation.Visible = showMinMax;
				VoutMaxTextAnnotation.Visible = showMinMax;

				VoutMinAnnotation.Visible = showMinMax;
				VoutMinTextAnnotation.Visible = showMinMax;

				if (showPositiveSettling)
				{
					PositiveSettlingLineAnnotation.Visible = true;
					PositiveSettlingTextAnnotation.Visible = true;
				}
				else
				{
					PositiveSettlingLineAnnotation.Visible = false;
					PositiveSettlingTextAnnotation.Visible = false;
				}

				if (showNegativeSettling)
				{
					NegativeSettlingLineAnnotation.Visible = true;
					NegativeSettlingTextAnnotation.Visible = true;
				}
				else
				{
					NegativeSettlingLineAnnotation.Visible = false;
					NegativeSettlingTextAnnotation.Visible = false;
				}

			}
			else
			{
				VoutMaxAnnotation.Visible = false;
				VoutMaxTextAnnotation.Visible = false;

				VoutMinAnnotation.Visible = false;
				VoutMinTextAnnotation.Visible = false;

				PositiveSettlingLineAnnotation.Visible = false;
				PositiveSettlingTextAnnotation.Visible = false;

				NegativeSettlingLineAnnotation.Visible = false;
				NegativeSettlingTextAnnotation.Visible = false;
			}
		}

		void UpdateDeleteRows()
		{
			if (dg != null)
			{
				bool firstRowSelected = false;
				// Scans all selected rows because row 0 can be among several selected rows.
				foreach (DataGridViewRow row in dg.DataGrid.SelectedRows)
				{
					if (row.Index == 0)
					{
						firstRowSelected = true;
					}
				}

				if (firstRowSelected)
				{
					// While the first grid row is selected the fourth context-menu item is
					// disabled.
					cmPwlData.Items[3].Enabled = false;
				}
				else
				{
					cmPwlData.Items[3].Enabled = true;
				}
				Application.DoEvents();
			}
		}

		void UpdateSelectIndex()
		{
			// The "-" placeholder added when no capture exists maps to 0; otherwise the combo
			// index is shifted by one into the 1-based capture number.
			if (cbTransientSelectedIndex.Items[0].ToString() == "-")
			{
				_selectedIndex = 0;
			}
			else
			{
				_selectedIndex = cbTransientSelectedIndex.SelectedIndex + 1;
			}
			DrawAnnotations(false);
		}

		void UpdateTransientLoadCurrentAxis(double newMaxCurrent = 0.01, bool resetVisibility = true)
		{
			// Autoscale picks the first of these steps that is at least the target range, so the
			// list must stay in ascending order.
			double[] rangeSteps = { 1e-5, 2e-5, 5e-5, 1e-4, 2e-4, 5e-4, 1e-3, 2e-3, 5e-3, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0, 2.0, 5.0, 10.0, 20.0, 50.0, 100.0 };
			bool logScale = false;
			bool axisEnabled = cbTransientLoadCurrentEnable.Checked;

			if (resetVisibility)
			{
				rlChart3.SetPrimaryDataVisibility(axisEnabled, 0);
			}
			Application.DoEvents();

			if (axisEnabled)
			{
				int divisions = 10;
				double offset = cbTransientLoadCurrentOffset.Value;
				double range = cbTransientLoadCurrentRange.Value;
				// Ten divisions are centred on zero and then shifted by offset divisions: range
				// 0.5 with offset -4 gives -0.5 to 4.5.
				double axisMin = -range * divisions / 2.0 - range * offset;
				double axisMax = range * divisions / 2.0 - range * offset;

				if (!cbTransientLoadCurrentAutoscale.Checked)
				{
					cbTransientLoadCurrentOffset.Enabled = true;
					cbTransientLoadCurrentRange.Enabled = true;
					rlChart3.ScaleYAxis(0, false, logScale, axisMin, axisMax, divisions);
				}
				else
				{
					cbTransientLoadCurrentOffset.Enabled = false;
					cbTransientLoadCurrentRange.Enabled = false;
					_ignoreEvent = true;
					offset = -4.0;
					cbTransientLoadCurrentOffset.Value = offset;

					// With no captures only the caller's value sets the peak; otherwise the
					// highest point of the current series (even indices from 2) is used, unless
					// the caller's value is higher.
					double peak = newMaxCurrent;
					if (rlChart3.Series.Count > 2)
					{
						peak = double.MinValue;
						bool found = false;
						for (int s = 2; s < rlChart3.Series.Count; s += 2)
						{
							for (int p = 0; p < rlChart3.Series[s].Points.Count; p++)
							{
								double y = rlChart3.Series[s].Points[p].YValues[0];
								if (y > peak)
								{
									found = true;
									peak = y;
								}
							}
						}
						if (!found || newMaxCurrent > peak)
						{
							peak = newMaxCurrent;
						}
					}

					// Dividing by 3.2 and using offset -4 leaves the peak about two thirds up the
					// axis: a 1.5 A peak gives target 0.469, range 0.5 and axis -0.5 to 4.5 A. If
					// no step reaches the target, the range keeps the combo's previous value.
					double target = peak / 3.2;
					_ignoreEvent = true;
					for (int i = 0; i < rangeSteps.Length; i++)
					{
						if (rangeSteps[i] >= target)
						{
							range = rangeSteps[i];
							break;
						}
					}
					cbTransientLoadCurrentRange.Value = range;
					axisMin = -range * divisions / 2.0 - range * offset;
					axisMax = range * divisions / 2.0 - range * offset;
					_ignoreEvent = false;
					rlChart3.ScaleYAxis(0, false, logScale, axisMin, axisMax, divisions);
				}
			}
			UpdateYTriggerMarkers();
		}

		void UpdateTransientOutputVoltageAxis(double newMaxVoltage = 0.001, bool resetVisibility = true)
		{
			// Ascending steps for the output-voltage autoscale search, read the same way as the
			// current steps.
			double[] rangeSteps = { 1e-4, 5e-4, 1e-3, 5e-3, 0.01, 0.02, 0.03, 0.04, 0.05, 0.06, 0.07, 0.08, 0.09, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1.0, 2.0, 5.0 };
			bool logScale = false;
			bool axisEnabled = cbTransientOutputVoltageEnable.Checked;

			if (resetVisibility)
			{
				rlChart3.SetSecondaryDataVisibility(axisEnabled, 0);
			}
			Application.DoEvents();

			if (axisEnabled)
			{
				int divisions = 10;
				double offset = cbTransientOutputVoltageOffset.Value;
				double range = cbTransientOutputVoltageRange.Value;
				// Same ten-division layout as the current axis, shifted by the offset in
				// divisions.
				double axisMin = -range * divisions / 2.0 - range * offset;
				double axisMax = range * divisions / 2.0 - range * offset;

				if (!cbTransientOutputVoltageAutoscale.Checked)
				{
					cbTransientOutputVoltageOffset.Enabled = true;
					cbTransientOutputVoltageRange.Enabled = true;
					rlChart3.ScaleY2Axis(0, false, logScale, axisMin, axisMax, divisions);
				}
				else
				{
					cbTransientOutputVoltageOffset.Enabled = false;
					cbTransientOutputVoltageRange.Enabled = false;
					_ignoreEvent = true;
					// Offset 2 shifts the axis down two divisions, from -7 to +3 ranges around
					// zero.
					offset = 2.0;
					cbTransientOutputVoltageOffset.Value = offset;

					double peak = newMaxVoltage;
					if (rlChart3.Series.Count > 2)
					{
						peak = double.MinValue;
						bool found = false;
						for (int s = 2; s < rlChart3.Series.Count; s += 2)
						{
							// Voltage series sit at the odd index after each current series;
							// magnitudes are used so undershoot counts as much as overshoot.
							for (int p = 0; p < rlChart3.Series[s + 1].Points.Count; p++)
							{
								double y = Math.Abs(rlChart3.Series[s + 1].Points[p].YValues[0]);
								if (y > peak)
								{
									found = true;
									peak = y;
								}
							}
						}
						if (!found || newMaxVoltage > peak)
						{
							peak = newMaxVoltage;
						}
					}

					// With offset 2 the axis tops out at three ranges, so peak / 2.1 keeps the
					// peak inside: a 0.1 V peak gives target 0.0476, range 0.05 and axis -0.35 to
					// 0.15 V.
					double target = peak / 2.1;
					for (int i = 0; i < rangeSteps.Length; i++)
					{
						if (rangeSteps[i] >= target)
						{
							range = rangeSteps[i];
							break;
						}
					}
					_ignoreEvent = true;
					cbTransientOutputVoltageRange.Value = range;
					axisMin = -range * divisions / 2.0 - range * offset;
					axisMax = range * divisions / 2.0 - range * offset;
					_ignoreEvent = false;
					rlChart3.ScaleY2Axis(0, false, logScale, axisMin, axisMax, divisions);
				}
			}
			UpdateYTriggerMarkers();
			DrawAnnotations(false);
		}

		void UpdateTransientTimeBaseAxis()
		{
			int divisions = 10;
			bool logScale = false;
			double offset = cbTransientTimeBaseOffset.Value;
			double range = cbTransientTimeBaseRange.Value;
			Application.DoEvents();

			_ignoreEvent = true;
			if (cbTransientTimeBaseAutoscale.Checked)
			{
				offset = -4.0;
				// Autoscale sets one division per twentieth of the acquisition time with offset
				// -4, so the axis starts one division before zero and spans half the acquisition:
				// 1 ms gives -50 µs to 450 µs.
				range = CalculateAquisitionTime() / 20.0;
				_ignoreEvent = true;
				cbTransientTimeBaseRange.Value = range;
				cbTransientTimeBaseOffset.Value = offset;
				_ignoreEvent = false;
				cbTransientTimeBaseOffset.Enabled = false;
				cbTransientTimeBaseRange.Enabled = false;
			}
			else
			{
				cbTransientTimeBaseOffset.Enabled = true;
				cbTransientTimeBaseRange.Enabled = true;
			}

			double axisMin = -range * divisions / 2.0 - offset * range;
			double axisMax = range * divisions / 2.0 - offset * range;
			rlChart3.ScaleXAxis(0, false, logScale, axisMin, axisMax, divisions);
			_ignoreEvent = false;
			DrawAnnotations(false);
		}

		void UpdateTriggerLevelEnable()
		{
			if (cbAutoLevel.Checked)
			{
				cbTransientTriggerLevel.Enabled = false;
			}
			else
			{
				cbTransientTriggerLevel.Enabled = true;
			}
		}

		/// <summary>
		/// Moves the trigger level value onto the marker of the axis that matches the trigger
		/// channel and hides the other marker.
		/// </summary>
		void UpdateYTriggerMarkers()
		{
			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Current)
			{
				rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
				rlChart3.ShowYTrigger(true);
				rlChart3.ShowY2Trigger(false);
			}
			else
			{
				rlChart3.SetY2TriggerValue(cbTransientTriggerLevel.Value);
				rlChart3.ShowYTrigger(false);
				rlChart3.ShowY2Trigger(true);
			}
		}

		/// <summary>
		/// The level combo holds one list at a time, so the outgoing channel's index and edge are
		/// saved before the list is rebuilt and the incoming channel's saved values are restored;
		/// switching to current saves the voltage selection, and switching to voltage saves the
		/// current selection.
		/// </summary>
		void UpdateTrigger()
		{
			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Current)
			{
				_transientTriggerVoltageIndex = cbTransientTriggerLevel.SelectedIndex;
				_transientTriggerVoltageEdge = cbTransientTriggerEdge.SelectedIndex;

				cbTransientTriggerLevel.Units = "A";
				// The current trigger range is symmetric around zero, taken from the first list
				// entry, and only entries within the analyzer's current limits are offered.
				cbTransientTriggerLevel.MinValue = -1.0 * currentTriggerList[0];
				cbTransientTriggerLevel.MaxValue = currentTriggerList[0];
				cbTransientTriggerLevel.ClearItems();
				for (int i = 0; i < currentTriggerList.Length; i++)
				{
					if ((currentTriggerList[i] <= Analyzer.AcMaxCurrent)
						&& (currentTriggerList[i] >= Analyzer.AcMinCurrent))
					{
						cbTransientTriggerLevel.AddValue(currentTriggerList[i]);
					}
				}
				cbTransientTriggerLevel.SelectedIndex = _transientTriggerCurrentIndex;
				cbTransientTriggerEdge.SelectedIndex = _transientTriggerCurrentEdge;

				rlChart3.ShowYTrigger(true);
				rlChart3.ShowY2Trigger(false);
				rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
			}
			else
			{
				_transientTriggerCurrentIndex = cbTransientTriggerLevel.SelectedIndex;
				_transientTriggerCurrentEdge = cbTransientTriggerEdge.SelectedIndex;

				cbTransientTriggerLevel.Units = "V";
				// The voltage range runs from the last list entry to the first.
				cbTransientTriggerLevel.MinValue = voltageTriggerList[voltageTriggerList.Length - 1];
				cbTransientTriggerLevel.MaxValue = voltageTriggerList[0];
				cbTransientTriggerLevel.ClearItems();
				cbTransientTriggerLevel.AddValues(voltageTriggerList, true);
				cbTransientTriggerLevel.SelectedIndex = _transientTriggerVoltageIndex;
				cbTransientTriggerEdge.SelectedIndex = _transientTriggerVoltageEdge;

				rlChart3.ShowYTrigger(false);
				rlChart3.ShowY2Trigger(true);
				rlChart3.SetY2TriggerValue(cbTransientTriggerLevel.Value);
			}
		}

		void rlChart3_XTriggerChanged(object sender, GraphEventArgs e)
		{
			_ignoreEvent = true;
			// Dragging the X trigger writes the chart's division position, rounded to 0.1, into
			// the offset control without rescaling the axis again.
			cbTransientTimeBaseOffset.SetValue(Math.Round(e.XDiv, 1));

			DrawAnnotations(false);
			_ignoreEvent = false;
		}

		void cbTransientTimeBaseOffset_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientTimeBaseAxis();
			}
		}

		void cbTransientTimeBaseOffset_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientTimeBaseAxis();
			}
		}

		void cbTransientTimeBaseRange_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientTimeBaseAxis();
			}
		}

		void cbTransientTimeBaseRange_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientTimeBaseAxis();
			}
		}

		void cbTransientTimeBaseAutoscale_CheckedChanged(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientTimeBaseAxis();
			}
		}

		void rlChart3_XAxisScroll(Object sender, MouseEventArgs e)
		{
			// Scrolling down moves to the next range entry and scrolling up to the previous one,
			// stopping at either end; the combo's change handler then rescales.
			if (e.Delta < 0)
			{
				if (cbTransientTimeBaseRange.SelectedIndex < cbTransientTimeBaseRange.Items.Count - 1)
				{
					cbTransientTimeBaseRange.SelectedIndex = cbTransientTimeBaseRange.SelectedIndex + 1;
				}
			}
			else
			{
				if (cbTransientTimeBaseRange.SelectedIndex > 0)
				{
					cbTransientTimeBaseRange.SelectedIndex = cbTransientTimeBaseRange.SelectedIndex - 1;
				}
			}
		}

		void rlChart3_YOffsetChanged(object sender, GraphEventArgs e)
		{
			_ignoreEvent = true;
			// Copies the dragged offset, rounded to 0.1 division, into the offset control and then
			// places the trigger marker again.
			cbTransientLoadCurrentOffset.SetValue(Math.Round(e.YDiv, 1));
			UpdateYTriggerMarkers();
			_ignoreEvent = false;
		}

		void cbTransientLoadCurrentOffset_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientLoadCurrentAxis(0.01);
				// After a rescale the chart's Y offset is returned to zero so the trigger marker
				// is not displaced.
				rlChart3.SetYOffsetValue(0); //If you change Y-offset then the trigger marker is off
			}
		}

		void cbTransientLoadCurrentOffset_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientLoadCurrentAxis(0.01);
				rlChart3.SetYOffsetValue(0); //If you change Y-offset then the trigger marker is off
			}
		}
		void cbTransientLoadCurrentEnable_CheckedChanged(object sender, EventArgs e)
		{
			// This handler is not guarded by _ignoreEvent or _loadingFile, so toggling the axis
			// always rescales and changes its visibility.
			UpdateTransientLoadCurrentAxis(0.01);
		}

		void cbTransientLoadCurrentAutoscale_CheckedChanged(Object sender, EventArgs e)
		{
			// Autoscale disables manual trigger-level entry; turning it off restores the state
			// that auto level calls for.
			if (!_ignoreEvent && !_loadingFile)
			{
				if (cbTransientLoadCurrentAutoscale.Checked)
				{
					cbTransientTriggerLevel.Enabled = false;
				}
				else
				{
					UpdateTriggerLevelEnable();
				}
				UpdateTransientLoadCurrentAxis(0.01);
			}
		}

		void cbTransientLoadCurrentRange_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientLoadCurrentAxis(0.01);
			}
		}

		void cbTransientLoadCurrentRange_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientLoadCurrentAxis(0.01);
			}
		}

		void rlChart3_YAxisScroll(Object sender, MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				if (cbTransientLoadCurrentRange.SelectedIndex < cbTransientLoadCurrentRange.Items.Count - 1)
				{
					cbTransientLoadCurrentRange.SelectedIndex = cbTransientLoadCurrentRange.SelectedIndex + 1;
				}
			}
			else
			{
				if (cbTransientLoadCurrentRange.SelectedIndex > 0)
				{
					cbTransientLoadCurrentRange.SelectedIndex = cbTransientLoadCurrentRange.SelectedIndex - 1;
				}
			}
		}


		void cbTransientOutputVoltageRange_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientOutputVoltageAxis(0.001);
			}
		}

		void cbTransientOutputVoltageRange_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientOutputVoltageAxis(0.001);
			}
		}

		void cbTransientOutputVoltageOffset_SelectedIndexChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientOutputVoltageAxis(0.001);
			}
		}

		void cbTransientOutputVoltageOffset_ValueChange(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientOutputVoltageAxis(0.001);
			}
		}

		void cbTransientOutputVoltageAutoscale_CheckedChanged(Object sender, EventArgs e)
		{
			if (!_ignoreEvent && !_loadingFile)
			{
				UpdateTransientOutputVoltageAxis(0.001);
			}
		}

		void rlChart3_Y2AxisScroll(Object sender, MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				if (cbTransientOutputVoltageRange.SelectedIndex < cbTransientOutputVoltageRange.Items.Count - 1)
				{
					cbTransientOutputVoltageRange.SelectedIndex = cbTransientOutputVoltageRange.SelectedIndex + 1;
				}
			}
			else
			{
				if (cbTransientOutputVoltageRange.SelectedIndex > 0)
				{
					cbTransientOutputVoltageRange.SelectedIndex = cbTransientOutputVoltageRange.SelectedIndex - 1;
				}
			}
		}

		void rlChart3_Y2OffsetChanged(object sender, GraphEventArgs e)
		{
			_ignoreEvent = true;
			// The trigger marker is placed again after the offset changes so it stays at the
			// trigger level on its axis.
			cbTransientOutputVoltageOffset.SetValue(Math.Round(e.Y2Div, 1));
			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Current)
			{
				rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
			}
			else
			{
				rlChart3.SetY2TriggerValue(cbTransientTriggerLevel.Value);
			}
			_ignoreEvent = false;
		}

		void rlChart3_YTriggerChanged(object sender, GraphEventArgs e)
		{
			_ignoreEvent = true;
			// Dragging a level marker writes its value back into the level control while
			// suppressing that control's change handlers.
			cbTransientTriggerLevel.Value = e.YValue;
			_ignoreEvent = false;
		}

		void rlChart3_Y2TriggerChanged(object sender, GraphEventArgs e)
		{
			_ignoreEvent = true;
			cbTransientTriggerLevel.Value = e.Y2Value;
			_ignoreEvent = false;
		}

		/// <summary>
		/// Not guarded by _ignoreEvent, so it runs during file loads too and only moves the marker
		/// on the axis of the active trigger channel.
		/// </summary>
		void cbTransientTriggerLevel_SelectedIndexChange(object sender, EventArgs e)
		{
			if (cbTransientTriggerChannel.SelectedIndex == (int)FenreTo.AcTriggerSource.Current)
			{
				rlChart3.SetYTriggerValue(cbTransientTriggerLevel.Value);
			}
			else
			{
				rlChart3.SetY2TriggerValue(cbTransientTriggerLevel.Value);
			}
		}
	}

}
