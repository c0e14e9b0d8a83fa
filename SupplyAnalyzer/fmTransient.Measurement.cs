/*
 * Runs load-transient measurements through Analyzer and measures the selected sweep's output
 * response on the chart. ExecuteTransient validates any PWL grid and resets or keeps earlier
 * sweeps. It then measures the switching frequency and runs a pulse or PWL measurement. On success
 * it stores the scaled output, time and moving-average data in three parallel lists and binds a
 * new load series and output series to rlChart3. It tags the output series with key=value
 * properties that the GetSeries* readers parse back later, including after a file load.
 * DrawAnnotations then uses _selectedIndex, a 1-based index into those lists, to compute min, max,
 * peak-to-peak and settling times. FileAboutToOpen must precede FileOpened, which re-enables chart
 * events and redraws everything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SupplyAnalyzer
{
    public partial class fmTransient : Form
    {
        /// <summary>
        /// Refreshes the error text, the min/max and settling annotations, the results table and
        /// the Y limit band for the sweep chosen by _selectedIndex. Branches only clear the flags
        /// below, and visibility is applied once near the end, so a hidden annotation may still
        /// carry stale anchors and text.
        /// </summary>
        public void DrawAnnotations(bool addTableData = false)
        {
            bool positiveSettlingVisible = true;
            bool negativeSettlingVisible = true;
            bool hideAnnotations = false;
            bool minMaxVisible = true;

            // When the error is "Meter Not Connected", the error annotation keeps whatever
            // visibility it already had; any other error text is shown and resized to fit.
            if (Analyzer.AcError)
            {
                if (Analyzer.AcErrorDescription != "Meter Not Connected")
                {
                    ErrorTextAnnotation.Text = Analyzer.AcErrorDescription;
                    ErrorTextAnnotation.ResizeToContent();
                    ErrorTextAnnotation.Visible = true;
                }
            }
            else
            {
                ErrorTextAnnotation.Visible = false;
            }

            int colorIndex = 0;
            Color textColor = Color.Black;
            // With more than two series, the colour follows the selected combo index: index 0
            // gives palette entry 3, index 5 gives 13, and index 9 wraps to 5. Only odd entries
            // from 3 to 17 are used. Otherwise palette entry 0 is used for the lines and the text
            // stays black.
            if (rlChart3.Series.Count > 2)
            {
                colorIndex = cbTransientSelectedIndex.SelectedIndex % 8 * 2 + 3;
                textColor = rlChart3.PaletteCustomColors[colorIndex];
            }
            VoutMaxTextAnnotation.ForeColor = rlChart3.PaletteCustomColors[colorIndex];
            VoutMinAnnotation.LineColor = rlChart3.PaletteCustomColors[colorIndex];
            VoutMinTextAnnotation.ForeColor = rlChart3.PaletteCustomColors[colorIndex];
            VoutMaxAnnotation.LineColor = rlChart3.PaletteCustomColors[colorIndex];
            PositiveSettlingTextAnnotation.ForeColor = rlChart3.PaletteCustomColors[colorIndex];
            PositiveSettlingLineAnnotation.LineColor = rlChart3.PaletteCustomColors[colorIndex];
            NegativeSettlingTextAnnotation.ForeColor = rlChart3.PaletteCustomColors[colorIndex];
            NegativeSettlingLineAnnotation.LineColor = rlChart3.PaletteCustomColors[colorIndex];

            // Picks the series whose custom properties supply Vout and the load currents. For
            // _selectedIndex 1 this is series 3; if the chart has only three series, it is clamped
            // to 2.
            int seriesIndex = _selectedIndex * 2 + 1;
            if (seriesIndex > rlChart3.Series.Count - 1)
            {
                seriesIndex = rlChart3.Series.Count - 1;
            }
            double vout = GetSeriesVout(seriesIndex);
            // Limits are percentages of Vout placed around zero. For example, Vout 5 V with an
            // upper limit of 2 gives +0.1 V, and a lower limit of 3 gives -0.15 V. They are
            // compared directly with the plotted min and max.
            double upperLimit = cbTransientUpperLimit.Value * vout / 100d;
            double lowerLimit = -cbTransientLowerLimit.Value * vout / 100d;

            // The three lists are indexed by _selectedIndex - 1, so sweep 1 is element 0. All
            // three must have been filled in step by ExecuteTransient.
            if (cbAnalysisVisible.Checked && VoutDataList != null && VoutDataList.Count > 0)
            {
                List<double> voutData = VoutDataList[_selectedIndex - 1];
                List<double> timeData = TimeDataList[_selectedIndex - 1];
                List<double> filteredData = FilteredDataList[_selectedIndex - 1];
                double outputVoltageRange = cbTransientOutputVoltageRange.Value;
                if (voutData.Count > 0)
                {
                    _transientSweepNumber = rlChart3.Series.Count / _waveformCount;
                    int minIndex = 0;
                    int maxIndex = 0;
                    // Min and max are searched only over the visible X range. Each end is snapped
                    // to the time sample nearest the axis limit. On a tie, Aggregate keeps the
                    // later value, and IndexOf then returns the first position holding that value.
                    double startTime = rlChart3.ChartAreas[0].AxisX.Minimum;
                    double endTime = rlChart3.ChartAreas[0].AxisX.Maximum;
                    double closestStart = timeData.Aggregate((x, y) => Math.Abs(x - startTime) < Math.Abs(y - startTime) ? x : y);
                    double closestEnd = timeData.Aggregate((x, y) => Math.Abs(x - endTime) < Math.Abs(y - endTime) ? x : y);
                    int startIndex = timeData.IndexOf(closestStart);
                    int endIndex = timeData.IndexOf(closestEnd);
                    ZalvoRio.MiviVo.FindMinMaxIndex(voutData, ref maxIndex, ref minIndex, startIndex, endIndex);

                    double voutMax = voutData[maxIndex];
                    double timeMax = timeData[maxIndex];
                    VoutMaxAnnotation.AnchorY = voutMax;
                    VoutMaxTextAnnotation.AnchorY = voutMax;
                    VoutMaxTextAnnotation.AnchorX = rlChart3.ChartAreas[0].AxisX.Maximum;
                    string timeMaxText = ZalvoRio.MiviVo.DoubleToEngineeringString(timeMax, 4, "s", true, 1e-24);
                    string voutMaxText = ZalvoRio.MiviVo.DoubleToEngineeringString(voutMax, 3, "V", true, 1e-24);
                    // The percentage is relative to the DC output. A max of 0.05 V on a 5 V output
                    // prints as 1.00 %, with the exact form set by the current culture's "P2"
                    // format.
                    string voutMaxPercent = (voutMax / vout).ToString("P2");
                    VoutMaxTextAnnotation.Text = voutMaxText + " (" + voutMaxPercent + ")";
                    // With limits hidden, the text takes the sweep colour. With limits shown, red
                    // means the max exceeds the upper limit and green means it is within it.
                    if (!cbTransientShowLimits.Checked)
                    {
                        VoutMaxTextAnnotation.ForeColor = textColor;
                    }
                    else if (voutMax > upperLimit)
                    {
                        VoutMaxTextAnnotation.ForeColor = Color.Red;
                    }
                    else
                    {
                        VoutMaxTextAnnotation.ForeColor = Color.Green;
                    }

                    double voutMin = voutData[minIndex];
                    double timeMin = timeData[minIndex];
                    VoutMinAnnotation.AnchorY = voutMin;
                    VoutMinTextAnnotation.AnchorY = voutMin;
                    VoutMinTextAnnotation.AnchorX = rlChart3.ChartAreas[0].AxisX.Maximum;
                    string timeMinText = ZalvoRio.MiviVo.DoubleToEngineeringString(timeMin, 4, "s", true, 1e-24);
                    string voutMinText = ZalvoRio.MiviVo.DoubleToEngineeringString(voutMin, 3, "V", true, 1e-24);
                    string voutMinPercent = (voutMin / vout).ToString("P2");
                    VoutMinTextAnnotation.Text = voutMinText + " (" + voutMinPercent + ")";
                    // The min uses the same colouring, but it is red only when it falls below the
                    // negative lower limit.
                    if (!cbTransientShowLimits.Checked)
                    {
                        VoutMinTextAnnotation.ForeColor = textColor;
                    }
                    else if (voutMin < lowerLimit)
                    {
                        VoutMinTextAnnotation.ForeColor = Color.Red;
                    }
                    else
                    {
                        VoutMinTextAnnotation.ForeColor = Color.Green;
                    }

                    double peakToPeak = voutMax - voutMin;
                    string peakToPeakText = ZalvoRio.MiviVo.DoubleToEngineeringString(peakToPeak, 3, "V", true, 1e-24) + " (" + (peakToPeak / vout).ToString("P2") + ")";

                    // The settling band is ±cbSettlingLimit percent of Vout. FindSettingTimeIndex
                    // later shifts this band onto the settled average of each window, so here it
                    // is only a width.
                    double settlingUpper = cbSettlingLimit.Value * vout / 100d;
                    double settlingLower = -cbSettlingLimit.Value * vout / 100d;
                    int positiveSettleIndex = -1;
                    int negativeSettleIndex = -1;
                    int positiveStartIndex = -1;
                    int negativeStartIndex = -1;
                    FindSettlingTimes(voutData, timeData, filteredData, settlingUpper, settlingLower, ref positiveSettleIndex, ref negativeSettleIndex, ref positiveStartIndex, ref negativeStartIndex);

                    double positiveSettlingTime = 0d;
                    // The line and text are anchored from the output-voltage axis range and the
                    // min. With a range of 0.2 and voutMin of -0.05, AnchorY is 0.1, Height is
                    // -0.25 and the text sits at -0.15.
                    PositiveSettlingLineAnnotation.AnchorY = outputVoltageRange / 2d;
                    PositiveSettlingLineAnnotation.Height = voutMin - outputVoltageRange;
                    PositiveSettlingTextAnnotation.AnchorY = voutMin - outputVoltageRange / 2d;
                    if (positiveSettleIndex >= 0)
                    {
                        PositiveSettlingLineAnnotation.AnchorX = timeData[positiveSettleIndex];
                        PositiveSettlingTextAnnotation.AnchorX = timeData[positiveSettleIndex];
                        // Settling time is measured from the sample nearest the rising edge to the
                        // sample where the filtered output last re-entered the band.
                        positiveSettlingTime = timeData[positiveSettleIndex] - timeData[positiveStartIndex];
                    }
                    else
                    {
                        // No re-entry was found, so the line is hidden and the text still gets
                        // set, formatted from the zero time.
                        positiveSettlingVisible = false;
                    }
                    string positiveSettlingText = ZalvoRio.MiviVo.DoubleToEngineeringString(positiveSettlingTime, 3, "s", true, 1e-24);
                    PositiveSettlingTextAnnotation.Text = positiveSettlingText;

                    double negativeSettlingTime = 0d;
                    // This mirrors the positive case using the max. With a range of 0.2 and
                    // voutMax of 0.05, AnchorY is -0.1, Height is 0.25 and the text sits at 0.15.
                    NegativeSettlingLineAnnotation.AnchorY = -outputVoltageRange / 2d;
                    NegativeSettlingLineAnnotation.Height = outputVoltageRange + voutMax;
                    NegativeSettlingTextAnnotation.AnchorY = outputVoltageRange / 2d + voutMax;
                    if (negativeSettleIndex >= 0)
                    {
                        NegativeSettlingLineAnnotation.AnchorX = timeData[negativeSettleIndex];
                        NegativeSettlingTextAnnotation.AnchorX = timeData[negativeSettleIndex];
                        negativeSettlingTime = timeData[negativeSettleIndex] - timeData[negativeStartIndex];
                    }
                    else
                    {
                        negativeSettlingVisible = false;
                    }
                    string negativeSettlingText = ZalvoRio.MiviVo.DoubleToEngineeringString(negativeSettlingTime, 3, "s", true, 1e-24);
                    NegativeSettlingTextAnnotation.Text = negativeSettlingText;

                    // Column 0 of every results row shows which sweep the figures belong to.
                    for (int i = 0; i < dgTransientResults.Rows.Count; i++)
                    {
                        dgTransientResults.Rows[i].Cells[0].Value = _selectedIndex;
                    }
                    // The settling limit is shown as a fraction with one decimal: a limit of 2
                    // becomes 0.02 and prints as 2.0%.
                    double settlingLimit = cbSettlingLimit.Value / 100d;
                    string loadLowText = ZalvoRio.MiviVo.DoubleToEngineeringString(GetSeriesILoadLow(seriesIndex), 3, "A", true, 1e-24) + " ";
                    string loadHighText = ZalvoRio.MiviVo.DoubleToEngineeringString(GetSeriesILoadHigh(seriesIndex), 3, "A", true, 1e-24) + " ";
                    // Rows are found by their label text, so these keys must match the labels in
                    // dgTransientResults, including the Δ rows that FileOpened rewrites.
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "ILoad Low", loadLowText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "ILoad High", loadHighText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Vout DC", ZalvoRio.MiviVo.DoubleToEngineeringString(GetSeriesVout(seriesIndex), 3, "V", true, 1e-24), 1);
                    // The min and max rows reuse the annotation text, so table and chart show the
                    // same value and percentage.
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "ΔVout Min", VoutMinTextAnnotation.Text, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "ΔVout Max", VoutMaxTextAnnotation.Text, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "ΔVout Pk-Pk", peakToPeakText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Tmin", timeMinText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Tmax", timeMaxText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Settling Limit", settlingLimit.ToString("#0.0%"), 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Tsettle-LH", positiveSettlingText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Tsettle-HL", negativeSettlingText, 1);
                    ZalvoRio.MiviVo.UpdateTableValue(dgTransientResults, "Fsample", ZalvoRio.MiviVo.DoubleToEngineeringString(GetSeriesFs(seriesIndex), 3, "Hz", true, 1e-24), 1);
                }
                else
                {
                    hideAnnotations = true;
                }
            }
            else
            {
                // With analysis off or no stored sweeps, column 2 of every row is set to
                // disableString and all annotations are hidden.
                hideAnnotations = true;
                for (int i = 0; i < dgTransientResults.Rows.Count; i++)
                {
                    dgTransientResults.Rows[i].Cells[2].Value = disableString;
                }
            }

            if (hideAnnotations)
            {
                UpdateAnnotationVisibility(false, false, false);
            }
            else
            {
                UpdateAnnotationVisibility(positiveSettlingVisible, negativeSettlingVisible, minMaxVisible);
            }

            // When limits are shown, the Y cursor selection spans lowerLimit to upperLimit and the
            // lower limit gets its own annotation. The early return skips the NaN reset below.
            if (cbTransientShowLimits.Checked)
            {
                rlChart3.ChartAreas[0].CursorY.Position = upperLimit;
                rlChart3.ChartAreas[0].CursorY.SelectionStart = lowerLimit;
                rlChart3.ChartAreas[0].CursorY.SelectionEnd = upperLimit;
                VoutMinLimitAnnotation.AnchorY = lowerLimit;
                VoutMinLimitAnnotation.Visible = true;
                return;
            }
            // Setting NaN clears both the Y cursor and its selection band from the chart.
            rlChart3.ChartAreas[0].CursorY.Position = double.NaN;
            rlChart3.ChartAreas[0].CursorY.SelectionStart = double.NaN;
            rlChart3.ChartAreas[0].CursorY.SelectionEnd = double.NaN;
            VoutMinLimitAnnotation.Visible = false;
        }

        /// <summary>
        /// Only enables the run button when the current probe is connected; it never disables it.
        /// </summary>
        public void Enable()
        {
            if (Analyzer.AcCurrentProbeConnected)
            {
                btTransientRun.Enabled = true;
            }
        }

        /// <summary>
        /// The default is the time-base value × 20. With autoscale on, one pulse gives 20 × width /
        /// 4: for example, 1 ms gives 5 ms. Several pulses give 20 × period × count / 10, where
        /// period = width / duty: for example, 1 ms at 50 % duty with 3 pulses gives period 2 ms
        /// and 12 ms total.
        /// </summary>
        private double CalculateAquisitionTime()
        {
            double acquisitionTime = cbTransientTimeBaseRange.Value * 20d;
            if (cbTransientTimeBaseAutoscale.Checked)
            {
                double pulseWidth = cbTransientPulseWidth.Value;
                int pulseCount = (int)cbTransientPulseCount.Value;
                double dutyCycle = cbTransientDutyCycle.Value / 100d;
                acquisitionTime = 20d * pulseWidth / 4d;
                if (pulseCount > 1)
                {
                    double period = pulseWidth / dutyCycle;
                    acquisitionTime = 20d * period * pulseCount / 10d;
                }
            }
            return acquisitionTime;
        }

        /// <summary>
        /// In append mode nothing is cleared, so new sweeps add to the lists and chart. Otherwise
        /// the chart, data form and lists are emptied, the selector is reset to the single item
        /// "1", and _selectedIndex returns to 1.
        /// </summary>
        private void ResetTransientData()
        {
            if (!cbTransientAppend.Checked)
            {
                rlChart3.DeleteAllData();
                transientDataForm.Clear();
                cbTransientSelectedIndex.ClearItems();
                cbTransientSelectedIndex.AddItem("1");
                cbTransientSelectedIndex.SelectedIndex = 0;
                VoutDataList.Clear();
                TimeDataList.Clear();
                FilteredDataList.Clear();
                transientStatisticsList.Clear();
                _selectedIndex = 1;
            }
        }

        /// <summary>
        /// Parses the PWL grid into (time, current) points appended to pwlList and returns false on
        /// the first bad row. That row is selected and a message box shows the reason. Points from
        /// rows before the failure stay in the list.
        /// </summary>
        private bool pwlOK(ref List<ZalvoRio.RLPoint> pwlList)
        {
            bool error = false;
            double previousTime = 0d;
            double previousCurrent = 0d;
            int errorRow = -1;
            string errorMessage = "";
            string timeText = "";
            string currentText = "";

            // A single grid row with an empty cell is reported as having no data. The loop below
            // does not run in that case, so pwlList stays empty.
            if (dgPWL.Rows.Count == 1)
            {
                if (dgPWL.Rows[0].Cells[0].Value == null || dgPWL.Rows[0].Cells[1].Value == null)
                {
                    errorMessage = "No Data Found";
                    errorRow = 0;
                    error = true;
                }
            }

            // The loop stops one row short of the grid's row count, so the last grid row is never
            // parsed.
            for (int row = 0; row < dgPWL.Rows.Count - 1; row++)
            {
                if (dgPWL.Rows[row].Cells[0].Value != null)
                {
                    timeText = dgPWL.Rows[row].Cells[0].Value.ToString();
                }
                else
                {
                    timeText = "";
                }
                double time = 0d;
                // A plain number is tried first; otherwise the text goes through the
                // engineering-string parser, which reports failure through the ref error flag.
                if (!double.TryParse(timeText, out time))
                {
                    time = ZalvoRio.MiviVo.EngineeringStringToDouble(timeText, ref error);
                }
                if (error)
                {
                    errorMessage = "Bad time value in row " + (row + 1).ToString();
                    errorRow = row;
                    break;
                }
                // A negative time is an offset from the previous row. With a previous time of 1
                // ms, "-0.5e-3" becomes 0.5 ms.
                if (time < 0d)
                {
                    time = previousTime + time;
                }
                // A leading '+' also means an offset. With a previous time of 1 ms, "+2e-3" parses
                // to 2 ms and becomes 3 ms.
                if (timeText[0] == '+')
                {
                    time = previousTime + time;
                }
                // Time is compared with the last stored point, so equal times are accepted and
                // only a decrease is rejected.
                if (row > 0 && time < pwlList[row - 1].X)
                {
                    errorMessage = "Time must be increasing in row " + (row + 1).ToString();
                    error = true;
                    errorRow = row;
                    break;
                }

                if (dgPWL.Rows[row].Cells[1].Value != null)
                {
                    currentText = dgPWL.Rows[row].Cells[1].Value.ToString();
                }
                else
                {
                    currentText = "";
                }
                double current = 0d;
                if (!double.TryParse(currentText, out current))
                {
                    current = ZalvoRio.MiviVo.EngineeringStringToDouble(currentText, ref error);
                }
                if (error)
                {
                    errorMessage = "Bad current value in row " + (row + 1).ToString();
                    errorRow = row;
                    break;
                }
                // Currents use the same relative rules. With a previous current of 2 A, "-0.5"
                // gives 1.5 A and "+1" gives 3 A, while "-3" gives -1 A and fails the check below.
                if (current < 0d)
                {
                    current = previousCurrent + current;
                }
                if (currentText[0] == '+')
                {
                    current = previousCurrent + current;
                }
                if (current < 0d)
                {
                    errorMessage = "Current must be greater than or equal to zero in row " + (row + 1).ToString();
                    error = true;
                    errorRow = row;
                    break;
                }
                // Each absolute current must not exceed the analyzer's maximum.
                if (current > Analyzer.AcMaxCurrent)
                {
                    errorMessage = "Current must be less than " + ZalvoRio.MiviVo.DoubleToEngineeringString(Analyzer.AcMaxCurrent, 3, "A", true, 1e-24) + " in row " + (row + 1).ToString();
                    error = true;
                    errorRow = row;
                    break;
                }

                ZalvoRio.RLPoint point = new ZalvoRio.RLPoint(time, current);
                pwlList.Add(point);
                previousTime = time;
                previousCurrent = current;
            }

            if (errorRow >= 0)
            {
                dgPWL.CurrentCell = dgPWL.Rows[errorRow].Cells[0];
                dgPWL.Rows[errorRow].Selected = true;
                MessageBox.Show(errorMessage, "Value Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return !error;
        }

        /// <summary>
        /// Runs one sweep on the UI thread and blocks it with DoEvents and sleeps. The steps are:
        /// validate PWL, reset unless appending, measure the switching frequency and trigger the
        /// measurement. On success it adds and binds two series, stores the lists and tags the
        /// output series. It always ends by redrawing annotations, raising OnStop and marking the
        /// data form complete.
        /// </summary>
        private void ExecuteTransient()
        {
            bool pwlError = false;
            bool success = false;
            int seriesIndex = 0;
            List<ZalvoRio.RLPoint> pwlPoints = new List<ZalvoRio.RLPoint>();

            _statusLabel.Text = "Transient In Progress";
            // DoEvents lets the status text repaint before the blocking analyzer calls.
            Application.DoEvents();
            // The label keeps the output voltage in invariant format, which GetSeriesVout parses
            // back as its fallback.
            voutLabel.Text = Analyzer.AcOutputVoltage.ToString(CultureInfo.InvariantCulture);
            // Chart and control events are suppressed while the sweep is running. The flag is
            // cleared when the sweep ends, whether it succeeded or not.
            _ignoreEvent = true;

            // Tab index 1 is the PWL setup; only then is the grid validated.
            if (tcTransientSetup.SelectedIndex == 1)
            {
                pwlError = !pwlOK(ref pwlPoints);
            }

            if (!pwlError)
            {
                ResetTransientData();
                // New series land after the existing ones. With _waveformCount 2 and four series
                // already present, the sweep number is 2 and the new pair starts at index 4.
                _transientSweepNumber = rlChart3.Series.Count / _waveformCount;
                seriesIndex = _waveformCount * _transientSweepNumber;

                double currentLow = cbTransientCurrent1.Value;
                double currentHigh = cbTransientCurrent2.Value;
                double pulseWidth = cbTransientPulseWidth.Value;
                double riseTime = cbTransientRiseTime.Value;
                double fallTime = cbTransientFallTime.Value;
                byte triggerChannel = (byte)cbTransientTriggerChannel.SelectedIndex;
                byte triggerEdge = (byte)cbTransientTriggerEdge.SelectedIndex;
                byte triggerMode = (byte)cbTransientTriggerMode.SelectedIndex;
                double triggerLevel = cbTransientTriggerLevel.Value;
                int pulseCount = (int)cbTransientPulseCount.Value;
                double dutyCycle = cbTransientDutyCycle.Value / 100d;
                // The trigger delay is fixed at zero for both measurement kinds.
                double triggerDelay = 0d;
                double acquisitionTime = CalculateAquisitionTime();

                Analyzer.AcInitializeTransientMeasurement();
                bool extraOption = false;

                double designFrequency = neDesignSwitchingFrequency.Value;
                double frequencyTolerance = cbSwitchingFrequencyTolerance.Value / 100d;
                double frequencyMeasureTime = 100d;
                // The switching frequency is measured before every sweep. A negative result shows
                // "?", and the same value later sets the moving-average window.
                Analyzer.AcMeasureSwitchingFrequency(designFrequency, frequencyMeasureTime, frequencyTolerance);
                if (Analyzer.AcSwitchingFrequency >= 0d)
                {
                    tbMeasuredSwitchingFrequency.Text = ZalvoRio.MiviVo.DoubleToEngineeringString(Analyzer.AcSwitchingFrequency, 4, "Hz", true, 1e-24);
                }
                else
                {
                    tbMeasuredSwitchingFrequency.Text = "?";
                }

                success = false;
                if (tcTransientSetup.SelectedIndex == 0)
                {
                    ResetTransientData();
                    success = Analyzer.AcExecuteTransientMeasurement(currentLow, currentHigh, pulseWidth, pulseCount, dutyCycle, riseTime, fallTime, acquisitionTime, triggerEdge, triggerChannel, triggerMode, triggerLevel, triggerDelay, extraOption);
                }
                else
                {
                    success = false;
                    if (!pwlError && pwlPoints.Count > 0)
                    {
                        double autoLevel = 0d;
                        // The auto trigger level is half the current of the first PWL point that
                        // differs from the first point. Points 0 A, 0 A, 2 A give 1 A. If every
                        // point is equal, the existing level is kept.
                        if (cbAutoLevel.Checked && cbTransientTriggerChannel.SelectedIndex == 1)
                        {
                            double previousCurrent = 0d;
                            for (int i = 0; i < pwlPoints.Count; i++)
                            {
                                if (i == 0)
                                {
                                    previousCurrent = pwlPoints[i].Y;
                                }
                                if (pwlPoints[i].Y != previousCurrent)
                                {
                                    autoLevel = pwlPoints[i].Y / 2d;
                                    cbTransientTriggerLevel.Value = autoLevel;
                                    triggerLevel = autoLevel;
                                    break;
                                }
                                previousCurrent = pwlPoints[i].Y;
                            }
                        }
                        ResetTransientData();
                        success = Analyzer.AcExecutePWLTransientMeasurement(pwlPoints, acquisitionTime, triggerEdge, triggerChannel, triggerMode, triggerLevel, triggerDelay, extraOption);
                    }
                }
            }

            // The load series is added before the output series, matching the seriesIndex and
            // seriesIndex + 1 bindings below.
            if (success)
            {
                rlChart3.AddLineSeries(AxisType.Primary, AxisType.Primary, "Iload_" + _transientSweepNumber.ToString(), "s", "A", 0, true);
                rlChart3.AddLineSeries(AxisType.Primary, AxisType.Secondary, "Vout_" + _transientSweepNumber.ToString(), "s", "V", 0, true);
                rlChart3.UpdateCursorDataCount();
                transientDataForm.Add();
                if (cbTransientAppend.Checked)
                {
                    // A "-" placeholder in the selector is replaced by "1" instead of adding a new
                    // item. The selector then moves to the newest sweep and _selectedIndex
                    // advances with it.
                    if (cbTransientSelectedIndex.Items[0].ToString() == "-")
                    {
                        cbTransientSelectedIndex.Items[0] = "1";
                    }
                    else
                    {
                        cbTransientSelectedIndex.AddItem(_transientSweepNumber.ToString());
                    }
                    cbTransientSelectedIndex.SelectedIndex = _transientSweepNumber - 1;
                    _selectedIndex++;
                }

                // The output samples are multiplied by the scale factor, and the DC load is added
                // to every load sample before plotting and analysis.
                List<double> voutData = Analyzer.AcSampledOutputData.ToList();
                List<double> loadData = Analyzer.AcSampledInputData.ToList();
                double scaleFactor = neTransientScaleFactor.Value;
                for (int i = 0; i < voutData.Count; i++)
                {
                    voutData[i] = voutData[i] * scaleFactor;
                }
                double dcLoad = neTransientDcLoad.Value;
                for (int i = 0; i < loadData.Count; i++)
                {
                    loadData[i] = loadData[i] + dcLoad;
                }
                List<double> timeData = Analyzer.AcSampledTimeData.ToList();

                // The averaging window spans one switching period in samples. For example, 10 MHz
                // sampling at 500 kHz switching gives 20 samples and a third argument of 10. When
                // the frequency is unknown, it stays at 2.
                int windowSize = 2;
                if (Analyzer.AcSwitchingFrequency > 0d)
                {
                    windowSize = (int)Math.Round(Analyzer.AcSampleFrequency / Analyzer.AcSwitchingFrequency);
                }
                List<double> filteredData = ZalvoRio.MiviVo.MovingAverage(windowSize, voutData, (uint)(windowSize / 2));

                // All three lists are appended together, so one index refers to the same sweep in
                // each; DrawAnnotations relies on that.
                VoutDataList.Add(voutData);
                TimeDataList.Add(timeData);
                FilteredDataList.Add(filteredData);

                if (cbTransientLoadCurrentAutoscale.Checked)
                {
                    // The axis is sized from the largest absolute sample. An empty list would pass
                    // double.MinValue.
                    double maxCurrent = double.MinValue;
                    for (int i = 0; i < loadData.Count; i++)
                    {
                        if (Math.Abs(loadData[i]) > maxCurrent)
                        {
                            maxCurrent = Math.Abs(loadData[i]);
                        }
                    }
                    UpdateTransientLoadCurrentAxis(maxCurrent, false);
                }
                if (cbTransientOutputVoltageAutoscale.Checked)
                {
                    double maxVoltage = double.MinValue;
                    for (int i = 0; i < voutData.Count; i++)
                    {
                        if (Math.Abs(voutData[i]) > maxVoltage)
                        {
                            maxVoltage = Math.Abs(voutData[i]);
                        }
                    }
                    UpdateTransientOutputVoltageAxis(maxVoltage, false);
                }
                if (cbTransientTimeBaseAutoscale.Checked)
                {
                    UpdateTransientTimeBaseAxis();
                }

                rlChart3.Series[seriesIndex].Points.DataBindXY(timeData, loadData);
                rlChart3.Series[seriesIndex + 1].Points.DataBindXY(timeData, voutData);

                // The property string starts with a comma so it can be appended to existing
                // CustomProperties. Invariant formatting keeps '.' as the decimal mark, so the ','
                // separator used by the GetSeries* readers stays unambiguous.
                string properties = ",WindowSize=" + windowSize.ToString(CultureInfo.InvariantCulture);
                properties = properties + ",ILoadLow=" + cbTransientCurrent1.Value.ToString(CultureInfo.InvariantCulture);
                properties = properties + ",ILoadHigh=" + cbTransientCurrent2.Value.ToString(CultureInfo.InvariantCulture);
                properties = properties + ",Vout=" + Analyzer.AcOutputVoltage.ToString(CultureInfo.InvariantCulture);
                properties = properties + ",Fs=" + Analyzer.AcSampleFrequency.ToString(CultureInfo.InvariantCulture);
                rlChart3.Series[seriesIndex + 1].CustomProperties += properties;

                rlChart3.Redraw(false, false);
                _statusLabel.Text = "Transient Complete";
                Application.DoEvents();
                // The one-second sleep holds the status text on screen, and it also blocks the UI
                // thread.
                Thread.Sleep(1000);
            }
            else
            {
                if (pwlError)
                {
                    _statusLabel.Text = "PWL Data Error";
                }
                else
                {
                    // Any failure other than PWL validation is reported as a missing trigger,
                    // including a PWL run with no parsed points.
                    _statusLabel.Text = "Missing Trigger";
                }
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            _ignoreEvent = false;

            // Annotations are redrawn for whichever sweep is selected, even when this sweep
            // failed.
            DrawAnnotations(success);
            Thread.Sleep(1000);
            OnStop?.Invoke(this, null);
            transientDataForm.SetSweepComplete();
        }

        /// <summary>
        /// Finds the positive and negative settle indices and the sample indices of the two load
        /// edges. With edge index 0, the rising edge is at time 0 and the falling edge at the pulse
        /// width; otherwise the falling edge is at 0 and the rising edge at minus the width. For a
        /// 1 ms pulse, the positive window is 0 to 1 ms or -1 ms to 0.
        /// </summary>
        private void FindSettlingTimes(List<double> VoutData, List<double> TimeData, List<double> FilteredData, double UpperLimit, double LowerLimit, ref int PositiveSettleIndex, ref int NegativeSettleIndex, ref int PositiveStartIndex, ref int NegativeStartIndex)
        {
            double risingEdgeTime = 0d;
            double fallingEdgeTime = 0d;
            PositiveSettleIndex = -1;
            NegativeSettleIndex = -1;
            if (cbTransientTriggerEdge.SelectedIndex == 0)
            {
                risingEdgeTime = 0d;
                fallingEdgeTime = risingEdgeTime + cbTransientPulseWidth.Value;
            }
            else
            {
                fallingEdgeTime = 0d;
                risingEdgeTime = fallingEdgeTime - cbTransientPulseWidth.Value;
            }
            ZalvoRio.MiviVo.FindClosestValue(risingEdgeTime, TimeData, ref PositiveStartIndex);
            ZalvoRio.MiviVo.FindClosestValue(fallingEdgeTime, TimeData, ref NegativeStartIndex);

            int startIndex = PositiveStartIndex;
            int stopIndex = NegativeStartIndex;
            PositiveSettleIndex = FindSettingTimeIndex(VoutData, TimeData, FilteredData, startIndex, stopIndex, UpperLimit, LowerLimit);

            startIndex = NegativeStartIndex;
            // The negative window runs from the falling edge to one period, width / duty: 1 ms at
            // 50 % duty ends at the sample nearest 2 ms.
            ZalvoRio.MiviVo.FindClosestValue(cbTransientPulseWidth.Value / (cbTransientDutyCycle.Value / 100d), TimeData, ref stopIndex);
            NegativeSettleIndex = FindSettingTimeIndex(VoutData, TimeData, FilteredData, startIndex, stopIndex, UpperLimit, LowerLimit);
        }

        /// <summary>
        /// Returns the index where the filtered output last re-entered the settling band between
        /// startIndex and stopIndex, or -1. The band is centred on the mean raw output over the
        /// last quarter of the window: start 100 and stop 500 average indices 400 to 499.
        /// </summary>
        private int FindSettingTimeIndex(List<double> VoutData, List<double> TimeData, List<double> FilteredData, int startIndex, int stopIndex, double upperLimit, double lowerLimit)
        {
            double average = 0d;
            int settleIndex = -1;
            bool outsideLimits = false;
            int averageCount = (stopIndex - startIndex) / 4;
            for (int i = stopIndex - averageCount; i < stopIndex; i++)
            {
                average += VoutData[i];
            }
            average /= averageCount;
            upperLimit += average;
            lowerLimit += average;
            // The scan runs only if FilteredData has at least as many samples as the window
            // length.
            if (FilteredData != null && FilteredData.Count >= stopIndex - startIndex)
            {
                for (int i = startIndex; i < stopIndex; i++)
                {
                    // Every return into the band after being outside overwrites settleIndex, so a
                    // later excursion moves the result. Filtered data out at 120 to 150, back at
                    // 151, out at 200 and back at 205 yields 205. A window that never leaves the
                    // band yields -1.
                    if (FilteredData[i] > upperLimit || FilteredData[i] < lowerLimit)
                    {
                        outsideLimits = true;
                    }
                    else
                    {
                        if (outsideLimits)
                        {
                            settleIndex = i;
                        }
                        outsideLimits = false;
                    }
                }
            }
            return settleIndex;
        }

        /// <summary>
        /// Disables chart events and sets _loadingFile; FileOpened must follow to undo both.
        /// </summary>
        public void FileAboutToOpen()
        {
            rlChart3.SetEventsEnable(false);
            _loadingFile = true;
        }

        public void FileOpened()
        {
            // The finally block clears _loadingFile even if one of the refresh calls throws. Chart
            // events are re-enabled first, before any of them run.
            try
            {
                rlChart3.SetEventsEnable(true);
                // With fewer than four series the loaded chart is left as is and nothing else is
                // refreshed.
                if (rlChart3.Series.Count >= 4)
                {
                    UpdateYTriggerMarkers();
                    rlChart3.SetYOffsetValue(0d);
                    rlChart3.SetY2OffsetValue(0d);
                    transientDataForm.UpdateForm();
                    transientDataForm.UpdateView();
                    UpdateTransientSetup();
                    UpdateTransientSelectIndex();
                    // These labels in rows 3 to 5 are restored to the exact keys DrawAnnotations
                    // passes to UpdateTableValue.
                    dgTransientResults.Rows[3].Cells[1].Value = "ΔVout Min";
                    dgTransientResults.Rows[4].Cells[1].Value = "ΔVout Max";
                    dgTransientResults.Rows[5].Cells[1].Value = "ΔVout Pk-Pk";
                    MinCurrentChanged();
                    UpdateTransientLoadCurrentAxis(0.01, false);
                    UpdateTransientOutputVoltageAxis(0.001, false);
                    UpdateTransientTimeBaseAxis();
                    DrawAnnotations(false);
                    rlChart3.Redraw(false, false);
                }
            }
            finally
            {
                _loadingFile = false;
            }
        }

        /// <summary>
        /// The value stored on the series wins. The control value is used only when the series
        /// lacks the key and the lookup returns an empty string.
        /// </summary>
        public double GetSeriesILoadHigh(int seriesIndex)
        {
            double loadHigh = cbTransientCurrent2.Value;
            string value = ZalvoRio.MiviVo.GetValueFromKeyValueString(rlChart3.Series[seriesIndex].CustomProperties, "ILoadHigh", ',');
            if (value != "")
            {
                loadHigh = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return loadHigh;
        }

        public double GetSeriesILoadLow(int seriesIndex)
        {
            double loadLow = cbTransientCurrent1.Value;
            string value = ZalvoRio.MiviVo.GetValueFromKeyValueString(rlChart3.Series[seriesIndex].CustomProperties, "ILoadLow", ',');
            if (value != "")
            {
                loadLow = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return loadLow;
        }

        public double GetSeriesVout(int seriesIndex)
        {
            // Falls back to the invariant number written into voutLabel by ExecuteTransient when
            // the series has no Vout property.
            double vout = Convert.ToDouble(voutLabel.Text, CultureInfo.InvariantCulture);
            string value = ZalvoRio.MiviVo.GetValueFromKeyValueString(rlChart3.Series[seriesIndex].CustomProperties, "Vout", ',');
            if (value != "")
            {
                vout = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return vout;
        }

        /// <summary>
        /// Sample rate is taken from the stored Fs property if present. Failing that, it is the
        /// reciprocal of the first two time samples in TimeDataList[seriesIndex - 1], which needs
        /// more than two samples: a 100 ns spacing gives 10 MHz. The last fallback is the
        /// analyzer's current sample frequency.
        /// </summary>
        public double GetSeriesFs(int seriesIndex)
        {
            bool found = false;
            double sampleFrequency = 0d;
            if (seriesIndex <= TimeDataList.Count && TimeDataList[seriesIndex - 1].Count > 2)
            {
                double samplePeriod = TimeDataList[seriesIndex - 1][1] - TimeDataList[seriesIndex - 1][0];
                sampleFrequency = 1d / samplePeriod;
                found = true;
            }
            if (!found)
            {
                sampleFrequency = Convert.ToDouble(Analyzer.AcSampleFrequency.ToString());
            }
            string value = ZalvoRio.MiviVo.GetValueFromKeyValueString(rlChart3.Series[seriesIndex].CustomProperties, "Fs", ',');
            if (value != "")
            {
                sampleFrequency = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            return sampleFrequency;
        }

        /// <summary>
        /// Returns the stored moving-average window, or 2, the same default ExecuteTransient uses
        /// when no switching frequency is known.
        /// </summary>
        public int GetSeriesWindowSize(int seriesIndex)
        {
            int windowSize = 2;
            string value = ZalvoRio.MiviVo.GetValueFromKeyValueString(rlChart3.Series[seriesIndex].CustomProperties, "WindowSize", ',');
            if (value != "")
            {
                windowSize = Convert.ToInt32(value);
            }
            return windowSize;
        }
    }
}
