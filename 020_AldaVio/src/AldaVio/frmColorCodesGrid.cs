/*
 * Shows the global color codes in a grid, grouped by name and then description, with each group's
 * rows sorted by conductor number. The Load handler reloads the shared collection from the
 * workspace and applies that layout. The add handler creates one row per conductor for a new name
 * and description, saves them, signals a refresh and reapplies the layout. The Load and add
 * handlers both dereference WorkSpace, which only the Workspace constructor sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Xml.Serialization;

using QWhale.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.XtraEditors;
using QWhale.Editor;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using EntitySpaces.Interfaces;
using AldaVio.Permissions.DAL;
using AldaVio.GlobalDataAccess;
using AldaVio.GridFormBase;
using AldaVio.Translation;
using AldaVio.Delegates;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;

namespace AldaVio
{
    public class frmColorCodesGrid : GridFormBase.GridFormBase, INeedsRefresh
    {
        private System.ComponentModel.IContainer components;
        private string sTitle;
        private Utilities utilities;
        private Workspace WorkSpace;

        #region Form
        public frmColorCodesGrid()
        {
            InitializeComponent();
        }

        public frmColorCodesGrid(Workspace ws) : this()
        {
            WorkSpace = ws;
            Application = ws;
            // The add handler is wired only here, so a form built with the parameterless
            // constructor has no add action.
            bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuAddNew_ItemClick);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmColorCodesGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 264);
            this.Name = "frmColorCodesGrid";
            this.Text = "frmColorCodesGrid";
            this.Load += new System.EventHandler(this.frmColorCodesGrid_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event handlers
        private void frmColorCodesGrid_Load(object sender, EventArgs e)
        {
            gridView1.OptionsView.ShowGroupPanel = false;
            // Resetting the query before LoadAll reloads every color code rather than reusing an
            // earlier filter.
            WorkSpace.DataAccess.GlobalColorCodesCollection.QueryReset();
            WorkSpace.DataAccess.GlobalColorCodesCollection.LoadAll();
            Collection = WorkSpace.DataAccess.GlobalColorCodesCollection;
            // setCollView looks up grid columns by name, so it runs after the collection is
            // assigned.
            setCollView();
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsDetail.SmartDetailExpandButtonMode = DetailExpandButtonMode.CheckAllDetails;
            xlate.xLateForm(this);
        }


        /// <summary>
        /// Replaces the caption with sTitle.
        /// </summary>
        private void frmColorCodesGrid_Text(object sender, WCGenericEventArgs e)
        {
            Text = sTitle;
        }
        #endregion

        private void setCollView()
        {
            // ConductorNumber is hidden but still drives the sort order set below.
            gridView1.Columns[(string)WorkSpace.DataAccess.GlobalColorCodesCollection.Query.ColorCodeGUID].Visible = false;
            gridView1.Columns["ConductorNumber"].Visible = false;
            try
            {
                // Changes to grouping and sorting sit between BeginSort and EndSort; the finally
                // block makes sure EndSort runs even if a column lookup throws.
                gridView1.BeginSort();
                gridView1.Columns[(string)WorkSpace.DataAccess.GlobalColorCodesCollection.Query.CCName].GroupIndex = 1;
                gridView1.Columns[(string)WorkSpace.DataAccess.GlobalColorCodesCollection.Query.CCDescription].GroupIndex = 2;
                gridView1.Columns[(string)WorkSpace.DataAccess.GlobalColorCodesCollection.Query.ConductorNumber].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                gridView1.EndSort();
            }
            // Regrouping can collapse groups, so all are expanded again, including on the call
            // made after an add.
            gridView1.ExpandAllGroups();
        }
        #region Interface members
        void INeedsRefresh.NeedsRefresh()
        {
            // The Contains check keeps repeated notifications from adding the marker more than
            // once.
            if (Text.Contains(xlate.TR("*"))) return;
            Text += xlate.TR("*");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void btnMenuAddNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When this check on the permission collection, the workspace and "ColorCodes" returns
            // false, nothing is created.
            if (!JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(WorkSpace.DataAccess.PermsCollection, WorkSpace, "ColorCodes"))
            {
                XtraMessageBox.Show(xlate.TR("You do not have permission to add color codes."));
                return;
            }
            frmNameAndDesc ainv = new frmNameAndDesc(WorkSpace);
            // Cancelling either dialog returns before any row is added.
            if (ainv.ShowNameAndDesc
                (/*sCaption*/   xlate.TR("color code"),
                                xlate.TR(string.Empty)) == DialogResult.Cancel) return;
            string sName = ainv.ItemName;
            string sDesc = ainv.ItemDesc;
            frmInputNumber da = new frmInputNumber(/*sCaption: */xlate.TR("how many conductors and their color"), /*sWhatToEnter: */
                                        xlate.TR("Enter a number"), 0);
            if (da.ShowDialog() == DialogResult.Cancel) return;
            // With a count of 0 the loop adds no rows, yet Save and the refresh still run.
            int conductorCount = da.SelectedValue;
            
            // One row per conductor, numbered 1 to conductorCount as cable types number theirs.
            for (int i = 1; i <= conductorCount; i++)
            {
                AldaVio.GlobalDataAccess.ColorCodes colorCode;
                colorCode = (AldaVio.GlobalDataAccess.ColorCodes)WorkSpace.DataAccess.GlobalColorCodesCollection.AddNew();
                colorCode.CCDescription = sDesc;
                colorCode.CCName = sName;
                // Zero-padding to the width of the count keeps the string column in numeric order
                // when sorted as text: with a count of 12, numbers become "01" to "12", so "02"
                // sorts before "10".
                colorCode.ConductorNumber = i.ToString().PadLeft(conductorCount.ToString().Length, '0');
            }

            // All new rows are saved in one call, after the loop has created them.
            WorkSpace.DataAccess.GlobalColorCodesCollection.Save();
            WorkSpace.DataAccess.EmitNeedsRefresh();
            // Reapplies grouping and expansion so the new name and description group appears
            // expanded.
            setCollView();
        }
    }
}
