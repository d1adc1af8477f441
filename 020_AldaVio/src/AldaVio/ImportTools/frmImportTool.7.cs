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
        private void ValidateImportData()
        {
            EquipmentCollection equipmentCollection = new EquipmentCollection();
            ManufacturersCollection manufacturerCollection = new ManufacturersCollection();

            SystemsCollection systemCollection = new SystemsCollection();
            SysNameHelper helper = new SysNameHelper(workspace);

            SysNameFormatMasterCollection sysNameFormatCollection = new SysNameFormatMasterCollection();
            sysNameFormatCollection.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            sysNameFormatCollection.QueryReset();
            sysNameFormatCollection.Query.Where(sysNameFormatCollection.Query.SelectedFormat == true);

            string regex = null;
            // Without a default naming format no name can be checked, so validation stops before
            // any row is read.
            if (!sysNameFormatCollection.Query.Load())
            {
                AddMessage(StringProtection.StringTable.Get(404650));
                return;
            }
            // The format details are sorted before the pattern is built from them, so their order
            // decides the resulting regex.
            sysNameFormatCollection[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = StringProtection.StringTable.Get(404470);

            helper.EnsureRegex(sysNameFormatCollection[0], sysNameFormatCollection[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail);

            regex = sysNameFormatCollection[0].Regex;

            // A format that yields no pattern also stops validation; the later per-row empty-regex
            // branch can therefore never be reached.
            if (string.IsNullOrEmpty(regex))
            {
                AddMessage(StringProtection.StringTable.Get(404492));
                return;
            }

            // Manufacturer and equipment lookups run against the shared library connection, while
            // system-name duplicates are checked against the current project.
            equipmentCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            manufacturerCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            systemCollection.es.Connection.Name = workspace.CurrentProjectConnection.Name;

            string path = SectionsHelper.ReadKey(SettingsPaths.Project, StringProtection.StringTable.Get(404808), StringProtection.StringTable.Get(404846), workspace);

            CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM.Items.Clear();
            // The bar runs from 0 to the last row index, so Position = i reaches the maximum on
            // the final row; with no rows the maximum is -1 and the loop body never runs.
            AOAHJOPCEDJAEHDAJMLFDJDGNHNMOENMBMFD.Properties.Maximum = OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI.Rows.Count - 1;

            for (int i = 0; i <= OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI.Rows.Count - 1; i++)
            {
                DataRow dr = OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI.Rows[i];
                AOAHJOPCEDJAEHDAJMLFDJDGNHNMOENMBMFD.Position = i;
                AOAHJOPCEDJAEHDAJMLFDJDGNHNMOENMBMFD.Refresh();

                // The column lookups are repeated for every row, so a missing system column yields
                // the same message per row, deduplicated by AddMessage.
                int columnIndex_System = -1;
                columnIndex_System = FindColumnIndex(StringProtection.StringTable.Get(404852));
                if (columnIndex_System == -1)
                {
                    AddMessage(StringProtection.StringTable.Get(404870));
                    // Without a system name the rest of the row is not checked.
                    continue;
                }

                if (string.IsNullOrEmpty(dr[columnIndex_System].ToString()))
                {
                    // Row numbers in messages are zero-based indexes into the table.
                    AddMessage(string.Format(StringProtection.StringTable.Get(405008), i.ToString()));
                    continue;
                }
                systemCollection.QueryReset();
                systemCollection.Query.Where(systemCollection.Query.Sysname == dr[columnIndex_System].ToString());
                if (systemCollection.Query.Load())
                {
                    AddMessage(string.Format(StringProtection.StringTable.Get(405172), dr[columnIndex_System].ToString()));
                }
                else if (string.IsNullOrEmpty(regex))
                {
                    AddMessage(StringProtection.StringTable.Get(405348));
                }
                else
                {
                    Regex r = new Regex(regex);
                    Match match = r.Match(dr[columnIndex_System].ToString());

                    // Match finds the first occurrence anywhere in the name, so comparing its
                    // value to the whole name makes this a full-name match; a format pattern that
                    // only matches part of the name still fails here.
                    if (match.Value != dr[columnIndex_System].ToString())
                    {
                        AddMessage(string.Format(StringProtection.StringTable.Get(405386), dr[columnIndex_System].ToString()));
                    }
                }

                int columnIndex_Manufacturer = -1;
                columnIndex_Manufacturer = FindColumnIndex(StringProtection.StringTable.Get(405606));
                if (columnIndex_Manufacturer == -1)
                {
                    AddMessage(StringProtection.StringTable.Get(405634));
                }
                else if (string.IsNullOrEmpty(dr[columnIndex_Manufacturer].ToString()))
                {
                    AddMessage(string.Format(StringProtection.StringTable.Get(405694), i.ToString()));
                }
                else
                {
                    manufacturerCollection.QueryReset();
                    // Manufacturers are matched on DevisionName by exact equality.
                    manufacturerCollection.Query.Where(manufacturerCollection.Query.DevisionName == dr[columnIndex_Manufacturer].ToString());
                    if (!manufacturerCollection.Query.Load())
                    {
                        AddMessage(string.Format(StringProtection.StringTable.Get(405768), dr[columnIndex_Manufacturer].ToString()));
                    }
                }

                int columnIndex_Equipment = -1;
                columnIndex_Equipment = FindColumnIndex(StringProtection.StringTable.Get(405974));
                if (columnIndex_Equipment == -1)
                {
                    AddMessage(StringProtection.StringTable.Get(406004));
                }
                else if (string.IsNullOrEmpty(dr[columnIndex_Equipment].ToString()))
                {
                    AddMessage(string.Format(StringProtection.StringTable.Get(406068), i.ToString()));
                }
                else
                {
                    equipmentCollection.QueryReset();
                    equipmentCollection.Query.Where(equipmentCollection.Query.EquipmentName == dr[columnIndex_Equipment].ToString());
                    if (!equipmentCollection.Query.Load())
                    {
                        AddMessage(string.Format(StringProtection.StringTable.Get(406144), dr[columnIndex_Equipment].ToString()));
                    }
                }

                int columnIndex_SystemNo = -1;
                int columnIndex_File = -1;
                columnIndex_SystemNo = FindColumnIndex(StringProtection.StringTable.Get(406334));
                columnIndex_File = FindColumnIndex(StringProtection.StringTable.Get(406356));

                // Without a system-number column the file checks are skipped; a file column
                // without it only raises a notice.
                if (columnIndex_SystemNo == -1)
                {
                    if (columnIndex_File > -1)
                        AddMessage(StringProtection.StringTable.Get(406376));
                    continue;
                }

                // A row with a system number skips the file-folder check; it only needs a file
                // entry, and then moves on to the next row.
                if (!string.IsNullOrEmpty(dr[columnIndex_SystemNo].ToString()))
                {
                    if (string.IsNullOrEmpty(dr[columnIndex_File].ToString()))
                    {
                        AddMessage(string.Format(StringProtection.StringTable.Get(407002), i.ToString()));
                    }
                    continue;
                }

                // Reached only when the system-number column exists and this row leaves it empty;
                // the message is added before the file checks below.
                AddMessage(string.Format(StringProtection.StringTable.Get(406432), i.ToString()));

                if (columnIndex_File == -1)
                {
                    AddMessage(StringProtection.StringTable.Get(406606));
                    continue;
                }

                if (string.IsNullOrEmpty(dr[columnIndex_File].ToString()))
                {
                    AddMessage(string.Format(StringProtection.StringTable.Get(406660), i.ToString()));
                    continue;
                }

                // This is a plain substring test, not a path-prefix test: the file entry passes if
                // the configured folder text appears anywhere in it, with case and separators
                // compared as written.
                if (dr[columnIndex_File].ToString().IndexOf(path) == -1)
                {
                    AddMessage(string.Format(StringProtection.StringTable.Get(406726), dr[columnIndex_File].ToString(), path, i.ToString()));
                }
            }

            // The list was cleared before the loop, so an empty list here means every row passed;
            // the closing message itself is then added on top.
            if (CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM.Items.Count == 0)
                AddMessage(StringProtection.StringTable.Get(407066));
            else
                AddMessage(StringProtection.StringTable.Get(407112));

            // The progress bar is reset once validation finishes.
            AOAHJOPCEDJAEHDAJMLFDJDGNHNMOENMBMFD.Position = 0;
            AOAHJOPCEDJAEHDAJMLFDJDGNHNMOENMBMFD.Refresh();
        }

        //ekran ekrana bastırmalar.
        private void AddMessage(string message)
        {
            // Identical messages are kept only once, so header-level problems repeated on every
            // row (a missing column) show a single line, and the empty-list test at the end still
            // means no problem was found.
            if (CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM.Items.Contains(message) == false)
            {
                CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM.Items.Add(message);
            }
            ((DevExpress.XtraEditors.BaseListBoxControl)CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM).MakeItemVisible(CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM.ItemCount);
            CHMDMCGFDCJMFLDJFLDDHOMNJBBCCOBJFMAM.Refresh();
        }

        /// <summary>
        /// Unlike AddMessage, log lines are always appended, duplicates included.
        /// </summary>
        private void AddLogMessage(string message)
        {
            ADIOBCDJHNOKPOCCDELDHIMGBKHFBGFBHIOG.Items.Add(message);
            ((DevExpress.XtraEditors.BaseListBoxControl)ADIOBCDJHNOKPOCCDELDHIMGBKHFBGFBHIOG).MakeItemVisible(ADIOBCDJHNOKPOCCDELDHIMGBKHFBGFBHIOG.ItemCount);
            ADIOBCDJHNOKPOCCDELDHIMGBKHFBGFBHIOG.Refresh();
        }

        //colon index arar
        private int FindColumnIndex(string columnName)
        {
            int columnIndex;
            for (columnIndex = 0; columnIndex <= OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI.Columns.Count - 1; columnIndex++)
            {
                if (OOABNKLLHCFKPLKHDFILBIBPOPJHJKDKLFEI.Columns[columnIndex].ColumnName.ToLower().Equals(columnName.ToLower()))
                {
                    return columnIndex;
                }
            }
            return -1;
        }
        #endregion
    }
}
