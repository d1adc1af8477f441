/*
 * Fills a combo box with the field names of the selected system-name format, picks which grid rows
 * edit their Format with that combo, checks the complex format text as a regular expression and
 * builds two example labels. Both LoadFieldItems and createExample look up the format master by
 * the value in lookUpEditFormat, so that editor must hold a Guid that matches a stored record or
 * they throw. createExample joins each detail's sample into lblExample and the part of that sample
 * its Format pattern matches into lblMatchedExample. The edit handlers call ShowFormat before
 * rebuilding the example.
 */
namespace AldaVio
{
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    using EntitySpaces.Core;
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.Translation;

    public partial class frmFormatSysNames : XtraForm
    {
        private void LoadFieldItems()
        {
            // Clearing first keeps repeated loads from stacking duplicate entries.
            this.repositoryItemComboBox1.Items.Clear();
            SysNameFormatMaster byPkSysNameFormatMaster = this._ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid) this.lookUpEditFormat.EditValue);
            if (byPkSysNameFormatMaster == null)
            {
                throw new ArgumentNullException("SysNameFormatMaster cannot be null");
            }
            foreach (SysNameFormatDetail detail in byPkSysNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
            {
                // These three fields are left out of the combo list; the grid also withholds the
                // combo from their rows.
                if ((detail.Field == DataAccess.csNodeName) || (detail.Field == "System Number") || (detail.Field == "Field 3"))
                {
                    continue;
                }
                this.repositoryItemComboBox1.Items.Add(detail.Field);
            }
        }

        private void LoadFieldItems_Handler(object sender, EventArgs e)
        {
            this.LoadFieldItems();
        }

        private void btnValidate_Click(object sender, EventArgs e)
        {
            try
            {
                // The Regex is built only to see whether the text parses; an unbalanced pattern
                // such as "([A-Z]" throws and its message is shown. Empty text parses as a valid
                // pattern here.
                new Regex(this.txtComplexFormat.Text);
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show((IWin32Window) this, string.Format(xlate.TR("Invalid format: {0}"), exception.Message));
                return;
            }
            XtraMessageBox.Show((IWin32Window) this, xlate.TR("The format is valid."));
        }

        private void gvFields_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName.ToString() != "Format")
            {
                return;
            }
            // ToString throws if the row's Field cell is null.
            string str = this.gridView1.GetRowCellValue(e.RowHandle, "Field").ToString();
            if ((str == DataAccess.csNodeName) || (str == "System Number") || (str == "Field 3") || (str == "Field 4"))
            {
                // A null repository item leaves the cell with the column's default editor, so
                // these four fields never get the combo.
                e.RepositoryItem = null;
                return;
            }
            e.RepositoryItem = this.repositoryItemComboBox1;
        }

        private void CheckFormat_Click(object sender, EventArgs e)
        {
            // This guard comes first because an empty pattern would otherwise be reported as
            // valid.
            if (string.IsNullOrEmpty(this.txtComplexFormat.Text))
            {
                XtraMessageBox.Show((IWin32Window) this, xlate.TR("There is no format to validate."));
                return;
            }
            try
            {
                new Regex(this.txtComplexFormat.Text);
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show((IWin32Window) this, string.Format(xlate.TR("Invalid format: {0}"), exception.Message));
                return;
            }
            XtraMessageBox.Show((IWin32Window) this, xlate.TR("The format is valid."));
        }

        private void createExample()
        {
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();
            SysNameFormatMaster byPkSysNameFormatMaster = this._ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid) this.lookUpEditFormat.EditValue);
            if (byPkSysNameFormatMaster == null)
            {
                throw new ArgumentNullException("SysNameFormatMaster cannot be null");
            }
            // Only the direction of the grid's first sort column is used; the details are always
            // ordered by Field, ascending when the grid is unsorted.
            if (this.gridView1.SortInfo.Count > 0)
            {
                if (this.gridView1.SortInfo[0].SortOrder == ColumnSortOrder.Ascending)
                {
                    ((esEntityCollection) byPkSysNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail).Sort = "[Field] ASC";
                }
                else
                {
                    ((esEntityCollection) byPkSysNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail).Sort = "[Field] DESC";
                }
            }
            else
            {
                ((esEntityCollection) byPkSysNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail).Sort = "[Field] ASC";
            }
            foreach (SysNameFormatDetail detail in byPkSysNameFormatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail)
            {
                if (detail.Field.ToString() == DataAccess.csNodeName)
                {
                    // For the node-name field, the Format text itself becomes the sample shown in
                    // both examples.
                    this.fieldSamples[detail.Field] = detail.Format;
                }
                builder.Append(this.fieldSamples[detail.Field]);
                // A part whose Format is not a valid pattern adds nothing to the matched
                // example.
                Regex regex;
                try
                {
                    regex = new Regex(detail.Format);
                }
                catch (ArgumentException)
                {
                    continue;
                }
                // A sample "AB12" with Format "[0-9]+" adds "12"; a pattern that finds no match
                // adds an empty string.
                builder2.Append(regex.Match(this.fieldSamples[detail.Field]).ToString());
            }
            // Both labels are replaced as a whole, so removed parts disappear from the example.
            this.lblExample.Text = builder.ToString();
            this.lblMatchedExample.Text = builder2.ToString();
        }

        /// <summary>
        /// Subscribing here lets an event be wired without any effect.
        /// </summary>
        private void OnIgnoredEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the same refresh as ricbFields_EditValueChanged: ShowFormat, then the examples.
        /// </summary>
        private void ApplyFormatAndRefresh(object sender, EventArgs e)
        {
            this.ShowFormat();
            this.createExample();
        }

        private void ricbFields_EditValueChanged(object sender, EventArgs e)
        {
            this.ShowFormat();
            this.createExample();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is created only when the designer adds components, so it
            // can be null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
