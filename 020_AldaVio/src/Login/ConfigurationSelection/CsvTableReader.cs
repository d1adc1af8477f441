/*
 * Loads a delimited text file into a DataTable whose columns are all strings. Columns are named
 * from the first line, or from a looked-up prefix plus a 1-based index. The first line also fixes
 * how many fields are read from every row. An empty file or any failure while reading yields null
 * instead of a table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Login.ConfigurationSelection {
    internal class CsvTableReader {
        public static DataTable ReadCsv(string path, bool hasHeader, string separator) {
            char[] separators = null;
            if (separator == StringProtection.StringTable.Get(789452)) {
                separator = StringProtection.StringTable.Get(789462);
            }
            // Each character of the separator counts as its own delimiter, so a multi-character
            // separator splits on any of its characters rather than on the whole sequence.
            separators = separator.ToCharArray();
            DataTable table = new DataTable();
            try {
                string[] lines = File.ReadAllLines(path);
                // An empty file yields null, not an empty table.
                if (lines.Length == 0) {
                    return null;
                }
                string[] columns = lines[0].Split(separators);
                int firstRow = 0;
                if (hasHeader) {
                    firstRow = 1;
                    for (int i = 0; i < columns.Length; i++) {
                        columns[i] = columns[i].Replace(StringProtection.StringTable.Get(789468), StringProtection.StringTable.Get(789474));
                        table.Columns.Add(columns[i], typeof(string));
                    }
                } else {
                    for (int i = 0; i < columns.Length; i++) {
                        // For example, the third column gets the looked-up prefix followed by "3".
                        table.Columns.Add(StringProtection.StringTable.Get(789480) + (i + 1).ToString(), typeof(string));
                    }
                }
                for (int i = firstRow; i < lines.Length; i++) {
                    DataRow row = table.NewRow();
                    for (int j = 0; j < columns.Length; j++) {
                        // Fields beyond the first line's column count are dropped. A row with
                        // fewer fields throws here, and the catch below then discards the whole
                        // table.
                        row[j] = lines[i].Split(separators)[j];
                    }
                    table.Rows.Add(row);
                }
            } catch {
                // A missing file, an unreadable file or a short row all end here.
                return null;
            }
            return table;
        }
    }
}
