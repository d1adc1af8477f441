/*
 * Keeps a keyed five-column table persisted as an XML file, with its schema embedded, under the
 * common application data folder. The constructor resolves the file path once. Every operation
 * reloads the whole table from that file, first creating an empty file if none exists. Adding a
 * row rewrites the whole file, and lookups use the primary key set after each load.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace FenbeVioFunctionality
{
    internal class SharedEntryTable
    {
        private string settingsFilePath;

        public SharedEntryTable()
        {
            // The path is computed once here, so every later load and write in this instance
            // targets the same file.
            settingsFilePath = GetSettingsFilePath();
        }

        public string GetSettingsFilePath() 
        {
            // The format pattern and its second argument both come from the string table, and the
            // common application data folder is format argument 0.
            return string.Format(StringProtection.StringTable.Get(789052), System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), StringProtection.StringTable.Get(789078));
        }

        public DataTable CreateSettingsFile()
        {
            DataTable table = new DataTable();
            DataColumn firstColumn = new DataColumn();
            firstColumn.ColumnName = StringProtection.StringTable.Get(789132);
            // Each column's type is resolved from a type name at runtime through Type.GetType.
            firstColumn.DataType = System.Type.GetType(StringProtection.StringTable.Get(789102));
            table.Columns.Add(firstColumn);

            DataColumn secondColumn = new DataColumn();
            secondColumn.ColumnName = StringProtection.StringTable.Get(789172);
            secondColumn.DataType = System.Type.GetType(StringProtection.StringTable.Get(789142));
            table.Columns.Add(secondColumn);

            DataColumn thirdColumn = new DataColumn();
            thirdColumn.ColumnName = StringProtection.StringTable.Get(789216);
            thirdColumn.DataType = System.Type.GetType(StringProtection.StringTable.Get(789186));
            table.Columns.Add(thirdColumn);

            DataColumn fourthColumn = new DataColumn();
            fourthColumn.ColumnName = StringProtection.StringTable.Get(789264);
            fourthColumn.DataType = System.Type.GetType(StringProtection.StringTable.Get(789234));
            table.Columns.Add(fourthColumn);

            DataColumn fifthColumn = new DataColumn();
            fifthColumn.ColumnName = StringProtection.StringTable.Get(789306);
            fifthColumn.DataType = System.Type.GetType(StringProtection.StringTable.Get(789276));
            table.Columns.Add(fifthColumn);

            table.TableName = StringProtection.StringTable.Get(789322);
            // WriteSchema stores the column names and types, so ReadXml in LoadTable can rebuild
            // the columns even when the table has no rows.
            table.WriteXml(settingsFilePath, XmlWriteMode.WriteSchema, true);

            return null;
        }       

        public DataTable LoadTable()
        {
            DataTable table;
            if (!File.Exists(settingsFilePath))
            {
                // The return value is ignored because the table is read back from the file just
                // written.
                CreateSettingsFile();
            }
            table = new DataTable();
            table.ReadXml(settingsFilePath);
            // Setting a primary key enables Rows.Find and makes a later Rows.Add with an existing
            // key throw ConstraintException.
            table.PrimaryKey = new DataColumn[] { table.Columns[StringProtection.StringTable.Get(789342)] };
            return table;
        }

        public DataTable AddEntry(string key, string value1, string value2, string value3, string value4)
        {
            DataTable table = LoadTable();
            DataRow row = table.NewRow();
            row[StringProtection.StringTable.Get(789352)] = key;
            row[StringProtection.StringTable.Get(789362)] = value1;
            row[StringProtection.StringTable.Get(789376)] = value2;
            row[StringProtection.StringTable.Get(789394)] = value3;
            row[StringProtection.StringTable.Get(789406)] = value4;
            // A key already in the table throws here because of the primary key, so ContainsOrAdd
            // checks first.
            table.Rows.Add(row);
            table.TableName = StringProtection.StringTable.Get(789422);
            // The whole table, including rows loaded from disk, is rewritten to the file on each
            // add.
            table.WriteXml(settingsFilePath, XmlWriteMode.WriteSchema, true);

            return null;
        }

        public bool ContainsOrAdd(string key)
        {  
            {
                string value1 = string.Empty;
                string value2 = string.Empty;
                string value3 = string.Empty;
                string value4 = string.Empty;

                // The one-argument form stores empty strings in all four value columns.
                return ContainsOrAdd(key, value1, value2, value3, value4);
            }
        }

        public bool ContainsOrAdd(string key, string value1, string value2, string value3, string value4)
        {
            DataTable table = LoadTable();
            // The primary key is set again here, using another string-table entry for the column
            // name.
            table.PrimaryKey = new DataColumn[] { table.Columns[StringProtection.StringTable.Get(789442)] };

            DataRow existingRow = table.Rows.Find(key);
            if (existingRow == null)
            {
                AddEntry(key, value1, value2, value3, value4);
                // False means the key was absent and has just been written; true means it existed
                // and nothing was changed.
                return false;
            }
            return true;
        }
    }
}
