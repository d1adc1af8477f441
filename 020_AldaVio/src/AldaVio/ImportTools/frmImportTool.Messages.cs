/*
 * Helpers for the import form: two methods add text to the form's two list boxes and scroll each
 * one to the end, and a third looks up a column of dtImport by its caption, ignoring case.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using EntitySpaces.Interfaces;
using System.Data;
using InputBoxes;
using System.Text.RegularExpressions;

namespace AldaVio.ImportTools
{
    public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
    {
        #region Methods
        //validasyonlar falan

        //ekran ekrana bastırmalar.
        private void AddMessage(string message)
        {
            // Repeated messages are skipped in this list box, while AddLogMessage keeps every
            // entry, duplicates included.
            if (listBoxControl1.Items.Contains(message) == false)
            {
                listBoxControl1.Items.Add(message);
            }
            ((DevExpress.XtraEditors.BaseListBoxControl)listBoxControl1).MakeItemVisible(listBoxControl1.ItemCount);
            listBoxControl1.Refresh();
        }

        private void AddLogMessage(string message)
        {
            listBoxControl2.Items.Add(message);
            ((DevExpress.XtraEditors.BaseListBoxControl)listBoxControl2).MakeItemVisible(listBoxControl2.ItemCount);
            listBoxControl2.Refresh();
        }

        //colon index arar
        private int GetColumnIndex(string columnName)
        {
            int columnIndex;
            for (columnIndex = 0; columnIndex <= dtImport.Columns.Count - 1; columnIndex++)
            {
                // Matches the caption, not the column name, after lowercasing both, so "Name"
                // matches a caption of "NAME".
                if (dtImport.Columns[columnIndex].Caption.ToLower().Equals(columnName.ToLower()))
                {
                    return columnIndex;
                }
            }
            // Returns -1 when no caption matches or dtImport has no columns, so callers must check
            // before indexing.
            return -1;
        }
        #endregion
    }
}
