using System.Data;
using System.IO;

namespace AldaVio.ImportTools
{
    /// <summary>
    /// Reads the file chosen in the import tool into the table the mapping and the import work on.
    /// </summary>
    internal static class MDBSettingsBridge
    {
        internal static class SCSOperationDB
        {
            /// <summary>
            /// A comma separated file: the same as the delimited form with a comma.
            /// </summary>
            internal static DataTable ChangeProjectTableFormat(string fileName, bool firstRowHasNames)
            {
                return ChangeProjectTableFormat(fileName, firstRowHasNames, ",");
            }

            /// <summary>
            /// One row per line; each character of the delimiter splits, as for the header the
            /// mapping page reads. The first line gives the column names when firstRowHasNames is
            /// set, otherwise the columns are Column1, Column2 ... and the first line is data.
            /// </summary>
            internal static DataTable ChangeProjectTableFormat(string fileName, bool firstRowHasNames, string delimiter)
            {
                DataTable table = new DataTable(Path.GetFileNameWithoutExtension(fileName));
                char[] separators = delimiter.ToCharArray();
                string[] lines = File.ReadAllLines(fileName);
                int first = 0;
                if (firstRowHasNames && lines.Length > 0)
                {
                    foreach (string name in lines[0].Split(separators))
                        table.Columns.Add(name);
                    first = 1;
                }
                for (int i = first; i < lines.Length; i++)
                {
                    if (lines[i].Length == 0)
                        continue;
                    string[] values = lines[i].Split(separators);
                    while (table.Columns.Count < values.Length)
                        table.Columns.Add("Column" + (table.Columns.Count + 1));
                    table.Rows.Add(values);
                }
                return table;
            }
        }

        internal static class Processes
        {
            /// <summary>
            /// An Access database (.mdb through Jet, .accdb through ACE): the rows of its first user
            /// table. Null when the database has no table.
            /// </summary>
            internal static DataTable ProcessDBHandler(string fileName)
            {
                string provider = Path.GetExtension(fileName).ToLower() == ".accdb" ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection("Provider=" + provider + ";Data Source=" + fileName))
                {
                    conn.Open();
                    DataTable tables = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    if (tables == null || tables.Rows.Count == 0)
                        return null;
                    string name = (string)tables.Rows[0]["TABLE_NAME"];
                    DataTable table = new DataTable(name);
                    using (System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [" + name + "]", conn))
                        adapter.Fill(table);
                    return table;
                }
            }
        }
    }
}
