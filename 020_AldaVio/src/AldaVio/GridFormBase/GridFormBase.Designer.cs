using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using EntitySpaces.Core;
using AldaVio.Delegates;

namespace AldaVio.GridFormBase
{
	public partial class GridFormBase
	{
		// Values behind the properties and the Refreshed event.
		private WCGenericEventHandler refreshed;
		private bool silentSave;
		private bool readOnly;
		private Workspace application;
		private esEntityCollection collection;
		private string layoutFileName;

		private System.ComponentModel.IContainer components;
		protected BarManager barManager1;
		protected Bar bar1;
		protected Bar barMainMenu;
		protected BarButtonItem bbiSave;
		protected BarButtonItem bbiCancel;
		protected BarButtonItem bbiSaveAs;
		protected BarButtonItem bbiRefresh;
		protected BarButtonItem bbiAdd;
		protected BarButtonItem bbiDeleteRows;
		protected BarButtonItem bbiClearCells;
		protected BarButtonItem bbiIncrementCells;
		protected BarButtonItem bbiFillDown;
		protected BarButtonItem bbiPrint;
		protected BarSubItem bsiExport;
		protected BarButtonItem bbiExportHtml;
		protected BarButtonItem bbiExportText;
		protected BarButtonItem bbiExportXls;
		protected BarButtonItem bbiExportXml;
		protected BarButtonItem bbiClose;
		protected BarEditItem beiProgress;
		protected DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		protected DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
		protected LayoutControl layoutControl1;
		protected DevExpress.XtraGrid.GridControl gridControl1;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		protected BindingSource bindingSource1;
		protected ButtonEdit buttonEdit;
		protected ListBoxControl lbChanges;
		protected SimpleButton btnClearChanges;
		protected LayoutControlItem layoutControlItemSearch;
		protected SimpleLabelItem layoutControlItemExplanation;
		protected LayoutControlItem layoutControlItemGrid;
		protected LayoutControlItem layoutControlItemChanges;
		protected LayoutControlItem layoutControlItemClearChanges;

		/// <summary>
		/// Tool bar (save, cancel, refresh, add, cell tools, print, export, close, export progress)
		/// over a layout with the search box, explanation text, the grid and the changes list.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.barManager1 = new BarManager(this.components);
			this.bar1 = new Bar();
			this.barMainMenu = new Bar();
			this.bbiSave = new BarButtonItem { Caption = "Save" };
			this.bbiCancel = new BarButtonItem { Caption = "Cancel" };
			this.bbiSaveAs = new BarButtonItem { Caption = "Save As" };
			this.bbiRefresh = new BarButtonItem { Caption = "Refresh" };
			this.bbiAdd = new BarButtonItem { Caption = "Add" };
			this.bbiDeleteRows = new BarButtonItem { Caption = "Delete Rows" };
			this.bbiClearCells = new BarButtonItem { Caption = "Clear Cells" };
			this.bbiIncrementCells = new BarButtonItem { Caption = "Increment Cells" };
			this.bbiFillDown = new BarButtonItem { Caption = "Fill Down" };
			this.bbiPrint = new BarButtonItem { Caption = "Print" };
			this.bsiExport = new BarSubItem { Caption = "Export" };
			this.bbiExportHtml = new BarButtonItem { Caption = "HTML" };
			this.bbiExportText = new BarButtonItem { Caption = "Text" };
			this.bbiExportXls = new BarButtonItem { Caption = "XLS" };
			this.bbiExportXml = new BarButtonItem { Caption = "XML" };
			this.bbiClose = new BarButtonItem { Caption = "Close" };
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.beiProgress = new BarEditItem { Edit = this.repositoryItemProgressBar1, EditValue = 0 };
			this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.layoutControl1 = new LayoutControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.bindingSource1 = new BindingSource(this.components);
			this.buttonEdit = new ButtonEdit();
			this.lbChanges = new ListBoxControl();
			this.btnClearChanges = new SimpleButton();
			this.layoutControlItemExplanation = new SimpleLabelItem();
			this.SuspendLayout();
			//
			// barManager1
			//
			this.barManager1.Form = this;
			this.barManager1.MainMenu = this.barMainMenu;
			this.barManager1.Bars.Add(this.bar1);
			this.barManager1.Bars.Add(this.barMainMenu);
			this.barManager1.Items.AddRange(new BarItem[] { this.bbiSave, this.bbiCancel, this.bbiSaveAs, this.bbiRefresh, this.bbiAdd, this.bbiDeleteRows, this.bbiClearCells, this.bbiIncrementCells, this.bbiFillDown, this.bbiPrint, this.bsiExport, this.bbiExportHtml, this.bbiExportText, this.bbiExportXls, this.bbiExportXml, this.bbiClose, this.beiProgress });
			this.barManager1.RepositoryItems.Add(this.repositoryItemProgressBar1);
			this.bar1.BarName = "Tools";
			this.bar1.Text = "Tools";
			this.bar1.DockStyle = BarDockStyle.Top;
			// the main menu, empty here: the grids add their own menus (File, Add New Connector, ...)
			this.barMainMenu.BarName = "Main menu";
			this.barMainMenu.Text = "Main menu";
			this.barMainMenu.DockStyle = BarDockStyle.Top;
			this.bar1.AddItems(new BarItem[] { this.bbiSave, this.bbiCancel, this.bbiSaveAs, this.bbiRefresh, this.bbiAdd, this.bbiDeleteRows, this.bbiClearCells, this.bbiIncrementCells, this.bbiFillDown, this.bbiPrint, this.bsiExport, this.bbiClose, this.beiProgress });
			this.bsiExport.AddItems(new BarItem[] { this.bbiExportHtml, this.bbiExportText, this.bbiExportXls, this.bbiExportXml });
			this.bbiSave.ItemClick += new ItemClickEventHandler(this.ConfirmEditButtonItem_ItemClick);
			this.bbiCancel.ItemClick += new ItemClickEventHandler(this.CancelBarButtonItem_ItemClick);
			this.bbiRefresh.ItemClick += new ItemClickEventHandler(this.refreshBarButtonItem_ItemClick);
			this.bbiDeleteRows.ItemClick += new ItemClickEventHandler(this.DeleteRows_ItemClick);
			this.bbiClearCells.ItemClick += new ItemClickEventHandler(this.ClearCells_ItemClick);
			this.bbiIncrementCells.ItemClick += new ItemClickEventHandler(this.IncrementCells_ItemClick);
			this.bbiFillDown.ItemClick += new ItemClickEventHandler(this.ProcessFocusedView_ItemClick);
			this.bbiPrint.ItemClick += new ItemClickEventHandler(this.FilterBarButtonItem_ItemClick);
			this.bbiExportHtml.ItemClick += new ItemClickEventHandler(this.ExportHtml_ItemClick);
			this.bbiExportText.ItemClick += new ItemClickEventHandler(this.ExportText_ItemClick);
			this.bbiExportXls.ItemClick += new ItemClickEventHandler(this.ExportXls_ItemClick);
			this.bbiExportXml.ItemClick += new ItemClickEventHandler(this.ExportXml_ItemClick);
			this.bbiClose.ItemClick += new ItemClickEventHandler(this.CloseBarButtonItem_ItemClick);
			//
			// gridControl1 / gridView1
			//
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.DataSource = this.bindingSource1;
			this.gridControl1.UseEmbeddedNavigator = true;
			this.gridControl1.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(this.GridControl_ViewRegistered);
			this.gridView1.Name = "gridView1";
			this.gridView1.GridControl = this.gridControl1;
			//
			// buttonEdit: search box, "Clear" searches the text, "ClearAll" shows all rows
			//
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Properties.Buttons.Clear();
			this.buttonEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Glyph, "Search") { Tag = "Clear" });
			this.buttonEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete, "Show All") { Tag = "ClearAll" });
			this.buttonEdit.Properties.ButtonClick += new ButtonPressedEventHandler(this.ButtonEdit_Click);
			this.lbChanges.Name = "lbChanges";
			this.btnClearChanges.Name = "btnClearChanges";
			this.btnClearChanges.Text = "Clear Changes";
			this.btnClearChanges.Click += new System.EventHandler(this.ClearChanges);
			//
			// layoutControl1
			//
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Dock = DockStyle.Fill;
			this.layoutControlItemSearch = this.layoutControl1.Root.AddItem("Search", this.buttonEdit);
			this.layoutControlItemExplanation.Name = "layoutControlItemExplanation";
			this.layoutControl1.Root.AddItem(this.layoutControlItemExplanation);
			this.layoutControlItemGrid = this.layoutControl1.Root.AddItem("", this.gridControl1);
			this.layoutControlItemGrid.TextVisible = false;
			this.layoutControlItemChanges = this.layoutControl1.Root.AddItem("Changes", this.lbChanges);
			this.layoutControlItemClearChanges = this.layoutControl1.Root.AddItem("", this.btnClearChanges);
			this.layoutControlItemClearChanges.TextVisible = false;
			//
			// GridFormBase
			//
			this.ClientSize = new System.Drawing.Size(706, 344);
			this.Controls.Add(this.layoutControl1);
			this.Name = "GridFormBase";
			this.Text = "Grid Form";
			this.FormClosing += new FormClosingEventHandler(this.GridFormBase_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
