// Stands in for the Basic4ppc runtime: the table control, its data in a DataTable and CSV files.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// Derives from Control and paints nothing, so no grid is shown, unlike the Basic4ppc Table,
	/// which displays its rows; only dataTable holds the data.
	/// </summary>
	public class CEnhancedTable : Control {
		private b4p b4p;
		public string name;
		public Color propColor;
		public DataTable dataTable = new DataTable();

		public CEnhancedTable(b4p b4p, string name) {
			this.b4p = b4p;
			this.name = name;
		}

		/// <summary>
		/// No SelectionChanged event is wired, unlike the Basic4ppc Table, so no sub runs when a
		/// cell is chosen.
		/// </summary>
		public void AddEvents() {
		}

		// A relative file name is read against the program's folder, with \ as the directory separator.
		private string FullPath(string file) {
			return Path.Combine(b4p.b4pdir, file.Replace('\\', Path.DirectorySeparatorChar));
		}

		public void LoadCSV(string file, char separator, bool headersExist, bool newColumns) {
			string[] lines = File.ReadAllLines(FullPath(file));
			dataTable.Rows.Clear();
			if (newColumns) {
				dataTable.Columns.Clear();
				foreach (string column in SplitLine(lines[0], separator)) {
					dataTable.Columns.Add(column);
				}
			}
			for (int i = headersExist ? 1 : 0; i < lines.Length; i++) {
				if (lines[i] != "") {
					dataTable.Rows.Add(SplitLine(lines[i], separator));
				}
			}
		}

		public void SaveCSV(string file, char separator, bool writeHeaders) {
			List<string> lines = new List<string>();
			object[] names = new object[dataTable.Columns.Count];
			for (int i = 0; i < names.Length; i++) {
				names[i] = dataTable.Columns[i].ColumnName;
			}
			if (writeHeaders) {
				lines.Add(JoinLine(names, separator));
			}
			foreach (DataRow row in dataTable.Rows) {
				lines.Add(JoinLine(row.ItemArray, separator));
			}
			File.WriteAllLines(FullPath(file), lines.ToArray());
		}

		private static string[] SplitLine(string line, char separator) {
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++) {
				char c = line[i];
				if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') {
					field.Append(c);
					i++;
				} else if (c == '"') {
					quoted = !quoted;
				} else if (c == separator && !quoted) {
					fields.Add(field.ToString());
					field.Length = 0;
				} else {
					field.Append(c);
				}
			}
			fields.Add(field.ToString());
			return fields.ToArray();
		}

		private static string JoinLine(object[] values, char separator) {
			string[] fields = new string[values.Length];
			for (int i = 0; i < values.Length; i++) {
				fields[i] = values[i].ToString();
				if (fields[i].IndexOf(separator) >= 0 || fields[i].IndexOf('"') >= 0) {
					fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
				}
			}
			return string.Join(separator.ToString(), fields);
		}

		// The row counts in dataTable.DefaultView, the rows that pass the filter.
		public string GetCell(string column, int row, bool inView) {
			return (inView ? dataTable.DefaultView[row].Row : dataTable.Rows[row])[column].ToString();
		}

		public void SetCell(string column, int row, string value) {
			dataTable.DefaultView[row][column] = value;
		}

		public void AddRow(object[] values) {
			dataTable.Rows.Add(values);
		}
	}
}
