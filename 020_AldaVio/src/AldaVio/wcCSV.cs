using System;
using System.Data;

namespace AldaVio
{
    class wcCSV
    {
        //----------------------------ReadCSV()-------------------------------------------

        ///  \brief Read a .csv file and create a DataTable object.
        ///  
        ///  This function create a DataTable and load the .csv file contents into it.
        ///  
        ///  \param [in]  filePath the string path and name of the .csv
        ///  \param [in]  firstLineNamesColumns if true  the first line of the .csv contents 
        ///  will be used as Column names in the DataTable.
        ///  If false the firstnLineNamesColumns uses the "C + (i + 1)" variant.
        ///  
        ///  \return Returns the DataTable if not an error occures during operation 
        ///  or null. 
        /// -----------------------------------------------------------------------------
        public static DataTable ReadCSV(string filePath, bool firstLineNamesColumns)
        {
            DataTable dt = new DataTable();
            try
            {
                // Any failure, such as a missing file, an empty file or a bad row, lands in the
                // catch block and returns null.
                string[] lines = System.IO.File.ReadAllLines(filePath);
                string[] columnNames = null;
                int index = 0;
                int i = 0;
                //need to know inex
                if (firstLineNamesColumns)
                {
                    // This skips the header line when the data rows are read.
                    index = 1;
                }
                else
                {
                    // The column count always comes from the first line, even when that line is
                    // data.
                    columnNames = lines[0].Split(',');
                }

                // Create new DataTable.
                dt = new DataTable();
                if (firstLineNamesColumns)
                {
                    columnNames = lines[0].Split(',');
                    for (i = 0; i < columnNames.Length; i++)
                    {
                        // Quotes are stripped only from header names. A duplicate name makes
                        // Columns.Add throw, so the method returns null.
                        columnNames[i] = columnNames[i].Replace("\"", string.Empty);
                        dt.Columns.Add(columnNames[i], typeof(string));
                    }
                }
                else
                {
                    // The columns are numbered from 1. For example, a three-field first line gives
                    // C1, C2 and C3.
                    for (i = 0; i < columnNames.Length; i++)
                    {
                        dt.Columns.Add("C" + (i + 1).ToString(), typeof(string));
                    }
                }
                DataRow row;
                //start reading from the first data line to last
                for (i = index; i < lines.Length; i++)
                {
                   // Fields are split on every comma, with no regard to quotes. A row with fewer
                   // fields than the first line throws and returns null, and extra fields are
                   // dropped.
                   row =  dt.NewRow() ;

                    //populate the row with values from all columns
                    for (int j = 0; j < columnNames.Length; j++)
                    {
                        //write all columns from row to datatable
                        row[j] = lines[i].Split(',')[j];
                    }
                    //add row to table
                    dt.Rows.Add(row);
                }
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
