/*
 * Loads a preview of up to five rows from a semicolon-delimited text file or a spreadsheet into an
 * all-string DataTable, then shows a column picker dialog bound to this model. ShowImportDialog
 * calls PrepareData, which loads a preview only for Excel or Csv modes. A load failure is stored
 * as a message and shown through the session. The session, mode and file path must be set before
 * ShowImportDialog is called.
 */
using FlexCel.Core;
using FlexCel.XlsAdapter;
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class ImportModel
{
	private AppController session;

	private FileKind mode;

	private string filePath;

	private string fileName;

	private string selectedColumn;

	private DataTable table;

	private string errorMessage;

	public AppController GetSession()
	{
		return session;
	}

	public void SetSession(AppController value)
	{
		session = value;
	}

	public FileKind GetMode()
	{
		return mode;
	}

	public void SetMode(FileKind value)
	{
		mode = value;
	}

	public string GetFilePath()
	{
		return filePath;
	}

	public void SetFilePath(string value)
	{
		filePath = value;
	}

	public string GetFileName()
	{
		return fileName;
	}

	public void SetFileName(string value)
	{
		fileName = value;
	}

	public string GetSelectedColumn()
	{
		return selectedColumn;
	}

	public void SetSelectedColumn(string value)
	{
		selectedColumn = value;
	}

	public int GetRowLimit()
	{
		return 5;
	}

	public DataTable GetTable()
	{
		return table;
	}

	public void SetTable(DataTable value)
	{
		table = value;
	}

	public string GetErrorMessage()
	{
		return errorMessage;
	}

	private void SetErrorMessage(string value)
	{
		errorMessage = value;
	}

	public bool ShowImportDialog()
	{
		bool result = false;
		if (!PrepareData())
		{
			GetSession().ShowError(GetErrorMessage());
			return result;
		}
		using (ColumnPickerForm picker = new ColumnPickerForm())
		{
			picker.SetModel(this);
			if (picker.ShowDialog() == DialogResult.OK)
			{
				result = true;
			}
		}
		return result;
	}

	private bool PrepareData()
	{
		bool result = false;
		FileKind kind = GetMode();
		// For any other mode nothing is loaded and the existing table is left as it is.
		if ((kind == FileKind.Excel || kind == FileKind.Csv) && !LoadPreview())
		{
			return result;
		}
		result = true;
		return result;
	}

	private bool LoadPreview()
	{
		bool result = false;
		XlsFile val = new XlsFile();
		if (GetMode() == FileKind.Csv)
		{
			try
			{
				// Uses a semicolon as the delimiter, starts at row 1 and column 1, and reads with
				// the system default encoding.
				val.Open(GetFilePath(), TFileFormats.Text, ';', 1, 1, null, System.Text.Encoding.Default, true);
			}
			catch (Exception ex)
			{
				SetErrorMessage(string.Format("Error loading file \"{0}\" error: {1}", GetFilePath(), ex.Message));
				return result;
			}
		}
		else
		{
			try
			{
				val.Open(GetFilePath());
			}
			catch (Exception ex2)
			{
				SetErrorMessage(string.Format("Error loading file \"{0}\" error: {1}", GetFilePath(), ex2.Message));
				return result;
			}
		}
		int num = 1;
		int rowCount = val.RowCount;
		int colCount = val.ColCount;
		// Columns beyond 255 are left out of the preview.
		if (colCount > 255)
		{
			colCount = 255;
		}
		if (colCount < 1)
		{
			SetErrorMessage(string.Format("No columns in file \"{0}\"", GetFilePath()));
			val = null;
			return result;
		}
		CreateTable(colCount);
		string empty = string.Empty;
		// Adds at least one row, even when the file reports no rows. With rowCount 3, rows 1 to 3
		// are read. With rowCount 10, the loop stops after row 5 because of GetRowLimit.
		while (true)
		{
			if (num > GetRowLimit())
			{
				break;
			}
			DataRow val2 = GetTable().NewRow();
			for (int i = 1; i <= colCount; i++)
			{
				empty = string.Empty;
				// A cell that throws while being read is stored as an empty string.
				try
				{
					empty = CellReader.ReadCellText(val, num, i);
				}
				catch
				{
				}
				// Columns are named by their 1-based index, matching the names given in
				// CreateTable.
				val2[i.ToString()] = empty;
			}
			GetTable().Rows.Add(val2);
			num++;
			if (num <= rowCount)
			{
				continue;
			}
			break;
		}
		val = null;
		result = true;
		return result;
	}

	private void CreateTable(int columnsCount)
	{
		// Replaces any table loaded earlier.
		SetTable(new DataTable());
		for (int i = 1; i <= columnsCount; i++)
		{
			GetTable().Columns.Add(i.ToString(), typeof(string));
		}
	}
}
