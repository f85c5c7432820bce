/*
 * Builds a DataTable of cedent rows from the data files of a source folder. RunBuild asks the job
 * settings to locate the folder and opens cedent.dat, frozcaus.dat and cedent2.dat. BuildRows then
 * walks cedent.dat once and filters each row by status and frozen cause. For each kept row it adds
 * a new guid, the cedent id, its number and optionally a bank account summary. A false result
 * means the text is in GetErrorMessage, and RunBuild closes the tables on both its failure and
 * success paths.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal sealed class TableBuilder
{
	private mon2kdbe.BFTableClass cedentTable;

	private mon2kdbe.BFTableClass causesTable;

	private mon2kdbe.BFTableClass addressTable;

	private AppController session;

	private JobSettings options;

	private DataTable resultTable;

	private string folderPath;

	private string tableName;

	private string errorMessage;

	/// <summary>
	/// Used as a set of status values taken from frozcaus.dat; the value stored with each key is
	/// always 0.
	/// </summary>
	private Dictionary<int, int> statusCodes = new Dictionary<int, int>();

	private List<string> causes = new List<string>();

	public TableBuilder(AppController session, JobSettings options, DataTable resultTable)
	{
		SetSession(session);
		SetOptions(options);
		SetResultTable(resultTable);
	}

	public AppController GetSession()
	{
		return session;
	}

	public void SetSession(AppController value)
	{
		session = value;
	}

	public JobSettings GetOptions()
	{
		return options;
	}

	public void SetOptions(JobSettings value)
	{
		options = value;
	}

	public DataTable GetResultTable()
	{
		return resultTable;
	}

	public void SetResultTable(DataTable value)
	{
		resultTable = value;
	}

	public string GetFolderPath()
	{
		return folderPath;
	}

	public void SetFolderPath(string value)
	{
		folderPath = value;
	}

	public string GetTableName()
	{
		return tableName;
	}

	public void SetTableName(string value)
	{
		tableName = value;
	}

	public string GetErrorMessage()
	{
		return errorMessage;
	}

	private void SetErrorMessage(string value)
	{
		errorMessage = value;
	}

	public bool RunBuild()
	{
		bool result = false;
		string tableDir = string.Empty;
		string dictPrefix = string.Empty;
		// TryImport returns the table folder and a name prefix through out parameters; OpenTables
		// joins the folder straight to file names, so it must already end with a path separator.
		if (!GetOptions().TryImport(GetOptions().GetSourceFolder(), GetOptions().GetUnit(), false, string.Empty, string.Empty, out dictPrefix, out tableDir))
		{
			SetErrorMessage(GetOptions().GetErrorMessage());
			return result;
		}
		SetFolderPath(tableDir);
		SetTableName(dictPrefix);
		if (!OpenTables())
		{
			// OpenTables can fail after some tables are already open, so they are closed here too.
			CloseTables();
			return result;
		}
		result = BuildRows();
		CloseTables();
		return result;
	}

	private bool BuildRows()
	{
		bool result = false;
		if (!LoadStatusCodes())
		{
			return result;
		}
		if (!LoadCauses())
		{
			return result;
		}
		// Existing rows are cleared first; if the user aborts, the rows added so far stay in the
		// table.
		GetResultTable().Clear();
		cedentTable.Top();
		// The current row is processed before Next is called, and a return of 1 from Next ends the
		// walk.
		while (true)
		{
			if (GetSession().IsAborted())
			{
				SetErrorMessage("Process cancelled by the user");
				return result;
			}
			if (IsRowIncluded())
			{
				DataRow val = GetResultTable().NewRow();
				val["guid"] = Guid.NewGuid();
				val["id_cedent"] = TableFieldReader.ReadString(cedentTable, "id_cedent");
				val["id_number"] = TableFieldReader.ReadString(cedentTable, "numero");
				if (GetOptions().GetCheckAccounts())
				{
					val["bank_accounts"] = GetBankAccounts();
				}
				GetResultTable().Rows.Add(val);
			}
			if (cedentTable.Next() == 1)
			{
				break;
			}
		}
		result = true;
		return result;
	}

	private string GetBankAccounts()
	{
		string result = string.Empty;
		int num = TableFieldReader.ReadInt(cedentTable, "id_cedent");
		string text = string.Empty;
		// Only a MultiSeek2 result of 7 continues; any other result yields an empty string.
		if (addressTable.MultiSeek2((object)0, (object)num) != 7)
		{
			return result;
		}
		do
		{
			// Reading stops at the first row that belongs to another cedent or has a non-zero
			// orden. Rows with an empty direccion are skipped. Other rows add direccion, plus the
			// account in parentheses when present, with semicolons between rows. For example, 'A'
			// with account '123' followed by 'B' with none gives 'A(123);B'.
			if (TableFieldReader.ReadInt(addressTable, "id_cedent") != num || TableFieldReader.ReadInt(addressTable, "orden") != 0)
			{
				break;
			}
			if (!string.IsNullOrEmpty(TableFieldReader.ReadString(addressTable, "direccion")))
			{
				text = TableFieldReader.ReadString(addressTable, "direccion");
				if (!string.IsNullOrEmpty(TableFieldReader.ReadString(addressTable, "num_cuenta")))
				{
					text += $"({TableFieldReader.ReadString(addressTable, "num_cuenta")})";
				}
				if (!string.IsNullOrEmpty(result))
				{
					result += ";";
				}
				result += text;
			}
		}
		while (addressTable.Next() != 1);
		return result;
	}

	private bool IsRowIncluded()
	{
		bool result = false;
		bool found = false;
		// A status of -1 excludes the row before either filter is looked at.
		if (TableFieldReader.ReadInt(cedentTable, "status") == -1)
		{
			return result;
		}
		// Each filter works in include or exclude mode: include keeps only matches and exclude
		// drops them. With the filter on and an empty list nothing matches, so include mode
		// rejects every row.
		if (GetOptions().GetFilterStatuses())
		{
			found = statusCodes.ContainsKey(TableFieldReader.ReadInt(cedentTable, "status"));
			if (!found && !GetOptions().GetExcludeStatuses())
			{
				return result;
			}
			if (found && GetOptions().GetExcludeStatuses())
			{
				return result;
			}
		}
		if (GetOptions().GetFilterCauses())
		{
			found = false;
			foreach (string item in causes)
			{
				// Both sides are wrapped in semicolons so only whole entries match: frozen_cause
				// '3;12' becomes ';3;12;', which contains ';12;' but not ';1;'.
				if (string.Format(";{0};", TableFieldReader.ReadString(cedentTable, "frozen_cause")).Contains(string.Format(";{0};", item)))
				{
					found = true;
					break;
				}
			}
			if (!found && !GetOptions().GetExcludeCauses())
			{
				return result;
			}
			if (found && GetOptions().GetExcludeCauses())
			{
				return result;
			}
		}
		result = true;
		return result;
	}

	private bool LoadStatusCodes()
	{
		statusCodes.Clear();
		if (!GetOptions().GetFilterStatuses())
		{
			return true;
		}
		if (string.IsNullOrEmpty(GetOptions().GetStatuses()))
		{
			return true;
		}
		// Each listed entry is looked up in frozcaus.dat through the ncausa index set in
		// OpenTables, and its status value is collected; entries not found are skipped.
		string[] array = GetOptions().GetStatuses().Split(new string[1] { ";" }, StringSplitOptions.RemoveEmptyEntries);
		foreach (string key in array)
		{
			if (causesTable.Seek((object)key) == 7)
			{
				int num2 = TableFieldReader.ReadInt(causesTable, "status");
				if (!statusCodes.ContainsKey(num2))
				{
					statusCodes.Add(num2, 0);
				}
			}
		}
		return true;
	}

	private bool LoadCauses()
	{
		causes.Clear();
		if (!GetOptions().GetFilterCauses())
		{
			return true;
		}
		if (string.IsNullOrEmpty(GetOptions().GetCauses()))
		{
			return true;
		}
		string[] array = GetOptions().GetCauses().Split(new string[1] { ";" }, StringSplitOptions.RemoveEmptyEntries);
		foreach (string item in array)
		{
			causes.Add(item);
		}
		return true;
	}

	private bool OpenTables()
	{
		bool result = false;
		// Closing first lets the method run again without leaving earlier handles open.
		CloseTables();
		cedentTable = new mon2kdbe.BFTableClass();
		string text = GetFolderPath() + "cedent.dat";
		if (cedentTable.Open((object)text) != 0)
		{
			SetErrorMessage(string.Format("Error opening file \"{0}\"", text));
			return result;
		}
		causesTable = new mon2kdbe.BFTableClass();
		text = GetFolderPath() + "frozcaus.dat";
		if (causesTable.Open((object)text) != 0)
		{
			SetErrorMessage(string.Format("Error opening file \"{0}\"", text));
			return result;
		}
		if (causesTable.SetIndex("ncausa") != 0)
		{
			SetErrorMessage(string.Format("Error setting primary index on file \"{0}\"", text));
			return result;
		}
		addressTable = new mon2kdbe.BFTableClass();
		text = GetFolderPath() + "cedent2.dat";
		if (addressTable.Open((object)text) != 0)
		{
			SetErrorMessage(string.Format("Error opening file \"{0}\"", text));
			return result;
		}
		if (addressTable.SetIndex("nced_ord") != 0)
		{
			SetErrorMessage(string.Format("Error setting primary index on file \"{0}\"", text));
			return result;
		}
		result = true;
		return result;
	}

	private void CloseTables()
	{
		// Close errors are ignored and each field is set to null, so a second call, or a call
		// after a partial open, skips the tables already closed.
		if (cedentTable != null)
		{
			try
			{
				cedentTable.Close();
			}
			catch
			{
			}
			cedentTable = null;
		}
		if (causesTable != null)
		{
			try
			{
				causesTable.Close();
			}
			catch
			{
			}
			causesTable = null;
		}
		if (addressTable != null)
		{
			try
			{
				addressTable.Close();
			}
			catch
			{
			}
			addressTable = null;
		}
	}
}
