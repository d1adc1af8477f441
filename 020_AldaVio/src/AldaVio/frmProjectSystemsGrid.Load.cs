/*
 * Loads the systems grid when the form opens. It reads either the workspace's current project data
 * or a separate project named by projectConnectionName, and binds the loaded systems collection to
 * the grid. It then sets up the grid's columns, editors, captions and sort order, and restores the
 * saved layout. Data from another project is always read-only. The current project becomes
 * read-only only when its project info reports it as checked out.
 */
using System;
using System.Drawing;
using System.IO;
using EntitySpaces.Interfaces;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using AldaVio.GridFormBase;
using System.Windows.Forms;
using DevExpress.Utils;
using EntitySpaces.Core;
using AldaVio.Common;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmProjectSystemsGrid : AldaVio.GridFormBase.GridFormBase, INeedsRefresh
    {
        private void frmProjectSystemsGrid_Load(object sender, EventArgs e)
        {
            SystemsCollection systems;
            // Matching connection names mean the shared workspace collection is reused instead of
            // creating a new one.
            if (projectConnectionName == workspace.CurrentProjectConnection.Name)
            {
                systems = workspace.DataAccess.SystemsCollection;
                // QueryReset clears any earlier query on the shared collection, so LoadAll fetches
                // every row.
                systems.QueryReset();
                systems.LoadAll();
                Collection = systems;

                // Reads the first project info row, so that collection must hold at least one row.
                // A null or false value leaves ReadOnly unchanged.
                bool? checkedOut = workspace.DataAccess.ProjectInfoCollection[0].CheckedOut;
                if (checkedOut == true)
                {
                    ReadOnly = true;
                }
            }
            else
            {
                systems = new SystemsCollection();
                // The connection name must be set before LoadAll so the query runs against the
                // other project's database.
                systems.es.Connection.Name = projectConnectionName;
                systems.LoadAll();
                Collection = systems;

                ReadOnly = true;
                // This title is replaced again further down, when the caption is reset to the
                // translated systems title.
                this.Text = xlate.TR("Systems for project: ") + Path.GetFileNameWithoutExtension(projectConnectionName);
                ShowChangesList = false;
            }

            // Columns are created from the bound collection. Every lookup by name below depends on
            // this call coming first.
            gridView1.PopulateColumns();

            // Column names come from casting the query's column items to string.
            this.gridView1.Columns[(string)systems.Query.SysNameGUID].Visible = false;
            this.gridView1.Columns[(string)systems.Query.ProjectID].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User5].Visible = false;
            this.gridView1.Columns["Column1"].Visible = false;
            this.gridView1.Columns["Column2"].Visible = false;
            this.gridView1.Columns["Column3"].Visible = false;
            this.gridView1.Columns["Column4"].Visible = false;
            this.gridView1.Columns["Column5"].Visible = false;
            this.gridView1.Columns["Column6"].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User6].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User7].Visible = false;
            this.gridView1.Columns[(string)systems.Query.SysNameMask].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User8].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User2].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User3].Visible = false;
            this.gridView1.Columns[(string)systems.Query.User9].Visible = false;
            this.gridView1.Columns[(string)systems.Query.DateAdded].Visible = false;
            this.gridView1.Columns[(string)systems.Query.DateModified].Visible = false;

            // Runs after both branches, so it replaces the false value set for another project.
            ShowChangesList = true;

            this.gridView1.Columns[(string)systems.Query.Flags].ColumnEdit = repositoryItemComboBox1;
            this.gridView1.Columns[(string)systems.Query.Manufacturer].ColumnEdit = repositoryItemLookUpEdit1;
            this.gridView1.Columns[(string)systems.Query.Conflict].ColumnEdit = repositoryItemComboBox2;
            this.gridView1.Columns[(string)systems.Query.Standard].ColumnEdit = repositoryItemLookUpEdit2;
            this.gridView1.Columns[(string)systems.Query.Group].OptionsColumn.AllowEdit = false;

            this.gridView1.Columns[(string)systems.Query.Sysname].AppearanceCell.Options.UseForeColor = true;
            this.gridView1.Columns[(string)systems.Query.Sysname].AppearanceCell.ForeColor = Color.Blue;

            // These names come from the workspace collection's query rather than from systems.
            // Both are SystemsCollection, so they name the same columns.
            this.gridView1.Columns[workspace.DataAccess.SystemsCollection.Query.User1.ToString()].Caption = "Caption1";
            this.gridView1.Columns[workspace.DataAccess.SystemsCollection.Query.User2.ToString()].Caption = "Caption2";
            this.gridView1.Columns[workspace.DataAccess.SystemsCollection.Query.User3.ToString()].Caption = "Caption3";
            this.gridView1.Columns[workspace.DataAccess.SystemsCollection.Query.User4.ToString()].Caption = "Caption4";

            AldaVio.Translation.xlate.xLateForm(this);

            this.barButtonItemCableOptimization.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            gridControl1.ContextMenuStrip = contextMenuStrip1;

            // The handler is added each time Load runs.
            repositoryItemLookUpEdit1.EditValueChanged += new EventHandler(repositoryItemLookUpEdit1_ButtonClick);

            // Groups the sort changes into one update. The finally block ensures EndSort runs even
            // if the Group column lookup throws.
            gridView1.BeginSort();

            try
            {
                gridView1.GroupSummarySortInfo.Clear();
                this.gridView1.Columns[systems.Query.Group.ToString()].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                gridView1.EndSort();
            }

            // The translated title is stored as defaultCaption and replaces any project-specific
            // title set earlier.
            this.Text = xlate.TR("&Systems");
            defaultCaption = this.Text;

            // Each refresh of the base form calls LookUpEdit11_ButtonClick.
            base.Refreshed += new WCGenericEventHandler(LookUpEdit11_ButtonClick);
            this.gridView1.DoubleClick += new EventHandler(IgnoreEvent);
            this.gridView1.MasterRowGetRelationName += new MasterRowGetRelationNameEventHandler(gridView1_MasterRowGetRelationName);

            // Cells cannot be edited in place and selection works per cell. This is set after the
            // column editors above are assigned.
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;

            // The saved layout is applied after all column settings above.
            LoadFormLayout();

            // Redraws the grid with the final column, sort and layout settings.
            gridView1.RefreshData();
        }
    }
}
