/*
 * Saves the state of a Windows Forms control tree to an XML file and later restores that state
 * onto a control tree of the same shape that has already been built. Serialise opens the writer
 * and hands the root to AddChildControls. AddChildControls walks each non-Label child, writes one
 * Control element per child with type-specific child elements, and recurses into nested controls.
 * Deserialise loads the file and passes each top-level Control element to SetControlProperties,
 * which finds the matching live control by name, parent name and exact type name, assigns its
 * values and then its visibility, and then recurses. The static skipData flag is set by both entry
 * points and decides whether chart points are written and read in full or only as extents.
 * GetXMLNode returns the saved element for one named control without applying it to a form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BrineLix;
using ZalvoRio;
using System.Windows.Forms.DataVisualization.Charting;

namespace EvroRen
{
    /// <summary>
    /// Every member used by the save and load paths is static, so callers never need an instance;
    /// Serialise, Deserialise and GetXMLNode each open the file themselves.
    /// </summary>
    public class RLFormSerializer
    {
        /// <summary>
        /// Shared between the public entry points and the recursive helpers: each call to Serialise
        /// or Deserialise overwrites it, and the chart branches read it partway through the walk,
        /// so it holds whichever value the most recent of those calls set. GetXMLNode neither sets
        /// nor reads it.
        /// </summary>
        public static bool skipData;

        /// <summary>
        /// Writes the controls inside c, not c itself, below a single ChildForm root element,
        /// creating or overwriting XmlFileName. With SkipData true, each chart series stores only
        /// its x and y extents as two points instead of every point, which keeps large plots small
        /// but does not keep the data itself.
        /// </summary>
        public static void Serialise(Control c, string XmlFileName, bool SkipData = false)
        {
            skipData = SkipData; // This sets the global so I can use it the AddChildControls fuction.
            XmlTextWriter xmlSerialisedForm = new XmlTextWriter(XmlFileName, Encoding.Default);
            xmlSerialisedForm.Formatting = Formatting.Indented;

            // This declaration becomes the document's first child node, which is why Deserialise
            // and GetXMLNode take ChildNodes[1] as the ChildForm element; XmlDocument.Load
            // discards the indentation whitespace by default, so nothing else sits between them.
            xmlSerialisedForm.WriteStartDocument();
            xmlSerialisedForm.WriteStartElement("ChildForm");

            // If you need to add special control serialisation code, 
            // you should change the AddChildControl method

            AddChildControls(xmlSerialisedForm, c);

            // The first call closes ChildForm and the second the document; Flush and Close then
            // push the buffered text to disk and release the file so it can be read back straight
            // away.
            xmlSerialisedForm.WriteEndElement();
            xmlSerialisedForm.WriteEndDocument();
            xmlSerialisedForm.Flush();
            xmlSerialisedForm.Close();
        }

        /// <summary>
        /// Writes one Control element per child of c and recurses for nested children, so the XML
        /// nesting mirrors the control tree, except that SplitContainer panels are folded into
        /// their container. Each element carries Type and Name attributes, followed by
        /// type-specific child elements, a Visible element and then any nested Control elements, in
        /// that order.
        /// </summary>
        private static void AddChildControls(XmlTextWriter xmlSerialisedForm, Control c)
        {
            // Only c.Controls is enumerated here; deeper levels are reached by the recursive calls
            // at the end of the loop body, so at every level the output follows the order of the
            // Controls collection.
            foreach (Control cCurrent in c.Controls)
            {
                // A Label and everything inside it produce no XML at all, so on load those
                // controls keep whatever state they already had.
                if (!(cCurrent is Label))
                {
                    // This adds the attributes that are common for all controls
                    xmlSerialisedForm.WriteStartElement("Control");
                    // The full runtime type name, e.g. System.Windows.Forms.TextBox, is what
                    // SetControlProperties compares against both the live control and its switch
                    // cases; a control of a derived class is written under its own class name and
                    // so matches none of those cases on load.
                    xmlSerialisedForm.WriteAttributeString("Type", cCurrent.GetType().ToString());
                    xmlSerialisedForm.WriteAttributeString("Name", cCurrent.Name);

                    // The code from here on can be modified however makes sense 
                    // for the kind of serialisation you are trying to do            
                    if (cCurrent is TextBox)
                        xmlSerialisedForm.WriteElementString("Text", ((TextBox)cCurrent).Text);
                    else if (cCurrent is TabControl)
                        xmlSerialisedForm.WriteElementString("SelectedIndex", ((TabControl)cCurrent).SelectedIndex.ToString(CultureInfo.InvariantCulture));
                    else if (cCurrent is ComboBox)
                    {
                        // This is a little complicated, all the items need to be written into an array to be saved
                        string s = "";
                        // Items are joined with commas using ToString, so items A, B and C give
                        // "A,B,C" and no items give an empty string. The reader splits on commas,
                        // so an item whose text contains a comma comes back as separate items, and
                        // non-string items come back as strings.
                        for (int i = 0; i < ((ComboBox)cCurrent).Items.Count; i++)
                        {
                            s = s + ((ComboBox)cCurrent).Items[i].ToString();
                            if (i < ((ComboBox)cCurrent).Items.Count - 1)
                                s = s + ",";
                        }
                        // The reader rebuilds the list from Items alone and does not read
                        // ItemCount.
                        xmlSerialisedForm.WriteElementString("ItemCount", ((ComboBox)cCurrent).Items.Count.ToString(CultureInfo.InvariantCulture));
                        xmlSerialisedForm.WriteElementString("Items", s);
                        xmlSerialisedForm.WriteElementString("Text", ((ComboBox)cCurrent).Text);
                        // SelectedIndex is -1 when nothing is selected; the reader assigns it
                        // inside a try block, so an index that the rebuilt list cannot hold is
                        // ignored.
                        xmlSerialisedForm.WriteElementString("SelectedIndex", ((ComboBox)cCurrent).SelectedIndex.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (cCurrent is ListBox)
                    {
                        ListBox lbCurrent = (ListBox)cCurrent;
                        // With no selection a single -1 element is written; otherwise one
                        // SelectedIndex element is written per selected index, e.g. selections at
                        // 1 and 4 give two elements holding 1 and 4. The reader collects them all
                        // with SelectNodes.
                        if (lbCurrent.SelectedIndex == -1)
                            xmlSerialisedForm.WriteElementString("SelectedIndex", "-1");
                        else
                        {
                            for (int i = 0; i < lbCurrent.SelectedIndices.Count; i++)
                                xmlSerialisedForm.WriteElementString("SelectedIndex",
                                    lbCurrent.SelectedIndices[i].ToString(CultureInfo.InvariantCulture));
                        }
                    }
                    else if (cCurrent is CheckBox)
                        xmlSerialisedForm.WriteElementString("Checked", ((CheckBox)cCurrent).Checked.ToString(CultureInfo.InvariantCulture));
                    else if (cCurrent is RadioButton)
                        xmlSerialisedForm.WriteElementString("Checked", ((RadioButton)cCurrent).Checked.ToString(CultureInfo.InvariantCulture));
                    else if (cCurrent is RLEngineeringEdit)
                        xmlSerialisedForm.WriteElementString("Value", ((RLEngineeringEdit)cCurrent).Value.ToString(CultureInfo.InvariantCulture));
                    else if (cCurrent is RLTitleNumEdit)
                        xmlSerialisedForm.WriteElementString("Value", ((RLTitleNumEdit)cCurrent).Value.ToString(CultureInfo.InvariantCulture));
                    else if (cCurrent is RLNumberComboBox)
                        xmlSerialisedForm.WriteElementString("Value", ((RLNumberComboBox)cCurrent).Value.ToString(CultureInfo.InvariantCulture));
                    else if (cCurrent is RLDataPanel)
                    {
                        // The panel is written as Description, RowCount, ColumnCount,
                        // ColumnDataNames and RowNames as comma-joined lists, followed by Row_0,
                        // Row_1 and so on holding each row's values; Deserialise relies on
                        // RowCount to know how many Row_i elements to look for.
                        RLDataPanel rlCurrent = (RLDataPanel)cCurrent;
                        string s = "";
                        // A null Description becomes an empty element, so on load the panel
                        // receives an empty string rather than null.
                        if (rlCurrent.Description != null)
                            s = rlCurrent.Description;
                        xmlSerialisedForm.WriteElementString("Description", s.ToString(CultureInfo.InvariantCulture));
                        // RowCount sets the loop bound on load; the columns themselves are rebuilt
                        // from ColumnDataNames.
                        xmlSerialisedForm.WriteElementString("RowCount", rlCurrent.RowCount.ToString(CultureInfo.InvariantCulture));
                        xmlSerialisedForm.WriteElementString("ColumnCount", rlCurrent.ColumnCount.ToString(CultureInfo.InvariantCulture));
                        // Now write the columnDataNames
                        s = "";
                        // Column names are comma-joined, so a name that contains a comma turns
                        // into extra columns when the reader splits the list.
                        for (int i = 0; i < rlCurrent.ColumnDataNames.Count; i++)
                        {
                            s = s + rlCurrent.ColumnDataNames[i];
                            if (i < rlCurrent.ColumnDataNames.Count - 1)
                                s = s + ",";
                        }
                        xmlSerialisedForm.WriteElementString("ColumnDataNames", s);
                        // Now write the rowNames
                        s = "";
                        // Row names use the same comma join; the reader indexes this list by row
                        // number, so it must have at least RowCount entries for every row to load.
                        for (int i = 0; i < rlCurrent.RowNames.Count; i++)
                        {
                            s = s + rlCurrent.RowNames[i];
                            if (i < rlCurrent.RowNames.Count - 1)
                                s = s + ",";
                        }
                        xmlSerialisedForm.WriteElementString("RowNames", s);
                        // Write the rowData
                        for (int i = 0; i < rlCurrent.RowCount; i++)
                        {
                            // Each row's doubles are written with the invariant culture, so the
                            // decimal separator is a dot and never clashes with the comma between
                            // values; a row holding 1.5 and 2 becomes "1.5,2".
                            s = "";
                            // Rows may differ in length; each row is written with however many
                            // values it holds.
                            for (int j = 0; j < rlCurrent.RowData[i].Count; j++)
                            {
                                s = s + rlCurrent.RowData[i][j].ToString(CultureInfo.InvariantCulture);
                                if (j < rlCurrent.RowData[i].Count - 1)
                                    s = s + ",";
                            }
                            // Element names carry the row number, e.g. Row_0 and Row_1, which the
                            // reader rebuilds from its own counter up to RowCount.
                            xmlSerialisedForm.WriteElementString("Row_" + i.ToString(CultureInfo.InvariantCulture), s);
                        }
                    }
                    else if (cCurrent is RLChart)
                    {
                        // Chart state is saved as the title, chart type, ScopeChartArea and
                        // FirstCursorView, then the settings for each chart area, each series with
                        // its points, the cursors, the selectable annotations, and finally the
                        // colours of the YOffset and Y2Offset annotations.
                        RLChart chartC = (RLChart)cCurrent;
                        // Only the first title is kept; a chart with no titles still writes an
                        // empty Title element.
                        if (chartC.Titles.Count > 0)
                            xmlSerialisedForm.WriteElementString("Title", chartC.Titles[0].Text.ToString(CultureInfo.InvariantCulture));
                        else
                            xmlSerialisedForm.WriteElementString("Title", "");
                        // The chart-level ChartType is taken from the first series, and is empty
                        // when there is no series. The reader does not use this element; each
                        // series carries its own ChartType.
                        if (chartC.Series.Count > 0)
                            xmlSerialisedForm.WriteElementString("ChartType", chartC.Series[0].ChartType.ToString(CultureInfo.InvariantCulture));
                        else
                            xmlSerialisedForm.WriteElementString("ChartType", "");
                        // These go through ToString with the invariant culture, and the reader
                        // parses them back with Convert.ToInt16 and Convert.ToBoolean
                        // respectively.
                        xmlSerialisedForm.WriteElementString("ScopeChartArea", chartC.ScopeChartArea.ToString(CultureInfo.InvariantCulture));
                        xmlSerialisedForm.WriteElementString("FirstCursorView", chartC.FirstCursorView.ToString(CultureInfo.InvariantCulture));
                        // The chart areas
                        xmlSerialisedForm.WriteElementString("ChartAreaCount", chartC.ChartAreas.Count.ToString(CultureInfo.InvariantCulture));
                        // For each chart area i, seven elements are written, and each packs the
                        // four axes in the fixed order X, X2, Y, Y2 separated by commas, e.g. an
                        // AxisMinimum0 of "0,0,-10,0". The reader uses the same order and ignores
                        // any entry with fewer than four parts.
                        for (int i = 0; i < chartC.ChartAreas.Count; i++)
                        {
                            string s = "";
                            // Titles are joined without escaping, so a title that itself contains
                            // a comma shifts the later titles by one on load, and only the first
                            // four parts are used.
                            s = chartC.ChartAreas[i].AxisX.Title + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.Title + ",";
                            s = s + chartC.ChartAreas[i].AxisY.Title + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.Title;
                            xmlSerialisedForm.WriteElementString("AxisTitle" + i.ToString(CultureInfo.InvariantCulture), s);
                            s = "";
                            s = chartC.ChartAreas[i].AxisX.Minimum.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.Minimum.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY.Minimum.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.Minimum.ToString(CultureInfo.InvariantCulture);
                            xmlSerialisedForm.WriteElementString("AxisMinimum" + i.ToString(CultureInfo.InvariantCulture), s);
                            s = "";
                            s = chartC.ChartAreas[i].AxisX.Maximum.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.Maximum.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY.Maximum.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.Maximum.ToString(CultureInfo.InvariantCulture);
                            xmlSerialisedForm.WriteElementString("AxisMaximum" + i.ToString(CultureInfo.InvariantCulture), s);
                            s = "";
                            s = chartC.ChartAreas[i].AxisX.Interval.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.Interval.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY.Interval.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.Interval.ToString(CultureInfo.InvariantCulture);
                            xmlSerialisedForm.WriteElementString("AxisInterval" + i.ToString(CultureInfo.InvariantCulture), s);
                            s = "";
                            // Colours are stored as the signed 32-bit ARGB value, e.g. opaque red
                            // is -65536, and are rebuilt with Color.FromArgb, which keeps the
                            // channel values but not any colour name.
                            s = chartC.ChartAreas[i].AxisX.TitleForeColor.ToArgb().ToString() + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.TitleForeColor.ToArgb().ToString() + ",";
                            s = s + chartC.ChartAreas[i].AxisY.TitleForeColor.ToArgb().ToString() + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.TitleForeColor.ToArgb().ToString();
                            xmlSerialisedForm.WriteElementString("TitleForeColor" + i.ToString(CultureInfo.InvariantCulture), s);
                            s = "";
                            s = chartC.ChartAreas[i].AxisX.LabelStyle.ForeColor.ToArgb().ToString() + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.LabelStyle.ForeColor.ToArgb().ToString() + ",";
                            s = s + chartC.ChartAreas[i].AxisY.LabelStyle.ForeColor.ToArgb().ToString() + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.LabelStyle.ForeColor.ToArgb().ToString();
                            xmlSerialisedForm.WriteElementString("LabelStyleForeColor" + i.ToString(CultureInfo.InvariantCulture), s);
                            s = "";
                            // The Enabled flags are written as True or False, which
                            // Convert.ToBoolean parses back on load.
                            s = chartC.ChartAreas[i].AxisX.LabelStyle.Enabled.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisX2.LabelStyle.Enabled.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY.LabelStyle.Enabled.ToString(CultureInfo.InvariantCulture) + ",";
                            s = s + chartC.ChartAreas[i].AxisY2.LabelStyle.Enabled.ToString(CultureInfo.InvariantCulture);
                            xmlSerialisedForm.WriteElementString("LabelStyleEnabled" + i.ToString(CultureInfo.InvariantCulture), s);
                        }
                        // The series
                        xmlSerialisedForm.WriteElementString("SeriesCount", chartC.Series.Count.ToString(CultureInfo.InvariantCulture));
                        // Each series gets its own SeriesN element that wraps its settings and
                        // points, unlike the flat chart-level elements above; SeriesCount tells
                        // the reader how many to look for.
                        for (int i = 0; i < chartC.Series.Count; i++)
                        {
                            xmlSerialisedForm.WriteStartElement("Series" + i.ToString(CultureInfo.InvariantCulture));
                            // ChartType is stored by enum name, e.g. Line or FastLine; on load
                            // only FastLine is recognised, and every other name becomes Line.
                            xmlSerialisedForm.WriteElementString("ChartType", chartC.Series[i].ChartType.ToString());
                            xmlSerialisedForm.WriteElementString("ChartArea", chartC.Series[i].ChartArea.ToString(CultureInfo.InvariantCulture));
                            // CustomProperties is the chart library's own string of name=value
                            // pairs and is assigned back unchanged on load.
                            xmlSerialisedForm.WriteElementString("CustomProperties", chartC.Series[i].CustomProperties.ToString(CultureInfo.InvariantCulture));
                            // Axis types are written as enum names; the reader treats Primary as
                            // primary and any other text as secondary.
                            xmlSerialisedForm.WriteElementString("YAxisType", chartC.Series[i].YAxisType.ToString());
                            xmlSerialisedForm.WriteElementString("XAxisType", chartC.Series[i].XAxisType.ToString());
                            // Name and AxisLabel are plain strings written without any culture
                            // formatting.
                            xmlSerialisedForm.WriteElementString("SeriesName", chartC.Series[i].Name);
                            xmlSerialisedForm.WriteElementString("SeriesAxisLabel", chartC.Series[i].AxisLabel);
                            xmlSerialisedForm.WriteElementString("SeriesVisibleInLegend", chartC.Series[i].IsVisibleInLegend.ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("SeriesEnabled", chartC.Series[i].Enabled.ToString(CultureInfo.InvariantCulture));
                            // BorderWidth is written as an integer and parsed back with
                            // Convert.ToInt16.
                            xmlSerialisedForm.WriteElementString("BorderWidth", chartC.Series[i].BorderWidth.ToString(CultureInfo.InvariantCulture));
                            // Point collection
                            xmlSerialisedForm.WriteElementString("PointCount", chartC.Series[i].Points.Count.ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteStartElement("PointCollection");
                            string tempstr;
                            string s;
                            // Both branches write Point elements of the form x,y inside
                            // PointCollection, so the reader loads either layout the same way.
                            if (!skipData)
                            {
                                // Only the first Y value of each point is kept, so a series with
                                // several Y values per point keeps just the first.
                                for (int j = 0; j < chartC.Series[i].Points.Count; j++)
                                {
                                    tempstr = "Point";
                                    // E4 keeps five significant digits in scientific notation,
                                    // e.g. 1234.5678 becomes 1.2346E+003, so reloaded values are
                                    // rounded to that precision.
                                    s = chartC.Series[i].Points[j].XValue.ToString("E4", CultureInfo.InvariantCulture);
                                    s = s + ",";
                                    s = s + chartC.Series[i].Points[j].YValues[0].ToString("E4", CultureInfo.InvariantCulture);
                                    xmlSerialisedForm.WriteElementString(tempstr, s);
                                }
                            }
                            else
                            {
                                // Get the extents of the data and save the x min and max and the y min and max
                                double xMax = Double.MinValue;
                                // Starting the minimum at MaxValue and the maximum at MinValue
                                // lets the first point set all four values; a series with no
                                // points leaves them unchanged, and the two written points then
                                // carry these starting values.
                                double xMin = Double.MaxValue;
                                double yMax = Double.MinValue;
                                double yMin = Double.MaxValue;
                                for (int j = 0; j < chartC.Series[i].Points.Count; j++)
                                {

                                    // X and Y extents are tracked independently, so points (1,5),
                                    // (3,2) and (2,9) give x from 1 to 3 and y from 2 to 9.
                                    if (chartC.Series[i].Points[j].XValue > xMax)
                                        xMax = chartC.Series[i].Points[j].XValue;
                                    if (chartC.Series[i].Points[j].XValue < xMin)
                                        xMin = chartC.Series[i].Points[j].XValue;

                                    if (chartC.Series[i].Points[j].YValues[0] > yMax)
                                        yMax = chartC.Series[i].Points[j].YValues[0];
                                    if (chartC.Series[i].Points[j].YValues[0] < yMin)
                                        yMin = chartC.Series[i].Points[j].YValues[0];
                                }
                                // Write the first two points
                                tempstr = "Point";
                                // The first point written is (xMin, yMin) and the second is (xMax,
                                // yMax), the corners of the bounding box rather than actual data
                                // points; for the example above they are 1.0000E+000,2.0000E+000
                                // and 3.0000E+000,9.0000E+000.
                                s = xMin.ToString("E4", CultureInfo.InvariantCulture);
                                s = s + ",";
                                s = s + yMin.ToString("E4", CultureInfo.InvariantCulture);
                                xmlSerialisedForm.WriteElementString(tempstr, s);
                                s = xMax.ToString("E4", CultureInfo.InvariantCulture);
                                s = s + ",";
                                s = s + yMax.ToString("E4", CultureInfo.InvariantCulture);
                                xmlSerialisedForm.WriteElementString(tempstr, s);
                            }
                            // The first call closes PointCollection and the second closes this
                            // SeriesN element; without both, the following series would be nested
                            // inside this one.
                            xmlSerialisedForm.WriteEndElement();
                            xmlSerialisedForm.WriteEndElement();
                        }
                        // rlChart.Cursors
                        int cterCount = chartC.cursors.Count;
                        // The cursor fields are flat elements named Cursor0Index0, Cursor0XValue
                        // and so on; the reader indexes the target chart's cursors directly, so
                        // that chart needs at least CursorCount cursors.
                        xmlSerialisedForm.WriteElementString("CursorCount", cterCount.ToString(CultureInfo.InvariantCulture));
                        for (int j = 0; j < cterCount; j++)
                        {
                            // The two SeriesIndex entries are passed back together to
                            // SetCursorSeries on load.
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Index0", chartC.cursors[j].SeriesIndex[0].ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Index1", chartC.cursors[j].SeriesIndex[1].ToString(CultureInfo.InvariantCulture));
                            // Positions are written with the invariant culture; on load they go to
                            // Update only when both XValue and YValue are found.
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "XValue", chartC.cursors[j].XMousePosition.ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "YValue", chartC.cursors[j].YMousePosition.ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Visible", chartC.cursors[j].Visible.ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "SnapToData", chartC.cursors[j].SnapToData.ToString(CultureInfo.InvariantCulture));
                            // Three Units entries are written per cursor, and the reader restores
                            // each one only if its element exists.
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Units0", chartC.cursors[j].Units[0].ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Units1", chartC.cursors[j].Units[1].ToString(CultureInfo.InvariantCulture));
                            xmlSerialisedForm.WriteElementString("Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Units2", chartC.cursors[j].Units[2].ToString(CultureInfo.InvariantCulture));
                        }
                        // The annotations
                        int indexer = 0;
                        // This first pass only counts the annotations that have AllowSelecting
                        // set; the second pass applies the same test, so AnnotationCount equals
                        // the number of AnnotationN elements written.
                        for (int i = 0; i < chartC.Annotations.Count; i++)
                        {
                            if (chartC.Annotations[i].AllowSelecting)
                                indexer++;
                        }
                        xmlSerialisedForm.WriteElementString("AnnotationCount", indexer.ToString(CultureInfo.InvariantCulture));
                        int annotationIndex = 0;
                        // annotationIndex advances only for annotations that are written, so the
                        // elements are numbered 0, 1, 2 with no gaps even when skipped annotations
                        // sit between them, and the reader's loop from 0 to the count depends on
                        // that.
                        for (int i = 0; i < chartC.Annotations.Count; i++)
                        {
                            if (chartC.Annotations[i].AllowSelecting)
                            {
                                string name = "Annotation" + annotationIndex.ToString(CultureInfo.InvariantCulture);
                                annotationIndex++;
                                xmlSerialisedForm.WriteStartElement(name);

                                // The short class name is the last dot-separated part of the full
                                // type name, e.g. a name ending in Charting.CalloutAnnotation
                                // gives CalloutAnnotation.
                                string[] tstr = chartC.Annotations[i].GetType().ToString().Split('.');
                                string annotationType = tstr[tstr.Length - 1];
                                // The reader compares this Type attribute against
                                // CalloutAnnotation to decide what to recreate.
                                xmlSerialisedForm.WriteAttributeString("Type", annotationType);
                                // The callout annotation (the box with the caret attached to it
                                if (annotationType == "CalloutAnnotation")
                                {
                                    // The cast to TextAnnotation reaches the text, font and
                                    // alignment properties that CalloutAnnotation inherits; these
                                    // attributes are written only for callouts, which is also the
                                    // only kind the reader recreates.
                                    TextAnnotation ta = (TextAnnotation)chartC.Annotations[i];
                                    xmlSerialisedForm.WriteAttributeString("Text", ta.Text);
                                    // Font size is a float written with the invariant culture,
                                    // e.g. 8.25, and the font style is the enum's text, e.g.
                                    // "Bold, Italic" for a combined style.
                                    xmlSerialisedForm.WriteAttributeString("FontSize", ta.Font.Size.ToString(CultureInfo.InvariantCulture));
                                    xmlSerialisedForm.WriteAttributeString("FontName", ta.Font.Name.ToString(CultureInfo.InvariantCulture));
                                    xmlSerialisedForm.WriteAttributeString("FontStyle", ta.Font.Style.ToString());
                                    xmlSerialisedForm.WriteAttributeString("Alignment", ta.Alignment.ToString());
                                }
                                // Position and size attributes are written for every selectable
                                // annotation, whatever its type.
                                xmlSerialisedForm.WriteAttributeString("X", chartC.Annotations[i].X.ToString(CultureInfo.InvariantCulture));
                                xmlSerialisedForm.WriteAttributeString("Y", chartC.Annotations[i].Y.ToString(CultureInfo.InvariantCulture));
                                xmlSerialisedForm.WriteAttributeString("Width", chartC.Annotations[i].Width.ToString(CultureInfo.InvariantCulture));
                                xmlSerialisedForm.WriteAttributeString("Height", chartC.Annotations[i].Height.ToString(CultureInfo.InvariantCulture));
                                // Colours use the same signed ARGB integer form as the axis
                                // colours.
                                xmlSerialisedForm.WriteAttributeString("BackColor", chartC.Annotations[i].BackColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                                xmlSerialisedForm.WriteAttributeString("ForeColor", chartC.Annotations[i].ForeColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                                // Closes the AnnotationN element; all of an annotation's data is
                                // held in its attributes.
                                xmlSerialisedForm.WriteEndElement();
                            }
                        }
                        // Now write the two offset annotation weights
                        for (int i = 0; i < chartC.Annotations.Count; i++)
                        {
                            // These two annotations are found by Name rather than by
                            // AllowSelecting, and their colours are written as flat elements that
                            // the reader applies by name to annotations that already exist on the
                            // target chart.
                            if (chartC.Annotations[i].Name == "YOffset")
                            {
                                xmlSerialisedForm.WriteElementString("YOffsetBackColor", chartC.Annotations[i].BackColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                                xmlSerialisedForm.WriteElementString("YOffsetForeColor", chartC.Annotations[i].ForeColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                            }
                            if (chartC.Annotations[i].Name == "Y2Offset")
                            {
                                xmlSerialisedForm.WriteElementString("Y2OffsetBackColor", chartC.Annotations["Y2Offset"].BackColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                                xmlSerialisedForm.WriteElementString("Y2OffsetForeColor", chartC.Annotations["Y2Offset"].ForeColor.ToArgb().ToString(CultureInfo.InvariantCulture));
                            }
                        }
                    }
                    else if (cCurrent is DataGridView)
                    {
                        // RowCount and ColumnCount come first because the reader needs RowCount
                        // before it looks for any RowValuesN element, and it reads ColumnCount
                        // whenever RowCount is non-zero.
                        xmlSerialisedForm.WriteElementString("RowCount", ((DataGridView)cCurrent).Rows.Count.ToString(CultureInfo.InvariantCulture));
                        xmlSerialisedForm.WriteElementString("ColumnCount", ((DataGridView)cCurrent).Columns.Count.ToString(CultureInfo.InvariantCulture));
                        int iRow = 0;
                        int iCol = 0;
                        for (iRow = 0; iRow < ((DataGridView)cCurrent).Rows.Count; iRow++)
                        {
                            // Rows become RowValues0, RowValues1 and so on, matching the reader's
                            // loop up to RowCount.
                            string elementStr = "RowValues" + iRow.ToString(CultureInfo.InvariantCulture);
                            string s = "";
                            int nCols = ((DataGridView)cCurrent).Columns.Count;
                            for (iCol = 0; iCol < nCols; iCol++)
                            {
                                // Convert.ToString with the invariant culture formats numbers with
                                // a dot and turns a null cell value into an empty string, so a row
                                // of empty cells becomes nothing but delimiters.
                                s = s + Convert.ToString(((DataGridView)cCurrent).Rows[iRow].Cells[iCol].Value, CultureInfo.InvariantCulture);
                                if (iCol < nCols - 1)
                                {
                                    // Cells are separated by a backtick rather than a comma, so
                                    // cell text that contains commas stays in one cell; for three
                                    // cells a, b and c the element holds "a`b`c".
                                    char delim = '`';
                                    s = s + delim.ToString();
                                }
                            }
                            xmlSerialisedForm.WriteElementString(elementStr, s);
                        }
                    }
                    // Get the actual visibility state of the control!
                    // The visible state is read through reflection on a non-public Control member
                    // rather than from the Visible property: GetState(2) on .NET, VisibleInternal
                    // under Mono (which has no GetState). On load this value is applied after
                    // every other property of the control.
                    MethodInfo getState = typeof(Control).GetMethod("GetState", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Because the flag is read from the control itself, a child inside a hidden
                    // parent is saved with its own setting rather than the combined value the
                    // Visible getter reports, which also depends on the parents.
                    bool realVisiblity = getState != null ? (bool)getState.Invoke(cCurrent, new object[] { 2 })
                       : (bool)typeof(Control).GetProperty("VisibleInternal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cCurrent);
                    // Visible is written after the type-specific data and before nested controls,
                    // the same order in which the reader applies values, then visibility, then
                    // children.
                    xmlSerialisedForm.WriteElementString("Visible", realVisiblity.ToString(CultureInfo.InvariantCulture));
                    // Check for Child Controls 
                    if (cCurrent.HasChildren)
                    {
                        // The two panels get no elements of their own: their children go straight
                        // under the SplitContainer element, and on load GetImmediateChildControl
                        // accepts a grandparent match under a SplitContainer so that these
                        // children are still found.
                        if (cCurrent is SplitContainer)
                        {
                            // This is a bit untidy but will work
                            AddChildControls(xmlSerialisedForm, ((SplitContainer)cCurrent).Panel1);
                            AddChildControls(xmlSerialisedForm, ((SplitContainer)cCurrent).Panel2);
                        }
                        else
                            AddChildControls(xmlSerialisedForm, cCurrent);
                    }

                    // Mark the end of the current control
                    xmlSerialisedForm.WriteEndElement();
                }
            }
        }

        public CultureInfo enUs = new CultureInfo("en-US");
        // Deserialises a form from the XML format written by Serialise(WinForm cfSerialiseForm,...)
        // Note this function does not currently recreate dynamically created controls but can 
        // populate controls on your form with any extra controls you have added to the form.
        // This means that if you create the form and add its added controls every time the form is loaded
        // the Deserialise function should set up your form as it was when it was serialised
        public static void Deserialise(Control c, string XmlFileName, bool SkipData = false)
        {
            // Sets the shared flag before any control is visited, so the chart branch of
            // SetControlProperties reads this call's value.
            skipData = SkipData;
            // A missing file is not an error: the method returns and the form keeps its current
            // state.
            if (File.Exists(XmlFileName))
            {
                XmlDocument xmlSerialisedForm = new XmlDocument();
                // Load throws on malformed XML, and nothing here catches it, so the exception
                // reaches the caller.
                xmlSerialisedForm.Load(XmlFileName);
                // Index 1 skips the XML declaration written by WriteStartDocument and lands on the
                // ChildForm element; each of its children is a top-level Control element that is
                // matched against the descendants of c.
                foreach (XmlNode n in xmlSerialisedForm.ChildNodes[1].ChildNodes)
                {
                    SetControlProperties(c, n);
                }
            }
        }

        /// <summary>
        /// Applies one Control element to the matching control beneath currentCtrl, then recurses
        /// for the element's own Control children, with the matched control as the new parent. An
        /// element whose control cannot be found, whose parent name does not match or whose type
        /// name differs is skipped together with all of its descendants.
        /// </summary>
        private static void SetControlProperties(Control currentCtrl, XmlNode n)
        {
            string Att;
            // Both attributes must exist; for an element that lacks either, the indexer returns
            // null and reading Value throws.
            string controlName = n.Attributes["Name"].Value;
            string controlType = n.Attributes["Type"].Value;

            // Find the control with the name
            Control[] refControls = new Control[0];
            // Controls.Find with true searches every descendant, not just direct children, so
            // several controls can come back when names repeat across containers; any exception
            // from the search is swallowed and leaves the empty array.
            try
            {
                refControls = currentCtrl.Controls.Find(controlName, true);
            }
            catch
            {
            }

            if (refControls.Length > 0)
            {
                // From the candidates, only one whose parent has the same Name as currentCtrl is
                // used (or, under a SplitContainer, whose grandparent does), which ties each XML
                // element to the right level of the tree.
                Control refControl = GetImmediateChildControl(refControls, currentCtrl);
                if (refControl != null)
                {
                    // Type names must match exactly, so when a control's class on the form differs
                    // from the saved one, that control and its XML children are left untouched.
                    if (refControl.GetType().ToString() == controlType)
                    {
                        // A type with no case here, such as Panel or GroupBox, has only its
                        // visibility and its children restored after the switch.
                        switch (controlType)
                        {
                            // The Text element is written for every TextBox; if it is absent,
                            // n["Text"] is null and this assignment throws.
                            case "System.Windows.Forms.TextBox":
                                ((TextBox)refControl).Text = n["Text"].InnerText;
                                break;
                            // The selected tab is changed only when a SelectedIndex element
                            // exists.
                            case "System.Windows.Forms.TabControl":
                                Att = "SelectedIndex";
                                if (n[Att] != null)
                                    ((TabControl)refControl).SelectedIndex = Convert.ToInt32(n["SelectedIndex"].InnerText, CultureInfo.InvariantCulture);
                                break;
                            // If Items is present the list is replaced by the stored items;
                            // otherwise only Text is restored. In either case a stored
                            // SelectedIndex is applied afterwards.
                            case "System.Windows.Forms.ComboBox":
                                Att = "Items";
                                // Reconstruct the Joined array first
                                if (n[Att] != null)
                                {
                                    // Splitting an empty Items string yields one empty string, so
                                    // a combo that was saved with no items reloads with a single
                                    // blank item.
                                    string[] s = n["Items"].InnerText.Split(',');
                                    ((ComboBox)refControl).Items.Clear();
                                    ((ComboBox)refControl).Items.AddRange(s);
                                }
                                else
                                    ((ComboBox)refControl).Text = n["Text"].InnerText;
                                // An index that does not fit the rebuilt list, or a missing
                                // element, throws inside this try and is ignored, leaving the
                                // selection as it was.
                                try
                                {
                                    ((ComboBox)refControl).SelectedIndex = Convert.ToInt32(n["SelectedIndex"].InnerText, CultureInfo.InvariantCulture);
                                }
                                catch
                                {
                                }

                                break;
                            case "System.Windows.Forms.ListBox":
                                // Some list boxes have a multiple selection
                                ListBox lb = (ListBox)refControl;
                                // Only writes the list's name to the debug output; it has no
                                // effect on the restore.
                                Debug.WriteLine("Single = " + lb.Name);
                                Att = "SelectedIndex";
                                // SelectNodes returns every SelectedIndex element, and each index
                                // is assigned in turn; in a single-selection list each assignment
                                // replaces the previous one, so the last index stays selected, and
                                // a stored -1 clears the selection.
                                XmlNodeList lbXML = n.SelectNodes(Att);
                                for (int i = 0; i < lbXML.Count; i++)
                                    lb.SelectedIndex = Convert.ToInt32(lbXML[i].InnerText, CultureInfo.InvariantCulture);
                                break;
                            // Checked is written as True or False and parsed back with
                            // Convert.ToBoolean; a missing element leaves the box unchanged.
                            case "System.Windows.Forms.CheckBox":
                                Att = "Checked";
                                if (n[Att] != null)
                                {
                                    ((CheckBox)refControl).Checked = Convert.ToBoolean(n["Checked"].InnerText,
                                    CultureInfo.InvariantCulture);
                                }
                                break;
                            // Unlike the CheckBox case there is no existence check, so the Checked
                            // element must be present.
                            case "System.Windows.Forms.RadioButton":
                                // Changed to allocate the value of the checked element rather than 1.
                                ((RadioButton)refControl).Checked = Convert.ToBoolean(n["Checked"].InnerText, CultureInfo.InvariantCulture);
                                break;
                            // Value is parsed with the invariant culture to match how Serialise
                            // wrote it.
                            case "BrineLix.RLEngineeringEdit":
                                ((RLEngineeringEdit)refControl).Value = Convert.ToDouble(n["Value"].InnerText, CultureInfo.InvariantCulture);
                                break;
                            case "BrineLix.RLTitleNumEdit":
                                ((RLTitleNumEdit)refControl).Value = Convert.ToDouble(n["Value"].InnerText, CultureInfo.InvariantCulture);
                                break;
                            // Serialise writes only Value for this type, so files it produces take
                            // the Value branch; SelectedIndex is used instead whenever an element
                            // with that name is present.
                            case "BrineLix.RLNumberComboBox":
                                Att = "SelectedIndex";
                                if (n[Att] != null)
                                {
                                    ((RLNumberComboBox)refControl).SelectedIndex = Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    Att = "Value";
                                    if (n[Att] != null)
                                    {
                                        ((RLNumberComboBox)refControl).Value = Convert.ToDouble(n[Att].InnerText, CultureInfo.InvariantCulture);
                                    }
                                }
                                break;
                            // Order matters here: ClearAll empties the panel, columns are added
                            // from ColumnDataNames, and only then are rows added, each with
                            // AddNewRow followed by its cell values through AddRowData.
                            case "BrineLix.RLDataPanel":
                                Att = "Description";
                                int numRows = 0;
                                if (n[Att] != null)
                                {
                                    ((RLDataPanel)refControl).Description = n[Att].InnerText;
                                }
                                // numRows stays 0 if RowCount is missing, and then no rows are
                                // rebuilt.
                                Att = "RowCount";
                                if (n[Att] != null)
                                {
                                    numRows = Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture);
                                }
                                Att = "ColumnCount";
                                if (n[Att] != null)
                                {
                                    int nCols = Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture);
                                }
                                ((RLDataPanel)refControl).ClearAll(); // This removes all the row's and col's

                                // Reconstruct the Columns
                                Att = "ColumnDataNames";
                                // Each comma-separated name becomes one column; an empty list
                                // still adds one column with an empty name, because splitting an
                                // empty string gives one element.
                                if (n[Att] != null)
                                {
                                    string[] s = n[Att].InnerText.Split(',');
                                    for (int i = 0; i < s.Length; i++)
                                        ((RLDataPanel)refControl).AddColumn(s[i]);
                                }
                                Att = "RowNames";
                                // rowNamesXML is indexed by row number below, so it needs at least
                                // numRows entries; without a RowNames element it stays empty.
                                string[] rowNamesXML = new string[0];
                                if (n[Att] != null)
                                {
                                    rowNamesXML = n[Att].InnerText.Split(',');
                                }
                                // Reconstruct the rows
                                for (int i = 0; i < numRows; i++)
                                {
                                    // A missing Row_i element skips that row, and the names of
                                    // later rows do not shift because the index still advances.
                                    Att = "Row_" + i.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        // The row is created first so the following AddRowData
                                        // calls fill it; each value is parsed with the invariant
                                        // culture, so "1.5,2" adds 1.5 and then 2.0.
                                        string[] s = n[Att].InnerText.Split(',');
                                        ((RLDataPanel)refControl).AddNewRow(rowNamesXML[i]);
                                        // Add the data for each cell
                                        for (int j = 0; j < s.Length; j++)
                                            ((RLDataPanel)refControl).AddRowData(Convert.ToDouble(s[j], CultureInfo.InvariantCulture));
                                    }
                                }
                                break;
                            case "EvroRen.RLChart":
                                // The target chart must already have the areas, cursors and
                                // YOffset and Y2Offset annotations that the file refers to,
                                // because they are addressed directly; only series and callout
                                // annotations are created here.
                                RLChart rlChartCurrent = (RLChart)refControl;
                                Att = "Title";
                                // The title is restored only onto an existing first title; on a
                                // chart with no titles the element is ignored.
                                if ((n[Att] != null) && (rlChartCurrent.Titles.Count > 0))
                                    rlChartCurrent.Titles[0].Text = n[Att].InnerText;
                                Att = "FirstCursorView";
                                if (n[Att] != null)
                                    rlChartCurrent.FirstCursorView = Convert.ToBoolean(n[Att].InnerText, CultureInfo.InvariantCulture);
                                Att = "ScopeChartArea";
                                if (n[Att] != null)
                                    rlChartCurrent.ScopeChartArea = Convert.ToInt16(n[Att].InnerText,CultureInfo.InvariantCulture);
                                int numAreas = 0;
                                Att = "ChartAreaCount";
                                // numAreas stays 0 without ChartAreaCount, which skips every
                                // per-area setting.
                                if (n[Att] != null)
                                    numAreas = Convert.ToInt16(n[Att].InnerText,CultureInfo.InvariantCulture);
                                // Areas are addressed by position, so saved area i is applied to
                                // the target chart's area i.
                                for (int iii = 0; iii < numAreas; iii++)
                                {
                                    Att = "AxisTitle" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        // The four-part check guards the indexing below; an entry
                                        // with fewer parts leaves those axes unchanged.
                                        if (s.Length >= 4)
                                        {
                                            rlChartCurrent.ChartAreas[iii].AxisX.Title = s[0];
                                            rlChartCurrent.ChartAreas[iii].AxisX2.Title = s[1];
                                            rlChartCurrent.ChartAreas[iii].AxisY.Title = s[2];
                                            rlChartCurrent.ChartAreas[iii].AxisY2.Title = s[3];
                                        }
                                    }
                                    Att = "AxisMinimum" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        if (s.Length >= 4)
                                        {
                                            // Values are parsed with the invariant culture in X,
                                            // X2, Y, Y2 order, matching the writer.
                                            rlChartCurrent.ChartAreas[iii].AxisX.Minimum = Convert.ToDouble(s[0], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisX2.Minimum = Convert.ToDouble(s[1], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY.Minimum = Convert.ToDouble(s[2], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY2.Minimum = Convert.ToDouble(s[3], CultureInfo.InvariantCulture);
                                        }
                                    }
                                    Att = "AxisMaximum" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        if (s.Length >= 4)
                                        {
                                            rlChartCurrent.ChartAreas[iii].AxisX.Maximum = Convert.ToDouble(s[0], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisX2.Maximum = Convert.ToDouble(s[1], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY.Maximum = Convert.ToDouble(s[2], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY2.Maximum = Convert.ToDouble(s[3], CultureInfo.InvariantCulture);
                                        }
                                    }
                                    Att = "AxisInterval" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        if (s.Length >= 4)
                                        {
                                            rlChartCurrent.ChartAreas[iii].AxisX.Interval = Convert.ToDouble(s[0], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisX2.Interval = Convert.ToDouble(s[1], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY.Interval = Convert.ToDouble(s[2], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY2.Interval = Convert.ToDouble(s[3], CultureInfo.InvariantCulture);
                                        }
                                    }
                                    Att = "TitleForeColor" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        if (s.Length >= 4)
                                        {
                                            // Each colour string is the signed ARGB integer
                                            // written by Serialise, turned back into a Color with
                                            // Color.FromArgb.
                                            rlChartCurrent.ChartAreas[iii].AxisX.TitleForeColor = Color.FromArgb(Convert.ToInt32(s[0],CultureInfo.InvariantCulture));
                                            rlChartCurrent.ChartAreas[iii].AxisX2.TitleForeColor = Color.FromArgb(Convert.ToInt32(s[1], CultureInfo.InvariantCulture));
                                            rlChartCurrent.ChartAreas[iii].AxisY.TitleForeColor = Color.FromArgb(Convert.ToInt32(s[2], CultureInfo.InvariantCulture));
                                            rlChartCurrent.ChartAreas[iii].AxisY2.TitleForeColor = Color.FromArgb(Convert.ToInt32(s[3], CultureInfo.InvariantCulture));
                                        }
                                    }
                                    Att = "LabelStyleForeColor" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        if (s.Length >= 4)
                                        {
                                            rlChartCurrent.ChartAreas[iii].AxisX.LabelStyle.ForeColor = Color.FromArgb(Convert.ToInt32(s[0], CultureInfo.InvariantCulture));
                                            rlChartCurrent.ChartAreas[iii].AxisX2.LabelStyle.ForeColor = Color.FromArgb(Convert.ToInt32(s[1], CultureInfo.InvariantCulture));
                                            rlChartCurrent.ChartAreas[iii].AxisY.LabelStyle.ForeColor = Color.FromArgb(Convert.ToInt32(s[2], CultureInfo.InvariantCulture));
                                            rlChartCurrent.ChartAreas[iii].AxisY2.LabelStyle.ForeColor = Color.FromArgb(Convert.ToInt32(s[3], CultureInfo.InvariantCulture));
                                        }
                                    }
                                    Att = "LabelStyleEnabled" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        string[] s = n[Att].InnerText.Split(',');
                                        if (s.Length >= 4)
                                        {
                                            rlChartCurrent.ChartAreas[iii].AxisX.LabelStyle.Enabled = Convert.ToBoolean(s[0], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisX2.LabelStyle.Enabled = Convert.ToBoolean(s[1], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY.LabelStyle.Enabled = Convert.ToBoolean(s[2], CultureInfo.InvariantCulture);
                                            rlChartCurrent.ChartAreas[iii].AxisY2.LabelStyle.Enabled = Convert.ToBoolean(s[3], CultureInfo.InvariantCulture);
                                        }
                                    }
                                }
                                int numSeries = 0;
                                Att = "SeriesCount";
                                if (n[Att] != null)
                                {
                                    numSeries = Convert.ToInt16(n[Att].InnerText,CultureInfo.InvariantCulture);
                                    // Existing series are removed only when SeriesCount is
                                    // present; a file without it leaves the chart's current series
                                    // and points alone.
                                    rlChartCurrent.Series.Clear();
                                }
                                for (int iii = 0; iii < numSeries; iii++)
                                {
                                    Att = "Series" + iii.ToString(CultureInfo.InvariantCulture);
                                    if (n[Att] != null)
                                    {
                                        XmlNode nSeries = n[Att];
                                        // The series is added under a placeholder name and then
                                        // addressed by index iii, so it must land at position iii
                                        // after the Clear; its stored name is applied further
                                        // down.
                                        rlChartCurrent.Series.Add("Series" + iii.ToString(CultureInfo.InvariantCulture));
                                        // Line is the default when the file has no ChartType
                                        // element.
                                        rlChartCurrent.Series[iii].ChartType = SeriesChartType.Line;
                                        Att = "ChartArea";
                                        if (nSeries[Att] != null)
                                        {
                                            string ss = nSeries[Att].InnerText;
                                            rlChartCurrent.Series[iii].ChartArea = ss;
                                        }
                                        Att = "ChartType";
                                        if (nSeries[Att] != null)
                                        {
                                            // Only FastLine is mapped; every other stored type,
                                            // such as Column, becomes Line.
                                            if (nSeries[Att].InnerText == "FastLine")
                                                rlChartCurrent.Series[iii].ChartType = SeriesChartType.FastLine;
                                            else
                                                rlChartCurrent.Series[iii].ChartType = SeriesChartType.Line;
                                        }
                                        Att = "CustomProperties";
                                        if (nSeries[Att] != null)
                                            rlChartCurrent.Series[iii].CustomProperties = nSeries[Att].InnerText;
                                        Att = "YAxisType";
                                        if (nSeries[Att] != null)
                                        {
                                            // Only the exact text Primary gives a primary axis;
                                            // anything else, including an empty string, gives
                                            // Secondary.
                                            if (nSeries[Att].InnerText == "Primary")
                                                rlChartCurrent.Series[iii].YAxisType = AxisType.Primary;
                                            else
                                                rlChartCurrent.Series[iii].YAxisType = AxisType.Secondary;
                                        }
                                        Att = "XAxisType";
                                        if (nSeries[Att] != null)
                                        {
                                            if (nSeries[Att].InnerText == "Primary")
                                                rlChartCurrent.Series[iii].XAxisType = AxisType.Primary;
                                            else
                                                rlChartCurrent.Series[iii].XAxisType = AxisType.Secondary;
                                        }
                                        // The stored name replaces the SeriesN placeholder given
                                        // when the series was added.
                                        Att = "SeriesName";
                                        if (nSeries[Att] != null)
                                            rlChartCurrent.Series[iii].Name = nSeries[Att].InnerText;
                                        Att = "SeriesAxisLabel";
                                        if (nSeries[Att] != null)
                                            rlChartCurrent.Series[iii].AxisLabel = nSeries[Att].InnerText;
                                        Att = "SeriesVisibleInLegend";
                                        if (nSeries[Att] != null)
                                            rlChartCurrent.Series[iii].IsVisibleInLegend = Convert.ToBoolean(nSeries[Att].InnerText, CultureInfo.InvariantCulture);
                                        Att = "SeriesEnabled";
                                        if (nSeries[Att] != null)
                                            rlChartCurrent.Series[iii].Enabled = Convert.ToBoolean(nSeries[Att].InnerText, CultureInfo.InvariantCulture);
                                        Att = "BorderWidth";
                                        if (nSeries[Att] != null)
                                            rlChartCurrent.Series[iii].BorderWidth = Convert.ToInt16(nSeries[Att].InnerText,CultureInfo.InvariantCulture);
                                        // Points
                                        int numPoints = 0;
                                        Att = "PointCount";
                                        if (nSeries[Att] != null)
                                            numPoints = Convert.ToInt32(nSeries[Att].InnerText, CultureInfo.InvariantCulture);
                                        Att = "PointCollection";
                                        if (nSeries[Att] != null)
                                        {
                                            List<double> xvals = new List<double>();
                                            List<double> yvals = new List<double>();
                                            // Each child of PointCollection is one Point element,
                                            // so the full layout and the extent-only layout load
                                            // the same way.
                                            foreach (XmlNode nPoint in nSeries[Att])
                                            {
                                                string[] ss = nPoint.InnerText.Split(',');
                                                // Values are read in x,y pairs, so
                                                // "1.0000E+000,2.0000E+000" yields x 1 and y 2; a
                                                // trailing unpaired value is dropped by the integer
                                                // division.
                                                for (int i = 0; i < ss.Length / 2; i++)
                                                {
                                                    // Get the x values
                                                    double xx = Convert.ToDouble(ss[2 * i], CultureInfo.InvariantCulture);
                                                    // Get the y values
                                                    double yy = Convert.ToDouble(ss[2 * i + 1], CultureInfo.InvariantCulture);
                                                    xvals.Add(xx);
                                                    yvals.Add(yy);
                                                }
                                            }

                                            // We should't skip creating the points since the cursor snap to data code
                                            // needs a proper model of the data to work properly

                                            if (skipData)
                                            {
                                                // In skip mode each stored pair becomes a DataPoint
                                                // flagged IsEmpty, so with the extent-only layout
                                                // the series still covers the saved x and y range.
                                                for (int ix = 0; ix < xvals.Count; ix++)
                                                {
                                                    DataPoint dp1 = new DataPoint(xvals[ix], yvals[ix]);
                                                    dp1.IsEmpty = true;
                                                    rlChartCurrent.Series[iii].Points.Add(dp1);
                                                }
                                            }

                                            else
                                            {
                                                // Add the bulk points using the bind feature
                                                rlChartCurrent.Series[iii].Points.DataBindXY(xvals, yvals);
                                            }
                                        }

                                        // HasData is set as soon as any series element is loaded,
                                        // whether or not that series had points.
                                        rlChartCurrent.HasData = true;
                                    }
                                }
                                // Now do the cursor stuff
                                if (!skipData)
                                    rlChartCurrent.ChartAreas[0].RecalculateAxesScale();
                                // Without CursorCount every cursor stays as it was.
                                if (n["CursorCount"] != null)
                                {
                                    Att = "CursorCount";
                                    if (n[Att] != null)
                                    {
                                        int[] indices = { 0, 1 };
                                        double xVal = 0.0;
                                        double yVal = 0.0;
                                        bool foundValues = true;
                                        // The loop runs up to the stored count and indexes
                                        // cursors[j] directly, so the target chart needs at least
                                        // that many cursors.
                                        int nCursor = Convert.ToInt16(n[Att].InnerText,CultureInfo.InvariantCulture);
                                        for (int j = 0; j < nCursor; j++)
                                        {
                                            // Set the visibility
                                            bool s2d2 = false;
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Visible";
                                            if (n[Att] != null)
                                                s2d2 = Convert.ToBoolean(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            // A missing Visible or SnapToData element sets that
                                            // flag to false rather than leaving it unchanged.
                                            rlChartCurrent.cursors[j].Visible = s2d2;

                                            bool s2d = false;
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "SnapToData";
                                            if (n[Att] != null)
                                                s2d = Convert.ToBoolean(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            rlChartCurrent.cursors[j].SnapToData = s2d;

                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Index0";
                                            // For some reason we need the Convert.ToInt16 conversion
                                            // we can't do  ( (int)n[Att].InnerText )
                                            if (n[Att] != null)
                                                indices[0] = Convert.ToInt16(n[Att].InnerText,CultureInfo.InvariantCulture);
                                            Att = "Cursor" + j.ToString() + "Index1";
                                            if (n[Att] != null)
                                                indices[1] = Convert.ToInt16(n[Att].InnerText,CultureInfo.InvariantCulture);
                                            // SetCursorSeries runs before SetCursorVisibility and
                                            // before Update places the cursor; a missing index
                                            // element keeps the value used for the previous
                                            // cursor, or 0 and 1 for the first cursor.
                                            rlChartCurrent.SetCursorSeries(j, indices[0], indices[1]);
                                            rlChartCurrent.SetCursorVisibility(j);
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "XValue";
                                            if (n[Att] != null)
                                                xVal = Convert.ToDouble(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            else
                                                foundValues = false;
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "YValue";
                                            if (n[Att] != null)
                                                yVal = Convert.ToDouble(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            else
                                                foundValues = false;
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Units0";
                                            if (n[Att] != null)
                                                rlChartCurrent.cursors[j].Units[0] = Convert.ToString(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Units1";
                                            if (n[Att] != null)
                                                rlChartCurrent.cursors[j].Units[1] = Convert.ToString(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            Att = "Cursor" + j.ToString(CultureInfo.InvariantCulture) + "Units2";
                                            if (n[Att] != null)
                                                rlChartCurrent.cursors[j].Units[2] = Convert.ToString(n[Att].InnerText, CultureInfo.InvariantCulture);
                                            // When both stored positions are found the cursor is
                                            // placed at them; otherwise the first cursor falls
                                            // back to (20, 50) and later ones to (50, 50), with
                                            // the third Update argument set to true for those
                                            // fallbacks.
                                            if (foundValues)
                                                rlChartCurrent.cursors[j].Update(xVal, yVal, false, true);
                                            else if (j == 0)
                                                rlChartCurrent.cursors[j].Update(20.0, 50.0, true, true);
                                            else
                                                rlChartCurrent.cursors[j].Update(50.0, 50.0, true, true);
                                        }
                                    }
                                }
                                if (n["AnnotationCount"] != null)
                                {
                                    Att = "AnnotationCount";
                                    if (n[Att] != null)
                                    {
                                        int numAnnotations = Convert.ToInt16(n["AnnotationCount"].InnerText,CultureInfo.InvariantCulture);
                                        // DeleteAllUserAnnotations is called only when
                                        // AnnotationCount is present, and it runs before the saved
                                        // callouts are added.
                                        rlChartCurrent.DeleteAllUserAnnotations();
                                        for (int j = 0; j < numAnnotations; j++)
                                        {
                                            Att = "Annotation" + j.ToString(CultureInfo.InvariantCulture);
                                            if (n[Att] != null)
                                            {
                                                // Only CalloutAnnotation elements are recreated;
                                                // elements of any other type are counted but add
                                                // nothing.
                                                if (n[Att].Attributes["Type"].Value == "CalloutAnnotation")
                                                {
                                                    CalloutAnnotation ca2 = new CalloutAnnotation();
                                                    ca2.Text = n[Att].Attributes["Text"].Value;
                                                    ca2.Width = Convert.ToDouble(n[Att].Attributes["Width"].Value, CultureInfo.InvariantCulture);
                                                    ca2.Height = Convert.ToDouble(n[Att].Attributes["Height"].Value, CultureInfo.InvariantCulture);
                                                    ca2.X = Convert.ToDouble(n[Att].Attributes["X"].Value, CultureInfo.InvariantCulture);
                                                    ca2.Y = Convert.ToDouble(n[Att].Attributes["Y"].Value, CultureInfo.InvariantCulture);
                                                    ca2.BackColor = Color.FromArgb(Convert.ToInt32(n[Att].Attributes["BackColor"].Value, CultureInfo.InvariantCulture));
                                                    ca2.ForeColor = Color.FromArgb(Convert.ToInt32(n[Att].Attributes["ForeColor"].Value, CultureInfo.InvariantCulture));
                                                    // GetAttribute returns an empty string when
                                                    // Alignment is missing; only the three top
                                                    // alignments are mapped, and any other value leaves
                                                    // the new annotation's default alignment.
                                                    string s = (n[Att].GetAttribute("Alignment"));
                                                    if (s == "TopLeft")
                                                        ca2.Alignment = ContentAlignment.TopLeft;
                                                    else if (s == "TopCenter")
                                                        ca2.Alignment = ContentAlignment.TopCenter;
                                                    else if (s == "TopRight")
                                                        ca2.Alignment = ContentAlignment.TopRight;
                                                    // The line colour is not saved, so every restored
                                                    // callout gets a transparent line.
                                                    ca2.LineColor = System.Drawing.Color.Transparent;
                                                    double fSize = Convert.ToDouble(n[Att].Attributes["FontSize"].Value, CultureInfo.InvariantCulture);
                                                    // The font style string is turned back into a
                                                    // FontStyle by MiviVo.GetFontStyle. The size is
                                                    // stored as a float with the invariant culture and
                                                    // read back as a double before being cast to float.
                                                    System.Drawing.Font fnt2 = new System.Drawing.Font(n[Att].Attributes["FontName"].Value, (float)fSize,
                                                        MiviVo.GetFontStyle(n[Att].Attributes["FontStyle"].Value));
                                                    ca2.Font = fnt2;
                                                    ca2.AllowMoving = true;
                                                    ca2.AllowResizing = true;
                                                    ca2.AllowTextEditing = true;
                                                    // AllowSelecting is set, so a later Serialise counts
                                                    // and writes this callout again; without it the
                                                    // annotation would be left out of the next save.
                                                    ca2.AllowSelecting = true;
                                                    // This bit fixes a bug in the callout width or something.
                                                    ca2.Visible = true;
                                                    rlChartCurrent.Annotations.Add(ca2);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Now do the two offset annotation colours
                                Att = "YOffsetBackColor";
                                // The indexer looks these annotations up by name on the target
                                // chart, so they must already exist there; only their colours come
                                // from the file.
                                if (n[Att] != null)
                                    rlChartCurrent.Annotations["YOffset"].BackColor = Color.FromArgb(Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture));
                                Att = "YOffsetForeColor";
                                if (n[Att] != null)
                                    rlChartCurrent.Annotations["YOffset"].ForeColor = Color.FromArgb(Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture));
                                Att = "Y2OffsetBackColor";
                                if (n[Att] != null)
                                    rlChartCurrent.Annotations["Y2Offset"].BackColor = Color.FromArgb(Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture));
                                Att = "Y2OffsetForeColor";
                                if (n[Att] != null)
                                    rlChartCurrent.Annotations["Y2Offset"].ForeColor = Color.FromArgb(Convert.ToInt32(n[Att].InnerText, CultureInfo.InvariantCulture));
                                break;
                            case "System.Windows.Forms.DataGridView":
                                DataGridView refDG = (DataGridView)refControl;
                                int gridRows = 0;
                                Att = "RowCount";
                                if (n[Att] != null)
                                {
                                    gridRows = Convert.ToInt16(n["RowCount"].InnerText, CultureInfo.InvariantCulture);
                                }
                                // The grid is rebuilt only when RowCount is non-zero; a saved
                                // empty grid leaves the current rows in place.
                                if (gridRows != 0)
                                {
                                    // ColumnCount must be present whenever RowCount is non-zero;
                                    // otherwise the element is null and this access throws.
                                    int nCols = Convert.ToInt16(n["ColumnCount"].InnerText, CultureInfo.InvariantCulture);
                                    // Existing rows are cleared and refilled; the grid's columns
                                    // must already exist, because Rows.Add fills cells by
                                    // position.
                                    refDG.Rows.Clear();
                                    // A comma is the starting delimiter; once any row contains a
                                    // backtick, the backtick is used for that row and for all
                                    // later ones.
                                    char delim = ',';
                                    for (int iRow = 0; iRow < gridRows; iRow++)
                                    {
                                        // The element name is built with the current culture here
                                        // and with the invariant culture in the writer; for
                                        // non-negative integers both give the same digits.
                                        string Att1 = "RowValues" + iRow.ToString(CultureInfo.CurrentCulture);
                                        // Every RowValuesN up to RowCount must exist, otherwise
                                        // n[Att1] is null and this access throws.
                                        string temp = n[Att1].InnerText;
                                        if (temp.IndexOf('`') >= 0)
                                            delim = '`';
                                        string[] rData = temp.Split(delim);
                                        bool Empty = true;
                                        // A row counts as empty only if every part is empty, e.g.
                                        // "``" splits into three empty strings and is skipped;
                                        // this drops rows whose cells were all null or blank when
                                        // saved.
                                        for (int j = 0; j < rData.Length; j++)
                                        {
                                            if (rData[j] != "")
                                                Empty = false;
                                        }
                                        // The string array is passed as the params object array of
                                        // Rows.Add, so each part becomes one cell, in column
                                        // order.
                                        if (!Empty)
                                            refDG.Rows.Add(rData);
                                    }
                                }
                                break;
                        }

                        // DoEvents lets pending messages, including layout and painting caused by
                        // the values just set, run before visibility is applied.
                        Application.DoEvents();
                        // Visibility is always made the last item to be added since this effects the layout
                        try
                        {
                            // If we are setting up a tab control which is the main tab control... make it so all tabs are invisible.
                            if ((controlType == "System.Windows.Forms.TabControl") && (refControl.Name == "tcMain"))
                            {
                                refControl.Visible = false;
                            }
                            else
                            {
                                // Visibility comes from the control's own saved flag; a missing or
                                // unparsable element throws inside the try and leaves visibility
                                // unchanged.
                                refControl.Visible = Convert.ToBoolean(n["Visible"].InnerText, CultureInfo.InvariantCulture);
                            }
                        }
                        catch
                        {
                        }
                        // Now handle the child controls
                        if ((n.HasChildNodes) && (refControl.HasChildren))
                        {
                            // Only the direct Control children of this element are visited, with
                            // refControl as the parent to search under, which mirrors the
                            // recursion in AddChildControls.
                            foreach (XmlNode n2 in n.SelectNodes("Control"))
                            {
                                SetControlProperties(refControl, n2);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Returns the first candidate whose parent's Name equals currentCtrl.Name or, when
        /// currentCtrl is a SplitContainer, whose grandparent's Name does, because the children of
        /// its panels were saved directly under it. Matching is by name, not by reference, so
        /// sibling containers that share a Name cannot be told apart; null is returned when no
        /// candidate fits.
        /// </summary>
        private static Control GetImmediateChildControl(Control[] ctrl, Control currentCtrl)
        {
            // Called to find the immediate child control with a given name
            // since controls can end up all being called the same thing.
            Control c = null;
            for (int i = 0; i < ctrl.Length; i++)
            {
                if ((ctrl[i].Parent.Name == currentCtrl.Name) ||
                    ((currentCtrl is SplitContainer) && (ctrl[i].Parent.Parent.Name == currentCtrl.Name)))
                {
                    c = ctrl[i];
                    break;
                }
            }
            return c;
        }

        // Finds a node in the xml file that has the same name as the control 
        private static XmlNode FindXMLControlNode(XmlNode TestNode, string ControlName)
        {
            // Depth-first search that returns the first Control element, in document order, whose
            // Name attribute equals ControlName, checking the node itself before its Control
            // children; it returns null when nothing matches. Each visited node must carry Name
            // and Type attributes.
            string controlName = TestNode.Attributes["Name"].Value;
            string controlType = TestNode.Attributes["Type"].Value;
            XmlNode returnValue = null;
            // If the Name in the match equals the control name return the node
            if (controlName == ControlName)
                return TestNode;
            // Otherwise check the children for a match and return what they find.
            if (TestNode.HasChildNodes)
            {
                // Only Control children are searched, so the value, chart and series elements
                // inside a control are never treated as candidates.
                XmlNodeList lbXML = TestNode.SelectNodes("Control");
                foreach (XmlNode n3 in lbXML)
                {
                    returnValue = FindXMLControlNode(n3, ControlName);
                    if (returnValue != null)
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Loads the whole file on every call and returns the saved element of the first control
        /// with the given name anywhere in the tree, or null when the file or the name is missing.
        /// Nothing is applied to a form, and skipData is not touched.
        /// </summary>
        public static XmlNode GetXMLNode(string XmlFileName, string ControlName)
        {
            XmlNode retValue = null;
            if (File.Exists(XmlFileName))
            {
                XmlDocument xmlSerialisedForm = new XmlDocument();
                xmlSerialisedForm.Load(XmlFileName);
                // Searches each top-level Control element under ChildForm in turn and stops at the
                // first hit, so a name used at several levels resolves to the earliest element in
                // the file.
                foreach (XmlNode n in xmlSerialisedForm.ChildNodes[1].ChildNodes)
                {
                    retValue = FindXMLControlNode(n, ControlName);
                    if (retValue != null)
                        break;
                }
            }
            return retValue;
        }
    }
}
