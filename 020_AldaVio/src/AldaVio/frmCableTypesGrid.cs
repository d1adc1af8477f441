/*
 * Shows the global cable types in a DevExpress grid form built on GridFormBase, with a detail
 * level listing each type's properties. The constructor stores the workspace and wires the Save As
 * button. The Load handler reloads the collection from app.DataAccess and passes it to the base
 * form through Application and Collection. It then hides the key columns, wires the Add button and
 * builds the detail view. Add opens a new-cable-type dialog and Save As opens a dialog for the
 * selected row; both rely on app having been set in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using AldaVio.Permissions.DAL;
using AldaVio.Translation;
using AldaVio.GridFormBase;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;

namespace AldaVio
{
    /// <summary>
    /// Summary description for frmCableTypesGrid.
    /// </summary>
    public class frmCableTypesGrid : AldaVio.GridFormBase.GridFormBase
    {
        /// <summary>
        /// Workspace given to the constructor; it supplies DataAccess for the cable types and is
        /// passed to the base form as Application on load.
        /// </summary>
        private AldaVio.Workspace app;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmCableTypesGrid(AldaVio.Workspace ws)
        {
            // InitializeComponent registers the Load handler, and app is assigned before the form
            // can be shown, so the handler can read it.
            InitializeComponent();
            app = ws;
            bbiSaveAs.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            bbiSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_Click);
        }
       
        private void btnNew_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When this call returns false, the translated message is shown and no dialog opens.
            if (JDFJJPMEEBPBCDPAGELPBMDHIJBIIEDGAKKO(app.DataAccess.PermsCollection, app, "frmProject") == false)
            {
                XtraMessageBox.Show(xlate.TR("You do not have permission to add cable types."));
                return;
            }

            frmNewCableType frmNew = new frmNewCableType(app);
            frmNew.ShowDialog();
           
        }

        private void btnSaveAs_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AldaVio.GlobalDataAccess.CableTypes type;

            // Current is the row selected in the grid; it is null when there is no row, and then
            // no dialog opens.
            type = (AldaVio.GlobalDataAccess.CableTypes)bindingSource1.Current;
            if (type == null)
            {
                return;
            }

            frmSaveCTAs frmSave = new frmSaveCTAs(app, type);
            

            frmSave.ShowDialog();
        }

        private void frmCableTypesGrid_Load(object sender, System.EventArgs e)
        {
            AldaVio.GlobalDataAccess.CableTypesCollection collection;
            AldaVio.GlobalDataAccess.esCableTypesQuery q;

            try
            {
                Application = app;

                // QueryReset clears any earlier query on the shared collection, so LoadAll fetches
                // every cable type again.
                app.DataAccess.GlobalCableTypesCollection.QueryReset();
                app.DataAccess.GlobalCableTypesCollection.LoadAll();

                Collection = (EntitySpaces.Core.esEntityCollection)app.DataAccess.GlobalCableTypesCollection;
            }
            catch (System.Exception)
            {
                throw;
            }

            collection = app.DataAccess.GlobalCableTypesCollection;
            // The query is used only for its column items; each is cast to string to look up the
            // matching grid column by name.
            q = (esCableTypesQuery)collection.Query;

            xlate.xLateForm(this);

            // The GUID and ID columns are hidden and read-only; the lookups need grid columns with
            // these names to exist already.
            this.gridView1.Columns[(string)q.CableTypeGUID].Visible = false;
            this.gridView1.Columns[(string)q.CableTypeGUID].OptionsColumn.AllowEdit = false;
            gridView1.Columns[(string)q.CableTypeGUID].AppearanceCell.BackColor = System.Drawing.Color.Linen;
            gridView1.Columns[(string)q.CableTypeGUID].AppearanceCell.ForeColor = System.Drawing.Color.Black;

            gridView1.Columns[(string)q.CableTypeID].Visible = false;
            gridView1.Columns[(string)q.CableTypeID].OptionsColumn.AllowEdit = false;
            gridView1.Columns[(string)q.CableTypeID].AppearanceCell.BackColor = System.Drawing.Color.Linen;
            gridView1.Columns[(string)q.CableTypeID].AppearanceCell.ForeColor = System.Drawing.Color.Black;
            
            gridView1.OptionsView.ShowAutoFilterRow = true;
            gridView1.OptionsView.ColumnAutoWidth = false;

            bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_Click);

            GridView[] views = new GridView[1];
            // The detail view is registered under this level name, and the grid shows it for the
            // child relation of the same name.
            string[] names = 
            {
                "GlobalCableTypesCableTypeProperties"
            };

            views[0] = new GridView(gridControl1);

            // Setup the detail grid
            views[0].OptionsDetail.ShowDetailTabs = true;
            views[0].OptionsDetail.EnableDetailToolTip = true;
            // This is set to true again further down, and the later assignment is the one that
            // applies.
            views[0].OptionsView.ShowGroupPanel = false;
            views[0].PopulateColumns();

            gridControl1.LevelTree.Nodes.Add(names[0], views[0]);

            // Fields are added by name with VisibleIndex 0 to 5 to fix their order; only the first
            // two get translated captions.
            views[0].Columns.AddField("CableTypePropertyTypeName").VisibleIndex = 0;
            views[0].Columns["CableTypePropertyTypeName"].Caption = xlate.TR("CableTypePropertyTypeName");
            views[0].Columns.AddField("Field1").VisibleIndex = 1;
            views[0].Columns["Field1"].Caption = xlate.TR("Field 1");
            views[0].Columns.AddField("Field2").VisibleIndex = 2;
            views[0].Columns.AddField("Field3").VisibleIndex = 3;
            views[0].Columns.AddField("Field4").VisibleIndex = 4;
            views[0].Columns.AddField("Field5").VisibleIndex = 5;
            views[0].ViewCaption = xlate.TR("CableTypeProperties");

            // The row for entering a new property is placed above the existing detail rows.
            views[0].OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
            views[0].OptionsView.ShowGroupPanel = true;
        }

        #region Windows Form Designer generated code
#pragma warning disable
        /// <summary>
        /// Disposes the designer components container, if any, then lets the base form release its
        /// own resources.
        /// </summary>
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
#pragma warning restore

        #endregion
        #region Misc.
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmCableTypesGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(706, 302);
            this.Load += new System.EventHandler(this.frmCableTypesGrid_Load);
            this.Name = "frmCableTypesGrid";

            this.ResumeLayout(false);
        }

       

        #endregion

      
    }
}
