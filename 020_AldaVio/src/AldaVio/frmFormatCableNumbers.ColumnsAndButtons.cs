/*
 * Sets up the format grid for one of two format modes and either commits or reverts the format
 * picked in lookUpFormatFile. Each of the two configure methods hides twelve columns of gridView
 * and attaches an editor to three more. btnOk_Click and BtnCancel_Click branch on formatMode the
 * same way: Cables works on CableNoFormatMasterCollection, and every other mode works on
 * ProjectSysNameFormatMasterCollection. Both handlers unbox lookUpFormatFile.EditValue as a Guid,
 * so the lookup must hold a Guid before either button is clicked.
 */
namespace AldaVio
{
    #region using directives

    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;

    using AldaVio.ProjectFile;
    using AldaVio.ProjectFile.DAL;    
    
    #endregion

	/// <summary>
	/// Format Cable Numbers
	/// </summary>
    public partial class frmFormatCableNumbers : DevExpress.XtraEditors.XtraForm
	{
        #region Private Methods

        /// <summary>
        /// Hides Column01 to Column12 and puts editors on Column13 to Column15; every one of these
        /// names must exist in gridView.Columns for the lookups to succeed.
        /// </summary>
        private void ConfigureCableNoColumns()
        {
            this.gridView.Columns["Column01"].Visible = false;
            this.gridView.Columns["Column02"].Visible = false;
            this.gridView.Columns["Column03"].Visible = false;
            this.gridView.Columns["Column04"].Visible = false;
            this.gridView.Columns["Column05"].Visible = false;
            this.gridView.Columns["Column06"].Visible = false;
            this.gridView.Columns["Column07"].Visible = false;
            this.gridView.Columns["Column08"].Visible = false;
            this.gridView.Columns["Column09"].Visible = false;
            this.gridView.Columns["Column10"].Visible = false;
            this.gridView.Columns["Column11"].Visible = false;
            this.gridView.Columns["Column12"].Visible = false;

            // Only Column13 gets an editor of its own; Column14 and Column15 share
            // repositoryItemComboBox and repositoryItemButtonEdit with Column29 and Column30
            // below.
            this.gridView.Columns["Column13"].ColumnEdit = this.repositoryItemComboPartNumbers;
            this.gridView.Columns["Column14"].ColumnEdit = this.repositoryItemComboBox;
            this.gridView.Columns["Column15"].ColumnEdit = this.repositoryItemButtonEdit;
        }

        /// <summary>
        /// Same pattern as ConfigureCableNoColumns, shifted by fifteen: Column16 to Column27 are
        /// hidden and Column28 to Column30 get editors, with repositoryItemComboCodes on the first.
        /// </summary>
        private void ConfigureSysNameColumns()
        {
            this.gridView.Columns["Column16"].Visible = false;
            this.gridView.Columns["Column17"].Visible = false;
            this.gridView.Columns["Column18"].Visible = false;
            this.gridView.Columns["Column19"].Visible = false;
            this.gridView.Columns["Column20"].Visible = false;
            this.gridView.Columns["Column21"].Visible = false;
            this.gridView.Columns["Column22"].Visible = false;
            this.gridView.Columns["Column23"].Visible = false;
            this.gridView.Columns["Column24"].Visible = false;
            this.gridView.Columns["Column25"].Visible = false;
            this.gridView.Columns["Column26"].Visible = false;
            this.gridView.Columns["Column27"].Visible = false;

            this.gridView.Columns["Column28"].ColumnEdit = this.repositoryItemComboCodes;
            this.gridView.Columns["Column29"].ColumnEdit = this.repositoryItemComboBox;
            this.gridView.Columns["Column30"].ColumnEdit = this.repositoryItemButtonEdit;
        }

        #endregion

        #region Events Handler

        private void FormatCableNumbers_Shown(object sender, EventArgs e)
        {
            // Runs once the form is first displayed and moves input focus to the form itself.
            this.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Any mode other than Cables falls through to the Sys_Name branch.
            if (this.formatMode == Enums.FormatModes.Cables)
            {
                // A null EditValue fails at the Guid unboxing and a non-Guid value fails the cast,
                // both before the null check below can throw its ArgumentException.
                CableNoFormatMaster selectedRow = this.workspace.DataAccess.CableNoFormatMasterCollection
                    .FindByPrimaryKey((Guid)this.lookUpFormatFile.EditValue);
                if (selectedRow == null)
                    throw new ArgumentException("No Cable No Format was Selected");
                // The detail rows of the selected master are saved first, then Save is called on
                // the master collection as a whole.
                selectedRow.CableNoFormatDetailCollectionByFKCableFormatMaster.Save();
                this.workspace.DataAccess.CableNoFormatMasterCollection.Save();
            }
            else
            {
                SysNameFormatMaster mySysName = this.workspace.DataAccess.ProjectSysNameFormatMasterCollection
                    .FindByPrimaryKey((Guid)this.lookUpFormatFile.EditValue);
                if (mySysName == null)
                    throw new ArgumentException("Haven't Current Sys_Name Format");
                mySysName.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Save();
                this.workspace.DataAccess.ProjectSysNameFormatMasterCollection.Save();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (this.formatMode == Enums.FormatModes.Cables)
            {
                // Unlike the OK path, the Cables master is found through FindCableNoFormatMaster
                // and cast, not through FindByPrimaryKey.
                CableNoFormatMaster selectedRow = (CableNoFormatMaster)FindCableNoFormatMaster(
                    this.workspace.DataAccess.CableNoFormatMasterCollection, (Guid)this.lookUpFormatFile.EditValue);
                if (selectedRow == null)
                    throw new ArgumentException("No Cable No Format was Selected");
                // The selected row and its child rows are reverted first, then every pending
                // change in the cable-number master collection.
                selectedRow.CableNoFormatDetailCollectionByFKCableFormatMaster.RejectChanges();
                selectedRow.RejectChanges();
                this.workspace.DataAccess.CableNoFormatMasterCollection.RejectChanges();
            }
            else
            {
                SysNameFormatMaster mySysName = this.workspace.DataAccess.ProjectSysNameFormatMasterCollection
                    .FindByPrimaryKey((Guid)this.lookUpFormatFile.EditValue);
                if (mySysName == null)
                    throw new ArgumentException("Havenot Current Sys_Name Format");
                // This branch reverts the detail rows and then the master collection, with no
                // separate RejectChanges on the master row itself.
                mySysName.SysNameFormatDetailCollectionByFKSysNameFormatDetail.RejectChanges();
                this.workspace.DataAccess.ProjectSysNameFormatMasterCollection.RejectChanges();
            }

            // Runs for both modes so the grid redraws with the reverted values; btnOk_Click makes
            // no such call.
            this.gridControl.RefreshDataSource();
        }

        #endregion        
    }
}
