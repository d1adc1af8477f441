/*
 * Adds a detail level to the systems grid. It registers a new GridView under SysNameFormatMaster
 * and lays out its revision columns, including a hidden SysNameGUID and a button editor on the
 * source format column. It also sends the main view's key presses to an empty handler.
 */
using System;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Permissions.DAL;
using EntitySpaces.Interfaces;
using VectorDraw.Professional.vdPrimaries;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.StyleFormatConditions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;


namespace AldaVio
{
    public partial class frmProjectSystemsGrid : GridFormBase.GridFormBase, INeedsRefresh
    {
        private void LoadGridView()
        {
            // Writes to the console how many detail levels exist before this method adds one.
            int nodeCount = gridControl1.LevelTree.Nodes.Count;
            Console.WriteLine(nodeCount.ToString());

            // Each call adds another subscription, so calling LoadGridView twice runs the handler
            // twice per key press.
            gridControl1.MainView.KeyDown += new KeyEventHandler(btnDeleteRow_Click);

            GridView[] gridViews = new GridView[2];
            gridViews[0] = gridView1;
            string[] children = new string[2];
            children[0] = "SysNameFormatMaster";
            children[1] = "Systems";

            // Runs only for index 0, so gridView1 in slot 0 is replaced by a new view and only
            // SysNameFormatMaster is registered; children[1] is never read.
            for (int i = 0; i < 1; i++)
            {
                gridViews[i] = new GridView(gridControl1);
                gridViews[i].OptionsDetail.ShowDetailTabs = true;
                gridViews[i].OptionsDetail.SmartDetailExpand = true;
                gridViews[i].PopulateColumns();

                gridControl1.LevelTree.Nodes.Add(children[i], gridViews[i]);
                // AddField columns start hidden; VisibleIndex 0, 1 and 2 shows Revision,
                // RevisionNotes and CreatedBy in that order.
                gridViews[i].Columns.AddField("Revision").VisibleIndex = 0;
                gridViews[i].Columns.AddField("RevisionNotes").VisibleIndex = 1;
                gridViews[i].Columns.AddField("CreatedBy").VisibleIndex = 2;

                //Important if you're going to add a hidden column.
                gridViews[i].Columns.AddVisible("SysNameGUID").VisibleIndex = -1;
                // This column comes from PopulateColumns when the data source supplies the field.
                // If the field is missing, the column is added here instead.
                (gridViews[i].Columns["SelectedFormat"] ?? gridViews[i].Columns.AddVisible("SelectedFormat")).Caption = "Selected Format";

                // This column is obtained the same way.
                GridColumn column = gridViews[i].Columns["SourceSelectedFormat"] ?? gridViews[i].Columns.AddVisible("SourceSelectedFormat");
                column.Caption = "Source Format";
                column.ColumnEdit = repositoryItemButtonEdit1;
                gridViews[i].ViewCaption = "Revision Details";
                // Shows the button editor's button on every row, not only in the focused cell.
                gridViews[i].OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            }
        }

        void btnEditRow_Click(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Receives every KeyDown of the main view; its empty body takes no action.
        /// </summary>
        void btnDeleteRow_Click(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
    }
}
