// Stand-in for the accounting program's COM table engine mon2kdbe.BFTableClass (not available): reads plain text table files.
//
// Table file format (UTF-8 text, one record per line, '\r\n' or '\n'):
//   # index NAME=field1,field2,...     zero or more index definitions, before the header
//   field1|field2|field3               header: field names separated by '|'
//   value1|value2|value3               rows: exactly one value per header field, separated by '|'
// Blank lines and other lines starting with '#' are ignored. Values cannot contain '|' or line breaks.
// Index and field names are matched case-insensitively. Values are returned as written; comparisons
// use the trimmed values: numeric when both are integers, ordinal otherwise, integers before text.
//
// Order: without an index, Top/Next walk the rows in file order. SetIndex(NAME) orders the rows by
// the index fields (ties keep file order) and Top/Next/Seek/MultiSeek2 follow that order.
// Seek(key) looks for the first row whose FIRST index field equals key.
// MultiSeek2(a, b) looks for the first row whose first index field equals a and second equals b,
// so the index definition decides what the arguments mean. TableBuilder calls
// MultiSeek2(0, id_cedent) on cedent2.dat with index "nced_ord", so that file declares
// "# index nced_ord=orden,id_cedent" and the rows of one cedent with orden 0 are contiguous.
//
// Return codes: 0 ok / moved, 1 end of table, 2 file missing, unreadable or malformed,
// 3 no such index, 4 key not found (positioned on the first row after the key),
// 5 table not open or no index set, 7 key found.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace mon2kdbe
{
	public class BFTableClass
	{
		private const int ResultOk = 0;

		private const int ResultEnd = 1;

		private const int ResultOpenError = 2;

		private const int ResultNoIndex = 3;

		private const int ResultNotFound = 4;

		private const int ResultNotReady = 5;

		private const int ResultFound = 7;

		private string[] fields;

		private List<string[]> fileRows;

		private List<string[]> rows;

		private Dictionary<string, int[]> indexes;

		private int[] currentIndex;

		private int position;

		public int Open(object path)
		{
			Close();
			string fileName = Convert.ToString(path, CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
			{
				return ResultOpenError;
			}
			string[] lines;
			try
			{
				lines = File.ReadAllLines(fileName);
			}
			catch (IOException)
			{
				return ResultOpenError;
			}
			catch (UnauthorizedAccessException)
			{
				return ResultOpenError;
			}
			var indexLines = new List<string>();
			string[] header = null;
			var data = new List<string[]>();
			foreach (string line in lines)
			{
				if (line.Trim().Length == 0)
				{
					continue;
				}
				if (line.StartsWith("#", StringComparison.Ordinal))
				{
					string comment = line.Substring(1).Trim();
					if (header == null && comment.StartsWith("index ", StringComparison.OrdinalIgnoreCase))
					{
						indexLines.Add(comment.Substring(6).Trim());
					}
					continue;
				}
				string[] values = line.Split('|');
				if (header == null)
				{
					header = values;
					continue;
				}
				if (values.Length != header.Length)
				{
					return ResultOpenError;
				}
				data.Add(values);
			}
			if (header == null)
			{
				return ResultOpenError;
			}
			for (int i = 0; i < header.Length; i++)
			{
				header[i] = header[i].Trim();
			}
			var indexMap = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase);
			foreach (string definition in indexLines)
			{
				int equals = definition.IndexOf('=');
				if (equals <= 0)
				{
					return ResultOpenError;
				}
				string[] names = definition.Substring(equals + 1).Split(',');
				int[] columns = new int[names.Length];
				for (int i = 0; i < names.Length; i++)
				{
					columns[i] = Array.FindIndex(header, h => string.Equals(h, names[i].Trim(), StringComparison.OrdinalIgnoreCase));
					if (columns[i] < 0)
					{
						return ResultOpenError;
					}
				}
				indexMap[definition.Substring(0, equals).Trim()] = columns;
			}
			fields = header;
			fileRows = data;
			rows = data;
			indexes = indexMap;
			currentIndex = null;
			position = 0;
			return ResultOk;
		}

		public int SetIndex(object indexName)
		{
			if (rows == null)
			{
				return ResultNotReady;
			}
			int[] columns;
			if (!indexes.TryGetValue(Convert.ToString(indexName, CultureInfo.InvariantCulture) ?? string.Empty, out columns))
			{
				return ResultNoIndex;
			}
			var order = new List<int>();
			for (int i = 0; i < fileRows.Count; i++)
			{
				order.Add(i);
			}
			order.Sort((a, b) =>
			{
				foreach (int column in columns)
				{
					int compare = CompareValues(fileRows[a][column], fileRows[b][column]);
					if (compare != 0)
					{
						return compare;
					}
				}
				return a.CompareTo(b);
			});
			rows = order.ConvertAll(i => fileRows[i]);
			currentIndex = columns;
			position = 0;
			return ResultOk;
		}

		public int Top()
		{
			if (rows == null)
			{
				return ResultNotReady;
			}
			position = 0;
			return rows.Count == 0 ? ResultEnd : ResultOk;
		}

		public int Next()
		{
			if (rows == null)
			{
				return ResultNotReady;
			}
			if (position < rows.Count)
			{
				position++;
			}
			return position < rows.Count ? ResultOk : ResultEnd;
		}

		public int Seek(object key)
		{
			return SeekKey(new object[] { key });
		}

		public int MultiSeek2(object part1, object part2)
		{
			return SeekKey(new object[] { part1, part2 });
		}

		public object GetField(string name)
		{
			if (rows == null)
			{
				throw new InvalidOperationException("Table is not open");
			}
			int column = Array.FindIndex(fields, h => string.Equals(h, name, StringComparison.OrdinalIgnoreCase));
			if (column < 0)
			{
				throw new ArgumentException(string.Format("Unknown field \"{0}\"", name), "name");
			}
			if (position >= rows.Count)
			{
				return null;
			}
			return rows[position][column];
		}

		public void Close()
		{
			fields = null;
			fileRows = null;
			rows = null;
			indexes = null;
			currentIndex = null;
			position = 0;
		}

		private int SeekKey(object[] key)
		{
			if (rows == null || currentIndex == null || currentIndex.Length < key.Length)
			{
				return ResultNotReady;
			}
			string[] parts = Array.ConvertAll(key, k => Convert.ToString(k, CultureInfo.InvariantCulture) ?? string.Empty);
			for (int i = 0; i < rows.Count; i++)
			{
				int compare = 0;
				for (int p = 0; p < parts.Length && compare == 0; p++)
				{
					compare = CompareValues(rows[i][currentIndex[p]], parts[p]);
				}
				if (compare >= 0)
				{
					position = i;
					return compare == 0 ? ResultFound : ResultNotFound;
				}
			}
			position = rows.Count;
			return ResultNotFound;
		}

		private static int CompareValues(string left, string right)
		{
			left = left.Trim();
			right = right.Trim();
			long leftNumber;
			long rightNumber;
			bool leftIsNumber = long.TryParse(left, NumberStyles.Integer, CultureInfo.InvariantCulture, out leftNumber);
			bool rightIsNumber = long.TryParse(right, NumberStyles.Integer, CultureInfo.InvariantCulture, out rightNumber);
			if (leftIsNumber && rightIsNumber)
			{
				return leftNumber.CompareTo(rightNumber);
			}
			if (leftIsNumber != rightIsNumber)
			{
				return leftIsNumber ? -1 : 1;
			}
			return string.CompareOrdinal(left, right);
		}
	}
}
