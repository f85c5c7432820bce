using System;
using System.Globalization;

internal static class TableFieldReader
{
	public static string ReadString(mon2kdbe.BFTableClass table, string field)
	{
		object value = table.GetField(field);
		if (value == null)
		{
			return string.Empty;
		}
		return Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
	}

	public static int ReadInt(mon2kdbe.BFTableClass table, string field)
	{
		string text = ReadString(table, field);
		if (text.Length == 0)
		{
			return 0;
		}
		return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
	}
}
