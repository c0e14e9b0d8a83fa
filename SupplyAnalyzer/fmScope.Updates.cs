/*
 * Keeps the scope form's controls, chart axes and analyzer settings in step with each other. Axis
 * methods either take offset and range from the controls or, when autoscale is on, work out a
 * range from the FFT data and write it back into the controls while _ignoreEvent is raised.
 * UpdateMeasurementSetup switches the form between the voltage modes (Bode or LCR) and the current
 * mode: it relabels channels, refills the amplitude and range lists, and rebuilds the chart
 * series. It then calls UpdateComponentEnables, which gates controls on connection, sampling state
 * and mode. UpdateScopeData binds the analyzer's sampled and FFT data to chart series 2 to 5.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Numerics;

using FenreTo;

using EvroRen;
using BrineLix;
using ZalvoRio;

namespace SupplyAnalyzer
{
    public partial class fmScope : Form
    {
		/// <summary>
		/// Scales the secondary Y axis of chart area 0 for the IN FFT trace. With autoscale on, the
		/// offset is fixed at -1 and the division size comes from the largest absolute dB value of
		/// the input FFT.
		/// </summary>
		private void UpdateBodeScopeFFTA()
        {
			const int divisionCount = 10;

			const bool useHalfDivisionCount = false;
			bool secondaryAxisVisibility = this.cbBodeScopeFFTAEnable.Checked;
			double secondaryAxisOffset = this.cbBodeScopeFFTAOffset.Value;
			double secondaryAxisDivisionSize = this.cbBodeScopeFFTARange.Value;

			// Processes pending window messages before the chart is touched.
			Application.DoEvents();

			this.rlChart2.SetSecondaryDataVisibility(secondaryAxisVisibility, 0);

			if (this.cbBodeScopeFFTAAutoscale.Checked == true)
			{
				this.cbBodeScopeFFTAOffset.Enabled = false;
				this.cbBodeScopeFFTARange.Enabled = false;

				// An offset of -1 division shifts the window up by one division, so the scale
				// spans -4 to +6 divisions around zero.
				secondaryAxisOffset = -1.0;

				// Raised while this method writes its own controls and lowered again after the
				// autoscale block.
				this._ignoreEvent = true;
				// The offset control is written only if it differs from -1 by more than 0.01.
				if (MiviVo.DoublesAreEqual(this.cbBodeScopeFFTAOffset.Value, secondaryAxisOffset, 0.01) == false)
				{
					this.cbBodeScopeFFTAOffset.Value = secondaryAxisOffset;
				}

				double maxValue = double.MinValue;
				// With fewer than 4 FFT points the data is not used and a fixed 100 dB peak is
				// assumed.
				if (this.Analyzer.AcFFTInputData.Count < 4)
				{
					maxValue = 100d;
				}
				else
				{
					for (int i = 0; i < this.Analyzer.AcFFTInputData.Count; i++)
					{
						double temp = Math.Abs(MiviVo.DoubleToDb(this.Analyzer.AcFFTInputData[i]));
						if (temp > maxValue)
						{
							maxValue = temp;
						}
					}
				}

				// Spreads the peak over four divisions. For example, an 80 dB peak gives 20 per
				// division before DecadeRound.
				secondaryAxisDivisionSize = maxValue / 4.0;
				secondaryAxisDivisionSize = MiviVo.DecadeRound(secondaryAxisDivisionSize, 0);
				this.cbBodeScopeFFTARange.Value = secondaryAxisDivisionSize;

				this._ignoreEvent = false;
			}
			else
			{
				this.cbBodeScopeFFTAOffset.Enabled = true;
				this.cbBodeScopeFFTARange.Enabled = true;
			}

			// The window is ten divisions centred on zero and shifted by offset times division
			// size. For example, size 20 and offset -1 give ymin = -100 + 20 = -80 and ymax = 100
			// + 20 = 120.
			double ymin = -secondaryAxisDivisionSize * divisionCount / 2.0 - secondaryAxisOffset * secondaryAxisDivisionSize;
			double ymax = secondaryAxisDivisionSize * divisionCount / 2.0 - secondaryAxisOffset * secondaryAxisDivisionSize;

			this.rlChart2.ScaleY2Axis(0, false, useHalfDivisionCount, ymin, ymax, divisionCount);
        }

		/// <summary>
		/// Same as UpdateBodeScopeFFTA, but for chart area 1 and the output FFT data.
		/// </summary>
		private void UpdateBodeScopeFFTB()
        {
			const int divisionCount = 10;

			const bool useHalfDivisionCount = false;
			bool secondaryAxisVisibility = this.cbBodeScopeFFTBEnable.Checked;
			double secondaryAxisOffset = this.cbBodeScopeFFTBOffset.Value;
			double secondaryAxisDivisionSize = this.cbBodeScopeFFTBRange.Value;

			Application.DoEvents();

			this.rlChart2.SetSecondaryDataVisibility(secondaryAxisVisibility, 1);

			if (this.cbBodeScopeFFTBAutoscale.Checked == true)
			{
				this.cbBodeScopeFFTBOffset.Enabled = false;
				this.cbBodeScopeFFTBRange.Enabled = false;

				double maxValue = double.MinValue;

				secondaryAxisOffset = -1.0;

				this._ignoreEvent = true;
				if (MiviVo.DoublesAreEqual(this.cbBodeScopeFFTBOffset.Value, secondaryAxisOffset, 0.01) == false)
				{
					this.cbBodeScopeFFTBOffset.Value = secondaryAxisOffset;
				}

				if (this.Analyzer.AcFFTOutputData.Count < 4)
				{
					maxValue = 100d;
				}
				else
				{
					for (int i = 0; i < this.Analyzer.AcFFTOutputData.Count; i++)
					{
						double temp = Math.Abs(MiviVo.DoubleToDb(this.Analyzer.AcFFTOutputData[i]));
						if (temp > maxValue)
						{
							maxValue = temp;
						}
					}
				}

				if (this.cbBodeScopeFFTAAutoscale.Checked == true)
				{
					secondaryAxisDivisionSize = this.cbBodeScopeFFTARange.Value;
				}

				secondaryAxisDivisionSize = maxValue / 4.0;
				secondaryAxisDivisionSize = MiviVo.DecadeRound(secondaryAxisDivisionSize, 0);
				this.cbBodeScopeFFTBRange.Value = secondaryAxisDivisionSize;

				this._ignoreEvent = false;
			}
			else
			{
				this.cbBodeScopeFFTBOffset.Enabled = true;
				this.cbBodeScopeFFTBRange.Enabled = true;
			}

			double ymin = -secondaryAxisDivisionSize * divisionCount / 2.0 - secondaryAxisOffset * secondaryAxisDivisionSize;
			double ymax = secondaryAxisDivisionSize * divisionCount / 2.0 - secondaryAxisOffset * secondaryAxisDivisionSize;

			this.rlChart2.ScaleY2Axis(1, false, useHalfDivisionCount, ymin, ymax, divisionCount);
		}

		/// <summary>
		/// Sets the time (secondary X) axis for both chart areas from the time base controls.
		/// </summary>
		private void UpdateBodeScopeTimeBase()
        {
			const int divisionCount = 10;
			const bool useHalfDivisionCount = false;

			double timeBaseOffset = this.cbBodeScopeTimeBaseOffset.Value;
			double timeBaseRange = this.cbBodeScopeTimeBaseRange.Value;

			// For example, a range of 0.001 and an offset of 0 give a window from -0.005 to 0.005.
			double xmin = -timeBaseRange * divisionCount / 2.0 - timeBaseOffset * timeBaseRange;
			double xmax = timeBaseRange * divisionCount / 2.0 - timeBaseOffset * timeBaseRange;

			bool timeBaseAutoscale = this.cbBodeScopeTimeBaseAutoscale.Checked;
			if (timeBaseAutoscale == true)
            {
				this.cbBodeScopeTimeBaseOffset.Enabled = false;
				this.cbBodeScopeTimeBaseRange.Enabled = false;
			}
			else
            {
				this.cbBodeScopeTimeBaseOffset.Enabled = true;
				this.cbBodeScopeTimeBaseRange.Enabled = true;

				// The offset cancels out, so the measurement time is always range times ten
				// divisions. A range of 0.001 asks the analyzer for a 0.01 s capture. This happens
				// only in manual mode.
				double measurementTime = xmax - xmin;
				this.Analyzer.AcSetScopeSampleFrequency(measurementTime);
            }

			// Autoscale is turned off when series 2 holds fewer than 3 points. That series is
			// checked only if the chart has more than two series.
			if (this.rlChart2.Series.Count > 2)
            {
				if (this.rlChart2.Series[2].Points.Count < 3)
                {
					timeBaseAutoscale = false;
                }
            }

			// The computed limits are passed in both modes. The autoscale flag decides how the
			// chart uses them.
			this.rlChart2.ScaleX2Axis(0, timeBaseAutoscale, useHalfDivisionCount, xmin, xmax, divisionCount);
			this.rlChart2.ScaleX2Axis(1, timeBaseAutoscale, useHalfDivisionCount, xmin, xmax, divisionCount);
		}

		/// <summary>
		/// Sets the frequency (primary X) axis of both chart areas from the min and max controls.
		/// </summary>
		private void UpdateBodeScopeFrequency()
        {
			const int divisionCount = 10;
			const bool useHalfDivisionCount = false;

			double frequencyMax = this.cbBodeScopeFrequencyMax.Value;
			double frequencyMin = this.cbBodeScopeFrequencyMin.Value;

			bool frequencyAutoscale = this.cbBodeScopeFrequencyAutoscale.Checked;
			if (frequencyAutoscale == true)
            {
				this.cbBodeScopeFrequencyMax.Enabled = false;
				this.cbBodeScopeFrequencyMin.Enabled = false;
			}
			else
            {
				this.cbBodeScopeFrequencyMax.Enabled = true;
				this.cbBodeScopeFrequencyMin.Enabled = true;
			}

			// Autoscale is dropped when the IN FFT series (index 4) holds fewer than 3 points, so
			// the axis falls back to the control limits.
			if (this.rlChart2.Series[4].Points.Count < 3)
            {
				frequencyAutoscale = false;
            }

			this.rlChart2.ScaleXAxis(0, frequencyAutoscale, useHalfDivisionCount, frequencyMin, frequencyMax, divisionCount);
			this.rlChart2.ScaleXAxis(1, frequencyAutoscale, useHalfDivisionCount, frequencyMin, frequencyMax, divisionCount);
		}

		/// <summary>
		/// Enables and disables the controls. Without a meter, everything is disabled and the
		/// signal is unchecked. While sampling, nothing is changed.
		/// </summary>
		private void UpdateComponentEnables()
		{
			if (this.Analyzer.AcMeterConnected == false)
            {
				this.edSignalFrequency.Enabled = false;
				this.cbSignalAmplitude.Enabled = false;
				this.tbSignalFrequency.Enabled = false;
				this.cbSignalEnabled.Enabled = false;
				this.cbSignalEnabled.Checked = false;
				this.btRunStop.Enabled = false;
				this.btSingle.Enabled = false;
				this.cbFFTAverage.Enabled = false;
				this.cbFilterEnabled.Enabled = false;
				this.cbFilterFrequency.Enabled = false;
				this.cbScopeReferenceR.Enabled = false;
				this.eeLCRDcLevel.Enabled = false;
				this.rbScopeSignalSourceTransformer.Enabled = false;
				this.rbScopeSignalSourceW1.Enabled = false;
				// Returns early, so the sampling and mode checks below do not run while
				// disconnected.
				return;
			}

			// While a sample is running, the enable states are left as they are.
			if (this._sampleInProgress == false)
			{
				this.cbSignalEnabled.Enabled = true;
				this.cbFFTAverage.Enabled = true;
				this.cbFilterEnabled.Enabled = true;
				this.cbFilterFrequency.Enabled = true;

				this.edSignalFrequency.Enabled = true;
				this.cbSignalAmplitude.Enabled = true;
				this.tbSignalFrequency.Enabled = true;

				// Bode and LCR enable run, single and the source choice. LCR also enables the
				// reference resistor.
				if (this.rbBodePlot.Checked == true)
                {
					this.btRunStop.Enabled = true;
					this.btSingle.Enabled = true;
					this.rbScopeSignalSourceTransformer.Enabled = true;
					this.rbScopeSignalSourceW1.Enabled = true;
				}
				else if (this.rbScopeLCR.Checked == true)
                {
					this.btRunStop.Enabled = true;
					this.btSingle.Enabled = true;
					this.cbScopeReferenceR.Enabled = true;
					this.rbScopeSignalSourceTransformer.Enabled = true;
					this.rbScopeSignalSourceW1.Enabled = true;
				}
				else
                {
					// Any other mode uses a fixed source. Run, single and the signal switch need a
					// connected current probe.
					this.rbScopeSignalSourceTransformer.Enabled = false;
					this.rbScopeSignalSourceW1.Enabled = false;
					if (this.Analyzer.AcCurrentProbeConnected == true)
                    {
						this.btRunStop.Enabled = true;
						this.btSingle.Enabled = true;
						this.cbSignalEnabled.Enabled = true;
					}
					else
                    {
						this.btRunStop.Enabled = false;
						this.btSingle.Enabled = false;
						this.cbSignalEnabled.Enabled = false;
						// Unchecking the box as well stops the signal from staying on while it
						// cannot be changed.
						this.cbSignalEnabled.Checked = false;
					}
                }
			}
		}

		/// <summary>
		/// Shows the analyzer's error text in the chart annotation, sized to fit, or hides the
		/// annotation when no error is flagged.
		/// </summary>
		private void UpdateError()
		{
			if (this.Analyzer.AcError == true)
			{
				this.ErrorTextAnnotation.Text = this.Analyzer.AcErrorDescription;
				this.ErrorTextAnnotation.ResizeToContent();
				this.ErrorTextAnnotation.Visible = true;
			}
			else
			{
				this.ErrorTextAnnotation.Visible = false;
			}
		}


		/// <summary>
		/// Applies the filter check box to the analyzer. Averages are reset either way, so results
		/// from before and after the change are not averaged together.
		/// </summary>
		private void UpdateFilter()
		{
			if (this.cbFilterEnabled.Checked == true)
			{
				this.Analyzer.AcEnableLowPassFilter(this.cbFilterFrequency.Value);
            }
            else
			{
				this.Analyzer.AcDisableLowPassFilter();
			}

			this.Analyzer.AcResetAverages();
		}

		/// <summary>
		/// Reconfigures the form for the selected mode. It is skipped while a file is loading, and
		/// sets _firstSample first.
		/// </summary>
		private void UpdateMeasurementSetup()
		{
			if (this._loadingFile == true)
			{
				return;
			}

			this._firstSample = true;

			this.UpdateTable();

			// Bode and LCR work in volts. The other branch works in amps.
			if (this.rbBodePlot.Checked == true || this.rbScopeLCR.Checked == true)
			{
				// current signal
				this.IoutAmplitude = this.cbSignalAmplitude.Value;

				// Marks the voltage layout as active, so the next switch to the other branch
				// rebuilds its layout.
				this.PreviousMeasurementState = 0;

				this.cpSignal.TitleText = "Signal Generator";
				this.cbSignalAmplitude.TitleText = "Vout (pk-pk)";
				this.cbSignalAmplitude.Units = "V";

				this.rbBodeScopeChannelA.Text = "IN";
				this.rbBodeScopeChannelB.Text = "OUT";
				this.pnBodeScopeChannelA.TitleText = "IN";
				this.pnBodeScopeChannelB.TitleText = "OUT";

				this.cbBodeScopeTriggerChannel.ClearItems();
				this.cbBodeScopeTriggerChannel.AddItem("OUT");
				this.cbBodeScopeTriggerChannel.AddItem("IN");

				// Index 0 selects OUT, the first item added.
				this.cbBodeScopeTriggerChannel.SelectedIndex = 0;

				if (this.rbScopeSignalSourceTransformer.Checked == true)
				{
					// The list is read as descending: its first entry is the maximum and its last
					// entry the minimum.
					this.cbSignalAmplitude.MaxValue = this.VoltageValueList[0];
					this.cbSignalAmplitude.MinValue = this.VoltageValueList[this.VoltageValueList.Length - 1];
					this.cbSignalAmplitude.ClearItems();
					this.cbSignalAmplitude.AddValues(this.VoltageValueList, true);
				}
				else
				{
					this.cbSignalAmplitude.MaxValue = this.VoltageValueList2[0];
					this.cbSignalAmplitude.MinValue = this.VoltageValueList2[this.VoltageValueList2.Length - 1];
					this.cbSignalAmplitude.ClearItems();
					this.cbSignalAmplitude.AddValues(this.VoltageValueList2, true);
				}

				// Restores the voltage amplitude saved when this form last switched to current
				// mode.
				this.cbSignalAmplitude.SetSelectedIndexByClosestValue(this.VoutAmplitude);

				this.cbBodeScopeChannelARange.ClearItems();
				this.cbBodeScopeChannelARange.Units = "V/div";
				// The min and max are set to fixed values here, independent of the per-division
				// list.
				this.cbBodeScopeChannelARange.MaxValue = 0.5;
				this.cbBodeScopeChannelARange.MinValue = -0.5;

				for (int i = 0; i < this.voltagePerDivisionList.Length; i++)
				{
					this.cbBodeScopeChannelARange.AddItem(this.voltagePerDivisionList[i]);
				}

				this.cbBodeScopeChannelARange.SetSelectedIndexByClosestValue(0.02);

				// Series 0 and 1 are time traces on the secondary X axis. Series 2 and 3 added
				// here are FFT traces on the primary X axis with a secondary Y axis in dB.
				this.rlChart2.ClearSeries();
				this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, "IN", "s", "V", 0, true);
				this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, "OUT", "s", "V", 1, true);

				this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, "IN FFT", "Hz", "dB", 0, true);
				this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, "OUT FFT", "Hz", "dB", 1, true);

				this.rlChart2.SetChartAxisTitles(0, "Frequency (Hz)", "Time (s)", "IN (V)", "FFT IN (dB)");
				this.rlChart2.SetChartAxisTitles(1, "Frequency (Hz)", "Time (s)", "OUT (V)", "FFT OUT (dB)");

				this.rbScopeSignalSourceTransformer.Enabled = true;
				this.rbScopeSignalSourceW1.Enabled = true;
			}
			else
			{
				// Runs only on a switch from the voltage layout, so repeated calls in current mode
				// keep the existing series and lists.
				if (this.PreviousMeasurementState == 0)
				{
					// voltage signal
					this.VoutAmplitude = this.cbSignalAmplitude.Value;

					this.PreviousMeasurementState = 1;

					this.cpSignal.TitleText = "Impedance Signal Generator";
					this.cbSignalAmplitude.TitleText = "Iload (pk-pk)";
					this.cbSignalAmplitude.Units = "A";

					this.rbBodeScopeChannelB.Text = "VOUT";
					this.rbBodeScopeChannelA.Text = "ILOAD";
					this.pnBodeScopeChannelB.TitleText = "VOUT";
					this.pnBodeScopeChannelA.TitleText = "ILOAD";

					this.cbBodeScopeTriggerChannel.ClearItems();
					this.cbBodeScopeTriggerChannel.AddItem("ILOAD");
					this.cbBodeScopeTriggerChannel.AddItem("VOUT");

					this.cbBodeScopeTriggerChannel.SelectedIndex = 0;

					List<double> outputValueList = new List<double>();
					// Keeps only currents within the analyzer's range. At least one must pass,
					// otherwise indexing outputValueList[0] throws.
					for (int j = 0; j < this.CurrentValueList.Length; j++)
					{
						if (this.CurrentValueList[j] >= this.Analyzer.AcMinCurrent &&
							this.CurrentValueList[j] <= this.Analyzer.AcMaxImpedanceCurrent)
						{
							outputValueList.Add(this.CurrentValueList[j]);
						}
					}

					this.cbSignalAmplitude.MaxValue = outputValueList[0];
					this.cbSignalAmplitude.MinValue = outputValueList[outputValueList.Count - 1];
					this.cbSignalAmplitude.ClearItems();
					this.cbSignalAmplitude.AddValues(outputValueList.ToArray(), true);

					this.cbSignalAmplitude.SetSelectedIndexByClosestValue(this.IoutAmplitude);

					this.cbBodeScopeChannelARange.ClearItems();
					this.cbBodeScopeChannelARange.Units = "A/div";
					this.cbBodeScopeChannelARange.MaxValue = 20.0;
					this.cbBodeScopeChannelARange.MinValue = 0.001;

					for (int i = 0; i < this.currentPerDivisionList.Length; i++)
					{
						this.cbBodeScopeChannelARange.AddItem(this.currentPerDivisionList[i]);
					}

					this.cbBodeScopeChannelARange.SetSelectedIndexByClosestValue(1.0);

					this.rlChart2.ClearSeries();
					this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, "ILOAD", "s", "A", 0, true);
					this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, "VOUT", "s", "V", 1, true);

					this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, "VOUT FFT", "Hz", "dB", 0, true);
					this.rlChart2.AddLineSeries(System.Windows.Forms.DataVisualization.Charting.AxisType.Primary, System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary, "ILOAD FFT", "Hz", "dB", 1, true);

					this.rlChart2.SetChartAxisTitles(0, "Frequency (Hz)", "Time (s)", "ILOAD (A)", "FFT ILOAD (dB)");
					this.rlChart2.SetChartAxisTitles(1, "Frequency (Hz)", "Time (s)", "VOUT (V)", "FFT VOUT (dB)");

					// Places the trigger and Y2 offset annotations at fixed chart positions and
					// shows them.
					this.rlChart2.Annotations["YTrigger"].X = 12.1;
					this.rlChart2.Annotations["YTrigger"].Y = 35.5;
					this.rlChart2.Annotations["YTrigger"].Visible = true;

					this.rlChart2.Annotations["Y2Offset"].X = 90.0;
					this.rlChart2.Annotations["Y2Offset"].Y = 43.2;
					this.rlChart2.Annotations["Y2Offset"].Visible = true;

					this.rbScopeSignalSourceTransformer.Enabled = false;
					this.rbScopeSignalSourceW1.Enabled = false;
				}
			}

			// These run in every mode, including a repeated current-mode call that skipped the
			// rebuild. The signal is left unchecked after any setup change.
			this.UpdateComponentEnables();
			this.AddDummyData();
			this.cbSignalEnabled.Checked = false;
		}

		/// <summary>
		/// In impedance mode only, rebuilds the amplitude list from the analyzer's current limits
		/// and selects the first entry, which also sets MaxValue. Other modes leave the list
		/// unchanged.
		/// </summary>
		public void UpdateProbe()
		{
			if (this.rbImpedance.Checked == true)
			{
				List<double> outputValueList = new List<double>();
				for (int j = 0; j < this.CurrentValueList.Length; j++)
				{
					// The same filter as in UpdateMeasurementSetup. An empty result makes
					// outputValueList[0] throw.
					if (this.CurrentValueList[j] >= this.Analyzer.AcMinCurrent &&
						this.CurrentValueList[j] <= this.Analyzer.AcMaxImpedanceCurrent)
					{
						outputValueList.Add(this.CurrentValueList[j]);
					}
				}

				this.cbSignalAmplitude.MaxValue = outputValueList[0];
				this.cbSignalAmplitude.MinValue = outputValueList[outputValueList.Count - 1];
				this.cbSignalAmplitude.ClearItems();
				this.cbSignalAmplitude.AddValues(outputValueList.ToArray(), true);

				this.cbSignalAmplitude.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Sends the signal amplitude to the selected source, or zero when the signal is disabled.
		/// The source that is not selected is not written, so it keeps its last value.
		/// </summary>
		private void UpdateSamples()
        {
			if (this.cbSignalEnabled.Checked == true)
            {
				double sig = this.cbSignalAmplitude.Value;
				// The DC level is applied only to the W1 source.
				double offset = this.eeLCRDcLevel.Value;

				if (this.rbScopeSignalSourceTransformer.Checked == true)
                {
					this.Analyzer.AcSetInjectionAmplitude(sig, true);
                }
                else
                {
					// Records the amplitude only on the W1 path.
					this._signalAmplitude = sig;
					this.Analyzer.AcSetW1Amplitude(sig, true);
					this.Analyzer.AcSetW1Offset(offset);
                }
            }
			else
            {
				if (this.rbScopeSignalSourceTransformer.Checked == true)
				{
					this.Analyzer.AcSetInjectionAmplitude(0.0, true);
				}
				else
				{
					this.Analyzer.AcSetW1Amplitude(0.0, true);
					this.Analyzer.AcSetW1Offset(0.0);
				}
			}
		}

		/// <summary>
		/// Clears the results table and refills it with one label row per result for the current
		/// mode, each showing disableString. Bode and impedance give 13 rows, LCR gives 17, and no
		/// selected mode leaves the table empty.
		/// </summary>
		private void UpdateTable()
        {
			this.dgSample.Rows.Clear();

			if (this.rbBodePlot.Checked == true)
            {
				this.dgSample.Rows.Add(new object[] { "Aquisition Time", disableString });
				this.dgSample.Rows.Add(new object[] { "Sample Frequency", disableString });
				this.dgSample.Rows.Add(new object[] { "Signal Frequency", disableString });
                this.dgSample.Rows.Add(new object[] { "Cycle Count", disableString });
                this.dgSample.Rows.Add(new object[] { "Samples/Cycle", disableString });
                this.dgSample.Rows.Add(new object[] { "Ripple IN (pk-pk)", disableString });
				this.dgSample.Rows.Add(new object[] { "Ripple OUT (pk-pk)", disableString });
				this.dgSample.Rows.Add(new object[] { "Signal FFT Bin", disableString });
                this.dgSample.Rows.Add(new object[] { "FFT Bin Size", disableString });
                this.dgSample.Rows.Add(new object[] { "FFT IN (pk-pk)", disableString });
                this.dgSample.Rows.Add(new object[] { "FFT OUT (pk-pk)", disableString });
                this.dgSample.Rows.Add(new object[] { "Gain (OUT/IN)", disableString });
				this.dgSample.Rows.Add(new object[] { "Phase (IN-OUT)", disableString });
			}
			else if (this.rbImpedance.Checked == true)
            {
				this.dgSample.Rows.Add(new object[] { "Aquisition Time", disableString });
                this.dgSample.Rows.Add(new object[] { "Sample Frequency", disableString });
                this.dgSample.Rows.Add(new object[] { "Signal Frequency", disableString });
                this.dgSample.Rows.Add(new object[] { "Cycle Count", disableString });
                this.dgSample.Rows.Add(new object[] { "Samples/Cycle", disableString });
                this.dgSample.Rows.Add(new object[] { "Ripple ILOAD (pk-pk)", disableString });
                this.dgSample.Rows.Add(new object[] { "Ripple VOUT (pk-pk)", disableString });
                this.dgSample.Rows.Add(new object[] { "Signal FFT Bin", disableString });
                this.dgSample.Rows.Add(new object[] { "FFT Bin Size", disableString });
                this.dgSample.Rows.Add(new object[] { "FFT ILOAD (pk-pk)", disableString });
                this.dgSample.Rows.Add(new object[] { "FFT VOUT (pk-pk)", disableString });
                this.dgSample.Rows.Add(new object[] { "Zout", disableString });
                this.dgSample.Rows.Add(new object[] { "Zphase", disableString });
			}
			else if (this.rbScopeLCR.Checked == true)
            {
                this.dgSample.Rows.Add(new object[] { "Aquisition Time", disableString });
                this.dgSample.Rows.Add(new object[] { "Sample Frequency", disableString });
				this.dgSample.Rows.Add(new object[] { "Signal Frequency", disableString });
				this.dgSample.Rows.Add(new object[] { "Cycle Count", disableString });
				this.dgSample.Rows.Add(new object[] { "Samples/Cycle", disableString });
				this.dgSample.Rows.Add(new object[] { "FFT Bin Size", disableString });
                this.dgSample.Rows.Add(new object[] { "|VOUT|", disableString });
                this.dgSample.Rows.Add(new object[] { "<VOUT", disableString });
                this.dgSample.Rows.Add(new object[] { "|VIN|", disableString });
                this.dgSample.Rows.Add(new object[] { "<VIN", disableString });
                this.dgSample.Rows.Add(new object[] { "|VOUT-VIN|", disableString });
                this.dgSample.Rows.Add(new object[] { "<VOUT-VIN", disableString });
                this.dgSample.Rows.Add(new object[] { "|Z|", disableString });
                this.dgSample.Rows.Add(new object[] { "<Z", disableString });
				this.dgSample.Rows.Add(new object[] { "Ls", disableString });
                this.dgSample.Rows.Add(new object[] { "Cs", disableString });
                this.dgSample.Rows.Add(new object[] { "Rs", disableString });
			}
		}

		/// <summary>
		/// Binds the latest analyzer data to the chart while a sample is in progress.
		/// </summary>
		private void UpdateScopeData(int decimation)
		{
			// With fewer than three series, the axes are recalculated and both cursors are pointed
			// at series 2 and 3.
			if (this.rlChart2.Series.Count < 3)
            {
				this.rlChart2.ChartAreas[0].RecalculateAxesScale();
				this.rlChart2.SetCursorSeries(0, 2, 3);
				this.rlChart2.SetCursorSeries(1, 2, 3);
			}

			if (this._sampleInProgress == true)
			{
				// Points are cleared before binding.
				this.rlChart2.ClearPoints(-1);

				// The filtered or raw time-domain data is chosen to match the filter check box.
				// Both share AcSampledTimeData as X.
				if (this.cbFilterEnabled.Checked == false)
                {
					this.rlChart2.Series[2].Points.DataBindXY(this.Analyzer.AcSampledTimeData, this.Analyzer.AcSampledInputData);
					this.rlChart2.Series[3].Points.DataBindXY(this.Analyzer.AcSampledTimeData, this.Analyzer.AcSampledOutputData);
				}
				else
                {
					this.rlChart2.Series[2].Points.DataBindXY(this.Analyzer.AcSampledTimeData, this.Analyzer.AcFilteredSampledInputData);
					this.rlChart2.Series[3].Points.DataBindXY(this.Analyzer.AcSampledTimeData, this.Analyzer.AcFilteredSampledOutputData);
				}

				List<double> fftA = new List<double>();
				List<double> fftB = new List<double>();
				// The loop runs over the frequency list, so the input and output FFT lists must
				// hold at least that many values. Each magnitude is converted to dB, matching the
				// dB axis used for autoscale.
				for (int i = 0; i < this.Analyzer.AcFFTFrequencyData.Count; i++)
				{
					fftA.Add(MiviVo.DoubleToDb(this.Analyzer.AcFFTInputData[i]));
					fftB.Add(MiviVo.DoubleToDb(this.Analyzer.AcFFTOutputData[i]));
				}
				this.rlChart2.Series[4].Points.DataBindXY(this.Analyzer.AcFFTFrequencyData, fftA);
				this.rlChart2.Series[5].Points.DataBindXY(this.Analyzer.AcFFTFrequencyData, fftB);

				this.rlChart2.Redraw(false, false);
			}
		}
	}
}
