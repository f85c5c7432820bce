/*
 * Reads single cells from an open workbook as text or as a decimal. An empty cell gives an empty
 * string, or a failed decimal read.
 */
using FlexCel.XlsAdapter;
using System;

internal static class CellReader
{
	public static string ReadCellText(XlsFile file, int row, int col)
	{
		object cellValue = file.GetCellValue(row, col);
		if (cellValue == null)
		{
			return string.Empty;
		}
		return Convert.ToString(cellValue);
	}

	public static bool TryReadCellDecimal(XlsFile file, int row, int col, out decimal value)
	{
		bool result = false;
		value = 0m;
		object cellValue = file.GetCellValue(row, col);
		if (cellValue == null)
		{
			result = false;
		}
		else
		{
			try
			{
				// Any conversion error is swallowed, so value stays 0 and the method returns
				// false.
				value = Convert.ToDecimal(cellValue);
				result = true;
			}
			catch
			{
			}
		}
		return result;
	}
}
