using System;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Generics;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace AldaVio
{
    public partial class frmFormatSysNames  : XtraForm
    {
        private void frmFormatSysNames_Load(object sender, EventArgs e)
        {
            // EditValue must hold a Guid; the cast throws if it is null or another type.
            SysNameFormatMaster formatMaster = _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpEditFormat.EditValue);
            if (formatMaster == null)
                throw new ArgumentNullException(Strings.SysNameFormatNotSelected);

            // Columns are cleared so the grid builds them from the new data source, and
            // ChildViewLoad can then find them by field name.
            gridView1.Columns.Clear();

            // Clearing the data source first makes the grid rebind even when the same collection
            // is assigned again.
            this.gridControl1.DataSource = null;
            this.gridControl1.DataSource = formatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail;

            ChildViewLoad();

            // Exactly one master ends up with SelectedFormat true, the one whose FormatGUID
            // matches the chosen format.
            foreach (SysNameFormatMaster master in _ws.DataAccess.ProjectSysNameFormatMasterCollection)
            {
                master.SelectedFormat = master.FormatGUID == formatMaster.FormatGUID;
            }

            InitializeSelfRefFormat();
            CheckFormatSeperators();
        }


        private void ChildViewLoad()
        {

            // Access level 3 hides Order and SeqOn; every other level hides
            // AlwaysDisplay, and only 3 and 9 leave the format selector enabled.
            switch ((int)_ws.AppMode)
            {
                case 3:
                    DisableColumns(gridView1.Columns["Order"]);
                    DisableColumns(gridView1.Columns["SeqOn"]);
                    gridView1.Columns["SeqOn"].Visible = false;
                    gridView1.Columns["Order"].Visible = false;
                    lookUpEditFormat.Enabled = true;
                    break;
                default:
                    DisableColumns(gridView1.Columns["AlwaysDisplay"]);
                    gridView1.Columns["AlwaysDisplay"].Visible = false;
                    lookUpEditFormat.Enabled = false;
                    if ((int)_ws.AppMode == 9)
                    {
                        lookUpEditFormat.Enabled = true;

                        DisableColumns(gridView1.Columns["Order"]);
                        gridView1.Columns["Order"].ColumnEdit = repositoryItemComboBox2;
                        gridView1.Columns["SeqOn"].ColumnEdit = repositoryItemComboBox1;
                    }
                    break;

            }
            
            gridView1.Columns["FormatName"].ColumnEdit = repositoryItemButtonEditFormat;
            
        }

        private void tsbClose_Click(object b, EventArgs c)
        {
            this.Close();
        }
        
        private void tsbSave_Click(object b, EventArgs c)
        {
            // Looks up the format chosen in lookUpEditFormat again at save
            // time, so a change of selection after load saves the newly chosen format's parts.
            SysNameFormatMaster formatMaster = _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpEditFormat.EditValue);
            if (formatMaster == null)
                throw new System.ArgumentException(Strings.SysNameFormatNotSelected);

            // The chosen format's parts are saved first, then the whole master collection, which
            // carries the SelectedFormat flags set on load.
            formatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail.Save();

            _ws.DataAccess.ProjectSysNameFormatMasterCollection.Save();
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            SysNameFormatMaster formatMaster = _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)lookUpEditFormat.EditValue);
            if (formatMaster == null)
                throw new System.ArgumentException(Strings.SysNameFormatNotSelected);

            formatMaster.SysNameFormatDetailCollectionByFKSysNameFormatDetail.AddNew();
            // The grid does not pick up rows added to its bound collection on its own, so the
            // refresh below is needed.
            // Need to refresh child view in order to populate newly added rows
            gridControl1.RefreshDataSource();
        }
    }
}
