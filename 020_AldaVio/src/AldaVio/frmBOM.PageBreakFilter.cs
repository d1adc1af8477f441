/*
 * Manages the BOM form's filter and page-break inputs. A button on the page-break editor shows ff
 * and copies its filter string into the text box. Check boxes enable the matching text boxes.
 * Cable metadata fills ff's filter columns. Numeric helpers turn strings or nullable decimals into
 * numbers and fall back to -1 for null input.
 */
using System;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Filtering.Templates;
using DevExpress.XtraEditors.Controls;

namespace AldaVio
{
    public partial class frmBOM : FormEditBase
    {
        /// <summary>
        /// The Delete button clears both ff's filter string and the text box. Any other button
        /// shows ff and keeps its filter string only on OK. Cancelling also clears any earlier
        /// text.
        /// </summary>
        private void BTN_CLICK(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ff.filterControl1.FilterString = null;
                txt_page_break.Text = null;
            }
            else
            {
                if (ff.ShowDialog() == DialogResult.OK)
                {
                    txt_page_break.Text = ff.filterControl1.FilterString;
                }
                else
                {
                    txt_page_break.Text = null;
                }
            }
        }

        private void CheckState(object sender, EventArgs e)
        {
            txt_filter.Enabled = chk_filter.Checked;
        }

        private void CheckStatePage(object sender, EventArgs e)
        {
            // The page-break text box stays usable while either the page-break or the summary
            // option is checked.
            txt_page_break.Enabled = (chk_filter_page_break.Checked || chk_filter_summary.Checked );
        }

        private void LoadCableDataFields()
        {
            var metadata = _cables.es.Meta;
            // Primary-key columns are skipped. Only bool, string and DateTime columns become
            // filter columns, so columns of other types are not offered.
            foreach (esColumnMetadata col in metadata.Columns)
            {
                if (col.IsInPrimaryKey)
                    continue;

                if (col.Type == typeof(bool))
                {
                    ff.filterControl1.FilterColumns.Add(new UnboundFilterColumn(col.Alias, col.Name, col.Type,
                        new RepositoryItemCheckEdit(), FilterColumnClauseClass.Generic));
                    continue;

                }
                if (col.Type == typeof(string))
                {
                    ff.filterControl1.FilterColumns.Add(new UnboundFilterColumn(col.Alias, col.Name, col.Type,
                            new RepositoryItemTextEdit(), FilterColumnClauseClass.String));
                    continue;
                }
                if (typeof(DateTime) == col.Type)
                {
                    ff.filterControl1.FilterColumns.Add(new UnboundFilterColumn(col.Alias, col.Name, col.Type,
                        new RepositoryItemDateEdit(), FilterColumnClauseClass.String));
                }
            }
            // Sorting runs once, after all columns are added.
            ff.filterControl1.FilterColumns.Sort();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private int GetNumericValue(string s)
        {
            int result = -1;
            if (s != null)
            {
                // A failed TryParse sets result to 0, so "abc" gives 0 while null gives -1. For
                // example, "12" gives 12.
                int.TryParse(s, out result);
            }
            return result;
        }

        private int GetNumericValue(decimal? s)
        {
            int result = -1;
            // Parsing uses the decimal's text, so 3m gives 3, but 3.5m or 3.00m fail to parse and
            // give 0.
            if (s.HasValue && !string.IsNullOrEmpty(s.ToString()))
            {
                string str = s.ToString();
                int.TryParse(str, out result);
            }
            return result;
        }

        private float? GetNumericValueFloat(decimal? s)
        {
            float value = -1f;
            if (s.HasValue && !string.IsNullOrEmpty(s.ToString()))
            {
                string str = s.ToString();
                // Null gives -1. A failed parse gives 0. The returned float? is never null.
                float.TryParse(str, out value);
            }
            return new float?(value);
        }
    }
}
