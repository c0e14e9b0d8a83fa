/*
 * Provides the editing, validation and text import and export actions for a DataGridView, which
 * must be assigned through DataGrid first. Rows travel as text. CopySelectedRows writes
 * tab-separated lines to the clipboard. PasteClipboardToSelectedRow and ReadDataFromFile both pass
 * text to ParseFileText, which splits lines by tab or comma and inserts the first two fields of
 * each line as a row. SaveDataToFile writes the first two columns back out. DataOK and
 * CheckCellForMonotonicity read cells through MiviVo.EngineeringStringToDouble and treat a true
 * convertValid from it as a failed conversion.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

// This file has some common functions of a database stored in a data grid.
// The first column is the X and the second column is the Y.
  
// CopySelectedRows 
// DeleteSelectedRows
// InsertRowAboveSelectedRow
// PasteClipboardToSelectedRow

namespace ZalvoRio
{
    public class DataGridViewRoutines
       
    {
        /// <summary>
        /// The grid every method works on. It starts null and only CheckCellForMonotonicity tests
        /// it; the other methods dereference it directly.
        /// </summary>
        DataGridView dg;
        public DataGridView DataGrid { get => dg; set => dg = value; }


        /// <summary>
        /// Both dialogs are created once in the constructor and reused by ReadDataFromFile and
        /// SaveDataToFile.
        /// </summary>
        OpenFileDialog openFileDialog;
        SaveFileDialog saveFileDialog;


        public DataGridViewRoutines()
        {
            // Both dialogs offer only the .txt filter. SaveDataToFile still picks its delimiter
            // from the file name as typed, so a name without ".txt" gets commas.
            openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text File(.txt) | *.txt";
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Text File(.txt) | *.txt";
        }



        /// <summary>
        /// Checks every row except the new-entry row. It returns false if any cell is empty or
        /// fails conversion, if an X in column 0 lies outside [minX, maxX], or if a value in any
        /// later column lies outside [minY, maxY]. With monotonicX, each X must also be strictly
        /// greater than the X above it, so X values 1, 2, 2 fail at the third row because 2 &lt;=
        /// 2. The scan does not stop at the first failure.
        /// </summary>
        public bool DataOK(double minX, double maxX, double minY, double maxY, bool monotonicX = true)
        {
            bool convertValid = false;

            int c, r;
            bool dataOK = true;


            // lastX starts at double.MinValue, so the first row's X passes the monotonic test for
            // any value above that.
            double lastX = double.MinValue, lastY = double.MinValue, y;

            for (r = 0; r < dg.Rows.Count; r++)
            {
                if (dg.Rows[r].IsNewRow) continue;
                for (c = 0; c < dg.Columns.Count; c++)
                {
                    // An empty cell fails the data, but the scan goes on to the next cell without
                    // converting this one.
                    if (dg.Rows[r].Cells[c].Value == null)
                    {
                        dataOK = false;
                        continue;
                    }
                    string itemString = dg.Rows[r].Cells[c].Value.ToString();

                    y = MiviVo.EngineeringStringToDouble(itemString, ref convertValid);
                    if (convertValid) dataOK = false;

                    if (c == 0)
                    {
                        if (y < minX || y > maxX) dataOK = false;
                        if (monotonicX && y <= lastX) dataOK = false;
                        lastX = y;
                    }
                    else
                    {
                        if (y < minY || y > maxY) dataOK = false;
                        lastY = y;
                    }

                }

            }

            return dataOK;

        }

        public void ClearData()
        {
            dg.Rows.Clear();
        }


        /// <summary>
        /// Keeps one column strictly increasing around a single cell. The cell is compared with the
        /// rows above and below, and if it does not lie strictly between them it is replaced and
        /// written back as an engineering string. rowIndex and columnIndex must address an existing
        /// cell. An empty cell, or any conversion that sets convertValid, leaves the grid
        /// unchanged.
        /// </summary>
        public void CheckCellForMonotonicity(int rowIndex, int columnIndex, double minLimit = 0, double maxLimit = 1e7)
        {
            bool convertValid = false;
            double cellValue = double.MinValue;
            double cellValuePrevious = double.MinValue;
            double cellValueNext = double.MaxValue;
            double cellValueReplacement = double.MinValue;

            if (dg != null)
            {
                if (dg.Rows[rowIndex].Cells[columnIndex].Value == null)
                {
                    return;
                }
                else
                {
                    cellValue = MiviVo.EngineeringStringToDouble(dg.Rows[rowIndex].Cells[columnIndex].Value.ToString(), ref convertValid);
                    cellValue = MiviVo.Trim(cellValue, 4);
                 if (convertValid) return;
                }

                // A missing or empty neighbour keeps its sentinel, double.MinValue above or
                // double.MaxValue below, so a cell at the edge is only checked on one side.
                cellValuePrevious = double.MinValue;
                if (rowIndex > 0)
                {
                    if (dg.Rows[rowIndex - 1].Cells[columnIndex].Value != null)
                    {
                        cellValuePrevious = MiviVo.EngineeringStringToDouble(dg.Rows[rowIndex - 1].Cells[columnIndex].Value.ToString(), ref convertValid);
                        cellValuePrevious = MiviVo.Trim(cellValuePrevious, 4);
                        if (convertValid) return;
                    }
                }

                cellValueNext = double.MaxValue;
                if (rowIndex < dg.Rows.Count - 1)
                {
                    if (dg.Rows[rowIndex + 1].Cells[columnIndex].Value != null)
                    {
                        cellValueNext = MiviVo.EngineeringStringToDouble(dg.Rows[rowIndex + 1].Cells[columnIndex].Value.ToString(), ref convertValid);
                        cellValueNext = MiviVo.Trim(cellValueNext, 4);
                        if (convertValid) return;
                    }
                }

                double diffCellValuePrevious = Math.Abs(cellValue - cellValuePrevious);
                double diffCellValueNext = Math.Abs(cellValue - cellValueNext);
                if ((cellValue > cellValuePrevious) && (cellValue < cellValueNext)) return;
                // value is out
                if (cellValue <= cellValuePrevious)
                {
                    // Too small. If there is a row below, the midpoint of the neighbours is used:
                    // previous 10, next 20, cell 5 gives 15. On the last row the previous value is
                    // doubled and capped at maxLimit, so previous 10 gives 20.
                    if (cellValueNext < double.MaxValue)
                    {
                        cellValueReplacement = (cellValuePrevious + cellValueNext) / 2;
                    }
                    else
                    {
                        cellValueReplacement = 2 * cellValuePrevious;
                        if (cellValueReplacement > maxLimit) cellValueReplacement = maxLimit;
                    }


                }

                // Too large. The midpoint is used again: previous 10, next 20, cell 25 gives 15.
                // This test runs after the one above, so when both hold, this branch's value is
                // the one kept.
                if (cellValue >= cellValueNext)
                {
                    if (cellValuePrevious > double.MinValue)
                    {
                        cellValueReplacement = (cellValuePrevious + cellValueNext) / 2;
                    }
                    else
                    {
                        cellValueReplacement = 2 * cellValuePrevious;
                    }
                }

                // The replacement goes through MiviVo.CheckLimits with minLimit and maxLimit and
                // is trimmed like the inputs before it is formatted into the cell.
                cellValueReplacement = MiviVo.CheckLimits(cellValueReplacement, minLimit, maxLimit);
                cellValueReplacement = MiviVo.Trim(cellValueReplacement, 4);
                dg.Rows[rowIndex].Cells[columnIndex].Value = MiviVo.DoubleToEngineeringString(cellValueReplacement, 3, "", true, 1e-24);
            }
         }


        /// <summary>
        /// Copies the selected rows to the clipboard as text, one line per row. When more than one
        /// row is selected and SelectedRows lists them bottom-up (first index greater than last),
        /// the loop walks the collection backwards so the text comes out top to bottom. For
        /// example, indices listed as 5, 4, 3 are written as 3, 4, 5.
        /// </summary>
        public void CopySelectedRows()
        {

            if (dg.Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                int min = 0;
                int max = 0;


                if (dg.SelectedRows.Count > 1)
                {
                    min = dg.SelectedRows[0].Index;
                    max = dg.SelectedRows[dg.SelectedRows.Count - 1].Index;
                }

                for (int r = 0; r < dg.SelectedRows.Count; r++)
                {
                    DataGridViewRow selectedRow = dg.SelectedRows[r];

                   if(max < min)
                    {
                        selectedRow = dg.SelectedRows[dg.SelectedRows.Count - 1-r];
                    }

                    // A row at the grid's last index is skipped, so the bottom row is never
                    // copied.
                    if (selectedRow.Index < dg.Rows.Count - 1)
                    {
                        foreach (DataGridViewColumn dataGridColumn in dg.Columns)
                        {
                            bool convertValid = false;
                            double newCurveFrequency = 0;
                            string appendString = "";

                            // FormattedValue is copied, meaning the cell text as displayed.
                            string itemString = selectedRow.Cells[dataGridColumn.Index].FormattedValue.ToString();
                            appendString = itemString.ToString();


                            // Tab between cells, none after the last, one newline per row. This is
                            // the format ParseFileText reads back on paste.
                            if (dataGridColumn.Index < dg.Columns.Count - 1)
                            { appendString += "\t"; }

                            sb.Append(appendString);
                        }
                        sb.AppendLine();
                    }

                }
                // A clipboard failure is swallowed: nothing is copied and no message is shown.
                try
                {
                Clipboard.SetText(sb.ToString());
                }
                catch { }


            }

        }

        /// <summary>
        /// Removes selected rows while the grid still has more than minimumRowCount rows. Row 0 and
        /// the new-entry row are never removed. The count is checked again before each removal, so
        /// with the default of 2 and a 4-row grid, at most two rows go. An
        /// InvalidOperationException ends the loop silently, and rows already removed stay removed.
        /// </summary>
        public void DeleteSelectedRows(int minimumRowCount = 2)
        {
            try
            {

                foreach (DataGridViewRow row in dg.SelectedRows)
                {
                    if (dg.Rows.Count > minimumRowCount)
                    {
                        if (dg.Rows[row.Index].IsNewRow == false)
                        {
                            if (row.Index != 0)
                            {
                                dg.Rows.RemoveAt(row.Index);
                            }
                        }
                    }
                }

            }
            catch (InvalidOperationException)
            {

            }

        }

        /// <summary>
        /// Inserts a blank row at the current cell's index, which pushes the current row down. With
        /// no current cell, or any other exception, nothing happens and no message is shown.
        /// </summary>
        public void InsertRowAboveSelectedRow()
        {
            try
            {


                if (dg.Rows.Count > 0)
                {
                    dg.Rows.Insert(dg.CurrentCell.RowIndex);

                }
            }
            catch { }

        }

        public void InsertRowBelowSelectedRow()
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // No row is inserted below the last row.
                    if (dg.CurrentCell.RowIndex < dg.Rows.Count - 1)
                    {

                        dg.Rows.Insert(dg.CurrentCell.RowIndex + 1);
                    }
                }
            }
            catch { }

        }


        /// <summary>
        /// Reads the chosen file whole and replaces the grid contents through ParseFileText. A
        /// badly formatted file shows "Bad File Format" and the grid is not cleared.
        /// </summary>
        public void ReadDataFromFile()
        {

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(openFileDialog.FileName);
                String strFileText = sr.ReadToEnd(); // pulls the entire file into a string


                ParseFileText(strFileText, true, "Bad File Format");
                
                sr.Close();

            }
        }

        /// <summary>
        /// Works in two phases. The try block splits the text into lines and fields without
        /// touching the grid; the finally block writes rows only if all the text was accepted.
        /// Empty text, or text with no newline at all, is rejected with messageString. Every
        /// accepted line contains a tab or a comma, so it splits into at least two fields, and
        /// fields after the second are ignored. Returns whether the text was accepted.
        /// </summary>
        private bool ParseFileText(string fileText, bool clearGrid, string messageString = "Bad Data Format")
        {

            bool isOK = false;
            int lineNumber = 0;
            int desiredRowIndex = 0;
            bool noText = false;
            List<string[]> listStringList = new List<string[]>();


            try
            {
                if (fileText.Length == 0)
                {
                    noText = true;
                }
                else if (fileText.Contains('\n'))
                {
                    isOK = true;

                    // Splitting on '\n' and trimming '\r' handles LF and CRLF lines. Empty pieces, such
                    // as the one after a trailing newline, are skipped.
                    string[] strArray = fileText.Split('\n');
                    for (int index1 = 0; index1 < strArray.Length; ++index1)
                    {
                        lineNumber = index1 + 1;
                        if (strArray[index1] != "")
                        {
                            strArray[index1] = strArray[index1].TrimEnd(new char[] { '\r' });

                            // Tab takes precedence over comma. A line with neither rejects the
                            // whole text, and no rows are written.
                            char lineDelimatier = ' ';
                            if (strArray[index1].Contains('\t'))
                            {
                                lineDelimatier = '\t';
                            }
                            else if (strArray[index1].Contains(','))
                            {
                                lineDelimatier = ',';
                            }
                            else
                            {
                                isOK = false;
                                break;
                            }

                            string[] strItem = strArray[index1].Split(lineDelimatier);
                            listStringList.Add(strItem);
                        }
                    }


                }
            }
            catch
            {
                // Any exception while splitting is reported the same way as a format error.
                isOK = false;
            }

            finally
            {
                // run through the string list to determine data
                if (isOK == false)
                {

                    MessageBox.Show(messageString, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A paste keeps the existing rows; a file load clears them first.
                    if (clearGrid) { dg.Rows.Clear(); }

                    foreach (string[] itemString in listStringList)
                    {
                        // Each row goes in at the current cell's row, and row 0 becomes 1 so the
                        // grid's first row stays above the inserted data. With no current cell,
                        // desiredRowIndex keeps its last value, which is 0 on the first pass.
                        if (dg.CurrentCell != null)
                        {
                            desiredRowIndex = dg.CurrentCell.RowIndex;
                            if (desiredRowIndex == 0)
                            {
                                desiredRowIndex = 1;
                            }

                        }

                        if (itemString != null)
                        {
                            // A grid with no current cell gets one at [0,0], after a blank row is
                            // added if the grid is empty. Later passes then have a current row to
                            // follow.
                            if (dg.CurrentCell == null)
                            {
                                if (dg.Rows.Count == 0)
                                {
                                    dg.Rows.Add();
                                }

                                dg.CurrentCell = dg[0, 0];
                            }
                            // The first two fields are inserted as raw text, with no numeric
                            // conversion.
                            dg.Rows.Insert(desiredRowIndex, itemString[0].ToString(), itemString[1].ToString());
                        }



                    }

                }
            }
            return isOK;
        }

        public void PasteClipboardToSelectedRow()
        {
            string cbText;

            // Clipboard.GetText returns an empty string when the clipboard holds no text, and
            // ParseFileText reports that as a data error.
            cbText = System.Windows.Forms.Clipboard.GetText();
            // Pasting appends at the current row without clearing. The clipboard text follows the
            // same rules as a file: lines split by tab or comma.
            ParseFileText(cbText, false);
           
        }
 

        /// <summary>
        /// Writes the first two columns, one row per line, and skips rows whose X cell is empty. A
        /// file name containing ".txt" anywhere gets tab-separated raw cell text, and such a row
        /// needs both cells set. Any other name gets comma-separated numbers.
        /// </summary>
        public void SaveDataToFile()
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sr = new StreamWriter(saveFileDialog.FileName);
                char delimitor = ',';
                if (saveFileDialog.FileName.Contains(".txt"))
                {
                    delimitor = '\t';
                }
                for (int r = 0; r < dg.Rows.Count; r++)
                {

                    if (dg.Rows[r].Cells[0].Value != null)
                    {
                        if (delimitor == ',')
                        {
                            string[] valueStrings = new string[2] { "", "" };
                            //+1e-20,-1.59
                            // Just need a clean value for comma, tab is simple and human readable
                            string strcomma = "";

                            for (int c = 0; c < 2; c++)
                            {
                                string s = Convert.ToString(dg.Rows[r].Cells[c].Value);

                                double val = 0;
                                bool convertValid = false;

                                // The current culture is tried first, then the engineering
                                // conversion. A converted value is written with InvariantCulture,
                                // so its decimal point cannot clash with the comma delimiter. A
                                // leading "+" on a non-negative source is kept: "+1e-20" is
                                // written as "+1E-20". Text whose conversion sets convertValid is
                                // written unchanged.
                                if (!Double.TryParse(s, out val))
                                {
                                    val = MiviVo.EngineeringStringToDouble(s, ref convertValid);
                                }

                                if (convertValid == false)
                                {
                                    if (val >= 0 && s.StartsWith("+"))
                                    { valueStrings[c] = "+" + val.ToString(CultureInfo.InvariantCulture); }
                                    else
                                    {
                                        valueStrings[c] = val.ToString(CultureInfo.InvariantCulture);
                                    }
                                }
                                else
                                {
                                    valueStrings[c] = s;
                                }
                                strcomma += valueStrings[c];
                                //first loop is the X
                                if (c == 0)
                                {
                                    strcomma += delimitor;
                                }
                            }
                            sr.WriteLine(strcomma);
                        }
                        else
                        {

                            if ((dg.Rows[r].Cells[0].Value != null) && (dg.Rows[r].Cells[1].Value != null))
                            {
                                string rowString = dg.Rows[r].Cells[0].Value.ToString() + delimitor + dg.Rows[r].Cells[1].Value.ToString();
                                sr.WriteLine(rowString);
                            }
                        }

                    }
                }
                sr.Close();

            }





        }   // \t can represent tab separated with Excel and LibreOffice Scientific mode

      
    }

}
