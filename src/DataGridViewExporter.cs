/*
 * Writes the visible contents of a DataGridView into a worksheet of an existing Excel file through
 * FlexCel, then saves the file back to the same path. An export writes an optional title row, a
 * header row, one row per grid row and, when a summed column is visible, a totals row. It copies
 * grid colours, bold fonts and a small set of number formats. Per-column format overrides and the
 * set of summed columns persist on the instance across exports, while the running totals are
 * rebuilt on each call. Open or save failures return false and leave a message for
 * GetErrorMessage, and GetNextRow reports the first row below the output.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using FlexCel.Core;
using FlexCel.XlsAdapter;

sealed class DataGridViewExporter
{
    #region "Member Variables"

    string _errorMessage;
    /// <summary>
    /// First sheet row below the last export's output. It is updated by each export that gets past
    /// opening its file.
    /// </summary>
    int _nextRow;
    /// <summary>
    /// Keys are matched against DataGridViewColumn.Name, and a match takes precedence over the
    /// grid's own format strings.
    /// </summary>
    Dictionary<string, string> _columnFormat;       //key = column name, value = xls format
    /// <summary>
    /// Only the keys are read. A key adds its column to the totals row when that column is visible
    /// in the grid.
    /// </summary>
    Dictionary<string, int> _columnsToSum;          //key = column name, value = obsolete (int)

    string _reportTitle;
    int _titleFontSize;
    DateTime _exportDateTime;

    /// <summary>
    /// Rebuilt on each export. Keys are added while the headers are written, so only visible summed
    /// columns get a total, and keying by sheet column lets the row loop find them by position.
    /// </summary>
    Dictionary<int, decimal> _totals;               //key = xls column #, value = total for that column

    #endregion

    #region "Constructor"

    /// <summary>
    /// Defaults are no format overrides, export time DateTime.MinValue, title font size 16 and no
    /// summed columns.
    /// </summary>
    public DataGridViewExporter()
    {
        SetFormatOverrides(new Dictionary<string, string>());
        SetExportTime(DateTime.MinValue);

        SetTitleFontSize(16);
        _totals = new Dictionary<int, decimal>();
        _columnsToSum = new Dictionary<string, int>();
    }

    #endregion

    #region "Public Accessors"

    public string GetErrorMessage()
    {
        return _errorMessage;
    }

    public int GetNextRow()
    {
        return _nextRow;
    }

    public Dictionary<string, string> GetFormatOverrides()
    {
        return _columnFormat;
    }

    public void SetFormatOverrides(Dictionary<string, string> columnFormat)
    {
        _columnFormat = columnFormat;
    }

    public DateTime GetExportTime()
    {
        return _exportDateTime;
    }

    public void SetExportTime(DateTime exportDateTime)
    {
        _exportDateTime = exportDateTime;
    }

    public string GetTitle()
    {
        return _reportTitle;
    }

    public void SetTitle(string reportTitle)
    {
        _reportTitle = reportTitle;
    }

    public int GetTitleFontSize()
    {
        return _titleFontSize;
    }

    public void SetTitleFontSize(int titleFontSize)
    {
        _titleFontSize = titleFontSize;
    }

    #endregion

    #region "Public Functions"

    /// <summary>
    /// Dictionary.Add throws ArgumentException if the same name is added twice. Names are matched
    /// against DataGridViewColumn.Name, not the header text.
    /// </summary>
    public void AddSummedColumn(string columnName)
    {
        _columnsToSum.Add(columnName, 0);
    }

    /// <summary>
    /// excelFilePath must name a workbook FlexCel can open, since it is opened rather than created.
    /// Example: startingRow 1 with a title and three grid rows puts the title at 1, the header at
    /// 2, data at 3 to 5 and any totals at 6, and GetNextRow then returns 7.
    /// </summary>
    public bool ExportToExcel(DataGridView dgv, string excelFilePath, int activeWorkSheet, int startingRow, int startingCol, bool isAutoColumnWidth, string freezePane, string sheetName)
    {
        bool rVal = false;
        // Totals from an earlier export are discarded, so each call sums only its own rows.
        _totals.Clear();

        XlsFile xls = new XlsFile();
        try
        {
            // A file that cannot be opened ends the export with false and the exception message as
            // the error.
            xls.Open(excelFilePath);
        }
        catch (Exception ex)
        {
            SetError(ex.Message);
            return rVal;
        }
        // activeWorkSheet selects the sheet that receives the export, and a non-empty sheetName
        // renames that sheet.
        xls.ActiveSheet = activeWorkSheet;
        if (!string.IsNullOrEmpty(sheetName))
            xls.SheetName = sheetName;

        int colPosition = startingCol;
        int rowPosition = startingRow;
        TFlxFormat fmt;

        //  report title
        if (!string.IsNullOrEmpty(GetTitle()))
        {
            // FlexCel takes font size in twentieths of a point, so the default 16 becomes 320. The
            // whole title row gets the bold, filled format in the grid's default header background
            // colour.
            fmt = xls.GetCellVisibleFormatDef(rowPosition, colPosition);
            fmt.Font.Style = TFlxFontStyles.Bold;
            fmt.Font.Size20 = GetTitleFontSize() * 20;
            fmt.FillPattern.Pattern = TFlxPatternStyle.Solid;
            System.Drawing.Color clBackground = dgv.ColumnHeadersDefaultCellStyle.BackColor;                
            fmt.FillPattern.FgColor = clBackground;
            xls.SetRowFormat(rowPosition, xls.AddFormat(fmt));
            xls.SetCellValue(rowPosition, colPosition, GetTitle());
            rowPosition++;
        }

        // Column Header
        colPosition = startingCol;
        // Grid column indexes in display order. The position in this list, not the grid index,
        // decides the sheet column, so hidden columns leave no gaps.
        List<int> xlsColList = GetPrintColumnList(dgv);
        foreach (int colIdx in xlsColList)
        {
            DataGridViewColumn dgvCol = dgv.Columns[colIdx];
            if (isAutoColumnWidth)
            {
                // Grid width is scaled by 38 for the sheet, so a 100-pixel column becomes 3800.
                xls.SetColWidth(colPosition, dgvCol.Width * 38);
            }
            fmt = xls.GetCellVisibleFormatDef(rowPosition, colPosition);
            fmt.WrapText = true;
            fmt.Font.Style = TFlxFontStyles.Bold;
            fmt.FillPattern.Pattern = TFlxPatternStyle.Solid;
            System.Drawing.Color background = dgvCol.HeaderCell.Style.BackColor;
            // Color.Empty means the header cell has no colour of its own, so the grid-wide header
            // style is used instead.
            if (background == System.Drawing.Color.Empty)
                background = dgv.ColumnHeadersDefaultCellStyle.BackColor;                
            fmt.FillPattern.FgColor = background;
            xls.SetCellFormat(rowPosition, colPosition, xls.AddFormat(fmt));
            xls.SetCellValue(rowPosition, colPosition, dgvCol.HeaderText);
            if ((_columnsToSum.ContainsKey(dgv.Columns[colIdx].Name)) && (!_totals.ContainsKey(colPosition)))
                _totals.Add(colPosition, 0);
            colPosition++;
        }
        rowPosition++;

        // rows
        object colVal = null;
        string cellFormat;
        System.Drawing.Font colFont;
        System.Drawing.Color foreColor, backColor;
        for (int rowIdx = 0; rowIdx < dgv.Rows.Count; rowIdx++)
        {
            colPosition = startingCol;
            foreach (int colIdx in xlsColList)
            {
                colVal = dgv[colIdx, rowIdx].Value;
                fmt = xls.GetCellVisibleFormatDef(rowPosition, colPosition);
                cellFormat = string.Empty;
                // The format comes from the first match in this order: an override for the column
                // name, then the column's default style format, then the cell's own format.
                if (GetFormatOverrides().ContainsKey(dgv.Columns[colIdx].Name))
                    cellFormat = GetFormatOverrides()[dgv.Columns[colIdx].Name];
                else
                {
                    cellFormat = dgv.Columns[colIdx].DefaultCellStyle.Format;
                    if (string.IsNullOrEmpty(cellFormat))
                        cellFormat = dgv[colIdx, rowIdx].Style.Format;
                }

                // Only "D" and "yyyyMMdd" are recognised. Every other format, including none, gets
                // "Standard".
                if (cellFormat == "D")
                    fmt.Format = "Short Date";
                else if (cellFormat == "yyyyMMdd")
                {
                    // Under yyyyMMdd, values that are not DateTime, and DateTime.MinValue, become
                    // null before writing, while real dates keep the General format.
                    fmt.Format = "General";
                    if (colVal != null)
                    {
                        if (!(colVal is DateTime))
                            colVal = null;
                        else if ((DateTime)colVal == DateTime.MinValue)
                            colVal = null;
                    }
                }                    
                else
                    fmt.Format = "Standard";
                // Only boldness is carried over from the grid font, taken from the cell style or
                // else the column default.
                colFont = (System.Drawing.Font)dgv[colIdx, rowIdx].Style.Font;
                if (colFont == null)
                    colFont = (System.Drawing.Font)dgv.Columns[colIdx].DefaultCellStyle.Font;
                if ((colFont != null) && (colFont.Bold))
                    fmt.Font.Style = TFlxFontStyles.Bold;

                // The cell's back colour wins over the column default. When both are Empty, the
                // fill from the starting format is kept.
                backColor = dgv[colIdx, rowIdx].Style.BackColor;
                if (backColor == System.Drawing.Color.Empty)
                    backColor = dgv.Columns[colIdx].DefaultCellStyle.BackColor;
                if (backColor != System.Drawing.Color.Empty)
                {
                    fmt.FillPattern.Pattern = TFlxPatternStyle.Solid;
                    fmt.FillPattern.FgColor = backColor;
                }

                foreColor = dgv[colIdx, rowIdx].Style.ForeColor;
                if (foreColor == System.Drawing.Color.Empty)
                    foreColor = dgv.Columns[colIdx].DefaultCellStyle.ForeColor;
                if (foreColor != System.Drawing.Color.Empty)
                    fmt.Font.Color = foreColor;

                xls.SetCellFormat(rowPosition, colPosition, xls.AddFormat(fmt));
                xls.SetCellValue(rowPosition, colPosition, colVal);
                // Summed values must be convertible by Convert.ToDecimal. Null cells are skipped
                // and add nothing.
                if ((_totals.ContainsKey(colPosition)) && (colVal != null))
                {
                    decimal prevTotal = _totals[colPosition];
                    prevTotal += Convert.ToDecimal(colVal);
                    _totals[colPosition] = prevTotal;
                }                    
                colPosition++;
            }
            rowPosition++;
        }
        // The totals row is written only when a summed column was exported. It gets a thin top
        // border across every exported column, then a bold Standard total under each summed one.
        if (_totals.Count > 0)
        {
            colPosition = startingCol;
            foreach (int colIdx in xlsColList)
            {
                fmt = xls.GetCellVisibleFormatDef(rowPosition, colPosition);
                fmt.Borders.Top.Style = TFlxBorderStyle.Thin;                    
                xls.SetCellFormat(rowPosition, colPosition, xls.AddFormat(fmt));
                colPosition++;
            }
            foreach(KeyValuePair<int,decimal> KVP in _totals)
            {
                fmt = xls.GetCellVisibleFormatDef(rowPosition, KVP.Key);
                fmt.Format = "Standard";
                fmt.Font.Style = TFlxFontStyles.Bold;
                xls.SetCellFormat(rowPosition, KVP.Key, xls.AddFormat(fmt));
                xls.SetCellValue(rowPosition, KVP.Key, KVP.Value);
            }
            rowPosition++;
        }

        // This is recorded before saving, so it is set even when the save then fails.
        SetNextRow(rowPosition);

        // freezePane is an A1-style cell reference parsed by TCellAddress, such as "A3". An empty
        // value leaves the panes as they are.
        if (!string.IsNullOrEmpty(freezePane))
            xls.FreezePanes(new TCellAddress(freezePane));   //  split panes if necessary

        try
        {
            // Overwriting is enabled because the export saves over the file it opened. On failure,
            // the returned message asks the user to close the spreadsheet.
            xls.AllowOverwritingFiles = true;
            xls.Save(excelFilePath);
        }
        catch (Exception ex)
        {
            SetError(ex.Message + " Close the spreadsheet and try again");
            return rVal;
        }

        rVal = true;
        return rVal;
    }

    #endregion

    #region "Private Functions"

    //  reorders the columns the same way the ordinals are arranged
    //  NOTES:  DataGridViewColumn.DisplayIndex is used to preserve the column order
    //    xls.GetCellVisibleFormatDef() uses the xls column index so the the DataGridView.Column.Index must be used
    private List<int> GetPrintColumnList(DataGridView dgv)
    {
        // Example: visible columns with Index 0, 1, 2 and DisplayIndex 2, 0, 1 give the list 1, 2,
        // 0. Hidden columns are left out entirely.
        List<int> printIdx = new List<int>();
        //  get display indexes and column indexes of only the visible columns
        DataTable ordDT = new DataTable();
        ordDT.Columns.Add("ord", typeof(int));
        ordDT.Columns.Add("idx", typeof(int));
        foreach (DataGridViewColumn dgvCol in dgv.Columns)
        {
            if (dgvCol.Visible)
            {
                DataRow dr = ordDT.NewRow();
                dr["ord"] = dgvCol.DisplayIndex;
                dr["idx"] = dgvCol.Index;
                ordDT.Rows.Add(dr);
            }
        }
        //  sort by the ordinal and return the collection of column indexes
        foreach (DataRow dr in ordDT.Select(string.Empty, "ord"))
        {
            // Select with an empty filter returns every row, sorted ascending by ord.
            printIdx.Add((int)dr["idx"]);
        }

        return printIdx;
    }

    //  the next available row after the export
    private void SetNextRow(int newNextRow)
    {
        _nextRow = newNextRow;
    }

    //  keeps the message of the last error
    private void SetError(string errMsg)
    {
        _errorMessage = errMsg;
    }

    #endregion
}
