using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;
namespace AldaVio
{
    public class frmManuGrid : AldaVio.GridFormBase.GridFormBase, INeedsRefresh
    {
        public frmManuGrid(Workspace ws)
        {
            InitializeComponent();
            m_owner = ws;
            title = Text;
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // frmManuGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 264);
            this.Name = "frmManuGrid";
            this.Text = "Grid Form";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmManufacturers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields (4) 

        IContainer components;
        RepositoryItemHyperLinkEdit rwebLink;
        Workspace m_owner;
        string title = "";
        #endregion Fields 

        #region Methods (6) 

        // Private Methods (6) 

        void frmManufacturers_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            bbiAdd.ItemClick += new ItemClickEventHandler(bbiAdd_ItemClick);

            Application = m_owner;

            try
            {
                m_owner.DataAccess.GlobalManufacturersCollection.QueryReset();
                m_owner.DataAccess.GlobalManufacturersCollection.LoadAll();
                Collection = m_owner.DataAccess.GlobalManufacturersCollection;
            }
            catch (Exception)
            {
                throw;
            }

            // Hyperlink!!!
            rwebLink = new RepositoryItemHyperLinkEdit();
            rwebLink.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            gridView1.Columns[m_owner.DataAccess.GlobalManufacturersCollection.Query.ManufacturerName.ToString()].OptionsColumn.AllowEdit = true;

            RepositoryItemPictureEdit r = new RepositoryItemPictureEdit();
            r.AutoHeight = true;
            gridView1.Columns[m_owner.DataAccess.GlobalManufacturersCollection.Query.ManufacturerImage.ToString()].ColumnEdit = r;
            gridView1.Columns[m_owner.DataAccess.GlobalManufacturersCollection.Query.ManfacturerWebSite.ToString()].ColumnEdit = rwebLink;

            gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;

            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.ManuGUID].OptionsColumn.AllowEdit = false;
            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.ManuGUID].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.ManuGUID].AppearanceCell.ForeColor = Color.Black;
            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.ManuGUID].Visible = false;
            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.UserAdded].Visible = false;

            gridView1.Columns[m_owner.DataAccess.GlobalManufacturersCollection.Query.ManufacturerID.ToString()].OptionsColumn.AllowEdit = false;
            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.ManufacturerID].AppearanceCell.BackColor = Color.Linen;
            gridView1.Columns[(string)m_owner.DataAccess.GlobalManufacturersCollection.Query.ManufacturerID].AppearanceCell.ForeColor = Color.Black;

            gridControl1.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(View_Registered);
            gridControl1.ViewRemoved += new DevExpress.XtraGrid.ViewOperationEventHandler(View_Removed);
            gridControl1.DoubleClick += new EventHandler(frmManuGrid_DoubleClick);

            // Sort by ManuName
            try
            {
                gridView1.SortInfo.Clear();
                gridView1.BeginSort();
                gridView1.Columns[m_owner.DataAccess.GlobalManufacturersCollection.Query.ManufacturerName.ToString()].SortOrder =
                        DevExpress.Data.ColumnSortOrder.Ascending;
            }
            finally
            {
                gridView1.EndSort();
            }
            Refreshed += new AldaVio.Delegates.WCGenericEventHandler(OnRefreshed);
            CheckPermissions();
            gridView1.OptionsView.RowAutoHeight = true;
            gridView1.OptionsView.ShowAutoFilterRow = true;
            ResumeLayout();
        }

        // Without the edit permission the grid is read-only (no edit, add or delete).
        private void CheckPermissions()
        {
            if (!JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(m_owner.DataAccess.PermsCollection, m_owner, "PERMISSION_KEY"))
                ReadOnly = true;
        }

        void frmManuGrid_DoubleClick(object sender, EventArgs e)
        {
            if (!JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(m_owner.DataAccess.PermsCollection, m_owner, "PERMISSION_KEY"))
            {
                XtraMessageBox.Show("PERMISSION_DENIED");
                return;
            }

            GridHitInfo t = gridView1.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            if (t.RowHandle < 0)
                return;

            frmNewManufacturer frm = new frmNewManufacturer(m_owner);
            frm.Manufacturer = bindingSource1.Current as Manufacturers;
            frm.ShowDialog();
        }

        void View_Registered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
        {
            string file = "RestoreLayout_" + e.View.LevelName + ".xml";
            if (File.Exists(file))
            {
                e.View.RestoreLayoutFromXml(file, DevExpress.Utils.OptionsLayoutBase.FullLayout);
            }
            Console.WriteLine(e.View.LevelName);
            esEntityCollection data = (esEntityCollection)e.View.DataSource;
            data.ListChanged += new System.ComponentModel.ListChangedEventHandler(DataSource_ListChanged);
        }

        void bbiAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmNewManufacturer frm = new frmNewManufacturer(m_owner);
            frm.Manufacturer = (Manufacturers)m_owner.DataAccess.GlobalManufacturersCollection.AddNew();
            frm.Show();
            frm.BringToFront();
        }

        void View_Removed(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
        {
        }

        void DataSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            SetPropIsDirty();
        }
        #endregion Methods 

        #region INeedsRefresh Members

        void OnRefreshed(object sender,AldaVio.Delegates.WCGenericEventArgs e)
        {
            this.Text = title;
        }
        void INeedsRefresh.NeedsRefresh()
        {
            if (this.Text.Contains(xlate.TR(popUpSettings.Default.UnsavedFormHeaderSuffix)))
                return;
            this.Text = this.Text + xlate.TR(popUpSettings.Default.UnsavedFormHeaderSuffix);
        }

        #endregion
    }
}
