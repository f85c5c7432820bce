// Stand-in for the commercial FlexCel library (not available): the members PayerCheck calls, handed on to ClosedXML (Excel .xlsx workbooks and ';'-separated text only; no .xls).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using ClosedXML.Excel;

namespace FlexCel.Core
{
    public enum TFileFormats
    {
        Text
    }

    /// <summary>How a column of a text file is read: General turns numbers into numbers, Text keeps the text, Skip leaves the column out.</summary>
    public enum ColumnImportType
    {
        General,
        Text,
        Skip
    }

    [Flags]
    public enum TFlxFontStyles
    {
        None = 0,
        Bold = 1,
        Italic = 2,
        StrikeOut = 4
    }

    public enum TFlxPatternStyle
    {
        None,
        Solid
    }

    public enum TFlxBorderStyle
    {
        None,
        Thin,
        Medium,
        Dashed,
        Dotted,
        Thick,
        Double,
        Hair
    }

    public class TFlxFont
    {
        public TFlxFontStyles Style;
        /// <summary>Font size in 1/20 of a point.</summary>
        public int Size20;
        /// <summary>Color.Empty leaves the cell's font colour as it is.</summary>
        public Color Color;
    }

    public class TFlxFillPattern
    {
        public TFlxPatternStyle Pattern;
        /// <summary>Colour of a solid fill; Color.Empty leaves the cell's fill colour as it is.</summary>
        public Color FgColor;
    }

    public class TFlxOneBorder
    {
        public TFlxBorderStyle Style;
    }

    public class TFlxBorders
    {
        public TFlxOneBorder Top = new TFlxOneBorder();
    }

    public class TFlxFormat
    {
        public TFlxFont Font = new TFlxFont();
        public TFlxFillPattern FillPattern = new TFlxFillPattern();
        public TFlxBorders Borders = new TFlxBorders();
        /// <summary>Number format: an Excel format code, or "General", "Standard" or "Short Date".</summary>
        public string Format;
        public bool WrapText;
        internal int NumberFormatId;

        public TFlxFormat Clone()
        {
            TFlxFormat copy = (TFlxFormat)MemberwiseClone();
            copy.Font = new TFlxFont { Style = Font.Style, Size20 = Font.Size20, Color = Font.Color };
            copy.FillPattern = new TFlxFillPattern { Pattern = FillPattern.Pattern, FgColor = FillPattern.FgColor };
            copy.Borders = new TFlxBorders();
            copy.Borders.Top.Style = Borders.Top.Style;
            return copy;
        }
    }

    /// <summary>A cell address such as "B3" or "$B$3" (1-based Row and Col).</summary>
    public class TCellAddress
    {
        public int Row;
        public int Col;

        public TCellAddress(string address)
        {
            string text = address.Substring(address.LastIndexOf('!') + 1).Replace("$", string.Empty).Trim().ToUpperInvariant();
            int i = 0;
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z')
            {
                Col = Col * 26 + (text[i] - 'A' + 1);
                i++;
            }
            if (i == 0 || i == text.Length || !int.TryParse(text.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out Row) || Row < 1)
            {
                throw new FormatException(string.Format("Invalid cell address \"{0}\".", address));
            }
        }
    }
}

namespace FlexCel.XlsAdapter
{
    using FlexCel.Core;

    /// <summary>A workbook held in memory: opened from an .xlsx file or a delimited text file, saved as .xlsx.</summary>
    public class XlsFile
    {
        private XLWorkbook workbook;
        private IXLWorksheet sheet;
        private readonly List<TFlxFormat> formats = new List<TFlxFormat>();

        /// <summary>When false, Save refuses to replace an existing file.</summary>
        public bool AllowOverwritingFiles { get; set; }

        /// <summary>Opens an Excel .xlsx workbook (the file name needs no extension).</summary>
        public void Open(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length >= 4 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0)
            {
                throw new NotSupportedException("Excel 97-2003 (.xls) files are not supported, save the file as .xlsx");
            }
            SetWorkbook(new XLWorkbook(new MemoryStream(data)));
            foreach (IXLWorksheet worksheet in workbook.Worksheets)
            {
                if (worksheet.TabActive)
                {
                    sheet = worksheet;
                }
            }
        }

        /// <summary>Reads a delimited text file into a new one-sheet workbook, placing its first value at (firstRow, firstCol).
        /// Columns without an import type (or a null array) are kept as text, so codes keep their leading zeros.</summary>
        public void Open(string fileName, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, ColumnImportType[] columnFormats, Encoding fileEncoding, bool detectEncodingFromByteOrderMarks)
        {
            List<List<string>> lines;
            using (StreamReader reader = new StreamReader(fileName, fileEncoding ?? Encoding.Default, detectEncodingFromByteOrderMarks))
            {
                lines = ReadDelimited(reader, delimiter);
            }
            XLWorkbook book = new XLWorkbook();
            IXLWorksheet target = book.Worksheets.Add("Sheet1");
            for (int r = 0; r < lines.Count; r++)
            {
                int col = firstCol;
                for (int c = 0; c < lines[r].Count; c++)
                {
                    ColumnImportType kind = columnFormats != null && c < columnFormats.Length ? columnFormats[c] : ColumnImportType.Text;
                    if (kind == ColumnImportType.Skip)
                    {
                        continue;
                    }
                    string text = lines[r][c];
                    double number;
                    if (kind == ColumnImportType.General && double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
                    {
                        target.Cell(firstRow + r, col).SetValue(number);
                    }
                    else if (text.Length > 0)
                    {
                        target.Cell(firstRow + r, col).SetValue(text);
                    }
                    col++;
                }
            }
            SetWorkbook(book);
        }

        /// <summary>1-based position of the sheet that the other members work on.</summary>
        public int ActiveSheet
        {
            get { return GetSheet().Position; }
            set
            {
                GetSheet();
                sheet = workbook.Worksheet(value);
                foreach (IXLWorksheet worksheet in workbook.Worksheets)
                {
                    worksheet.TabSelected = worksheet == sheet;
                }
                sheet.SetTabActive();
            }
        }

        public string SheetName
        {
            get { return GetSheet().Name; }
            set { GetSheet().Name = value; }
        }

        /// <summary>Last row holding a value on the active sheet.</summary>
        public int RowCount
        {
            get
            {
                IXLRow row = GetSheet().LastRowUsed();
                return row == null ? 0 : row.RowNumber();
            }
        }

        /// <summary>Last column holding a value on the active sheet.</summary>
        public int ColCount
        {
            get
            {
                IXLColumn column = GetSheet().LastColumnUsed();
                return column == null ? 0 : column.ColumnNumber();
            }
        }

        /// <summary>Value of a cell: null when empty, string, double (also for dates and times, as their Excel serial number) or bool.</summary>
        public object GetCellValue(int row, int col)
        {
            XLCellValue value = GetSheet().Cell(row, col).Value;
            switch (value.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return value.GetBoolean();
                case XLDataType.Text:
                    return value.GetText();
                case XLDataType.Error:
                    return value.ToString(CultureInfo.InvariantCulture);
                default:
                    return value.GetUnifiedNumber();
            }
        }

        /// <summary>Sets a cell to null (empty), a string, a number, a DateTime or a bool; the cell keeps its format.</summary>
        public void SetCellValue(int row, int col, object value)
        {
            GetSheet().Cell(row, col).SetValue(XLCellValue.FromObject(value, CultureInfo.CurrentCulture));
        }

        /// <summary>Column width in 1/256 of a character.</summary>
        public void SetColWidth(int col, int width)
        {
            GetSheet().Column(col).Width = width / 256.0;
        }

        /// <summary>Freezes the rows above and the columns left of the cell.</summary>
        public void FreezePanes(TCellAddress cell)
        {
            GetSheet().SheetView.Freeze(cell.Row - 1, cell.Col - 1);
        }

        /// <summary>Keeps a copy of the format and returns its index for SetCellFormat and SetRowFormat.</summary>
        public int AddFormat(TFlxFormat format)
        {
            formats.Add(format.Clone());
            return formats.Count - 1;
        }

        public void SetCellFormat(int row, int col, int formatIndex)
        {
            ApplyFormat(GetSheet().Cell(row, col).Style, formats[formatIndex]);
        }

        public void SetRowFormat(int row, int formatIndex)
        {
            ApplyFormat(GetSheet().Row(row).Style, formats[formatIndex]);
        }

        /// <summary>A copy of the format the cell shows (its own, or the one it takes from its row or column).</summary>
        public TFlxFormat GetCellVisibleFormatDef(int row, int col)
        {
            IXLStyle style = GetSheet().Cell(row, col).Style;
            TFlxFormat format = new TFlxFormat();
            format.Font.Style = (style.Font.Bold ? TFlxFontStyles.Bold : TFlxFontStyles.None)
                | (style.Font.Italic ? TFlxFontStyles.Italic : TFlxFontStyles.None)
                | (style.Font.Strikethrough ? TFlxFontStyles.StrikeOut : TFlxFontStyles.None);
            format.Font.Size20 = (int)Math.Round(style.Font.FontSize * 20);
            format.Font.Color = GetColor(style.Font.FontColor);
            if (style.Fill.PatternType != XLFillPatternValues.None)
            {
                format.FillPattern.Pattern = TFlxPatternStyle.Solid;
                format.FillPattern.FgColor = GetColor(style.Fill.BackgroundColor);
            }
            format.Borders.Top.Style = GetBorderStyle(style.Border.TopBorder);
            format.Format = style.NumberFormat.Format;
            format.NumberFormatId = style.NumberFormat.NumberFormatId;
            format.WrapText = style.Alignment.WrapText;
            return format;
        }

        /// <summary>Writes the workbook as .xlsx.</summary>
        public void Save(string fileName)
        {
            if (!AllowOverwritingFiles && File.Exists(fileName))
            {
                throw new IOException(string.Format("File \"{0}\" already exists.", fileName));
            }
            using (MemoryStream stream = new MemoryStream())
            {
                GetSheet();
                workbook.SaveAs(stream);
                File.WriteAllBytes(fileName, stream.ToArray());
            }
        }

        private void SetWorkbook(XLWorkbook value)
        {
            workbook = value;
            sheet = workbook.Worksheet(1);
            formats.Clear();
        }

        private IXLWorksheet GetSheet()
        {
            if (sheet == null)
            {
                throw new InvalidOperationException("No file is open.");
            }
            return sheet;
        }

        private static void ApplyFormat(IXLStyle style, TFlxFormat format)
        {
            style.Font.Bold = (format.Font.Style & TFlxFontStyles.Bold) != 0;
            style.Font.Italic = (format.Font.Style & TFlxFontStyles.Italic) != 0;
            style.Font.Strikethrough = (format.Font.Style & TFlxFontStyles.StrikeOut) != 0;
            if (format.Font.Size20 > 0)
            {
                style.Font.FontSize = format.Font.Size20 / 20.0;
            }
            if (!format.Font.Color.IsEmpty)
            {
                style.Font.FontColor = XLColor.FromArgb(format.Font.Color.ToArgb());
            }
            if (format.FillPattern.Pattern == TFlxPatternStyle.None)
            {
                style.Fill.PatternType = XLFillPatternValues.None;
            }
            else if (!format.FillPattern.FgColor.IsEmpty)
            {
                style.Fill.BackgroundColor = XLColor.FromArgb(format.FillPattern.FgColor.ToArgb());
            }
            else
            {
                style.Fill.PatternType = XLFillPatternValues.Solid;
            }
            style.Border.TopBorder = (XLBorderStyleValues)Enum.Parse(typeof(XLBorderStyleValues), format.Borders.Top.Style.ToString());
            switch (format.Format)
            {
                case null:
                case "":
                    style.NumberFormat.NumberFormatId = format.NumberFormatId;
                    break;
                case "General":
                    style.NumberFormat.NumberFormatId = 0;
                    break;
                case "Short Date":
                    style.NumberFormat.NumberFormatId = 14;
                    break;
                case "Standard":
                    style.NumberFormat.Format = "#,##0.00";
                    break;
                default:
                    style.NumberFormat.Format = format.Format;
                    break;
            }
            style.Alignment.WrapText = format.WrapText;
        }

        private static Color GetColor(XLColor color)
        {
            if (color == null || !color.HasValue || color.ColorType == XLColorType.Theme)
            {
                return Color.Empty;
            }
            return color.Color;
        }

        private static TFlxBorderStyle GetBorderStyle(XLBorderStyleValues value)
        {
            TFlxBorderStyle result;
            if (Enum.TryParse(value.ToString(), out result))
            {
                return result;
            }
            return TFlxBorderStyle.Thin;
        }

        private static List<List<string>> ReadDelimited(TextReader reader, char delimiter)
        {
            List<List<string>> lines = new List<List<string>>();
            List<string> line = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool pending = false;
            int read;
            while ((read = reader.Read()) != -1)
            {
                char ch = (char)read;
                pending = true;
                if (quoted)
                {
                    if (ch != '"')
                    {
                        field.Append(ch);
                    }
                    else if (reader.Peek() == '"')
                    {
                        field.Append('"');
                        reader.Read();
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (ch == '"' && field.Length == 0)
                {
                    quoted = true;
                }
                else if (ch == delimiter)
                {
                    line.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n')
                    {
                        reader.Read();
                    }
                    line.Add(field.ToString());
                    field.Clear();
                    lines.Add(line);
                    line = new List<string>();
                    pending = false;
                }
                else
                {
                    field.Append(ch);
                }
            }
            if (pending)
            {
                line.Add(field.ToString());
                lines.Add(line);
            }
            return lines;
        }
    }
}
