namespace AldaVio.Translation
{
    using DevExpress.Data.Browsing;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraSpellChecker;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using AldaVio.BaseForms;
    using AldaVio.Languages;



    public partial class frmXlate
    {
        private IContainer components = null;
        private GridControl gridControl1;
        private GridView gridView1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private ListBoxControl lbStats;
        private ComboBoxEdit cboTwoLetter;
        private LayoutControlItem layoutControlItem2;
        private SplitterItem splitterItem1;
        private LayoutControlItem layoutControlItem3;
        private SimpleLabelItem lblStats;
        private SimpleLabelItem lblCurrentCulture;
        private BindingSource stringTableCollectionBindingSource;
        private GridColumn colKeyString;
        private GridColumn colEn;
        private GridColumn colCalledBy;
        private GridColumn colFr;
        private GridColumn colSp;
        private GridColumn colDe;
        private GridColumn colCs;
        private GridColumn colAr;
        private GridColumn colBg;
        private GridColumn colCa;
        private GridColumn colZh;
        private GridColumn colDa;
        private GridColumn colEl;
        private GridColumn colEs;
        private GridColumn colFi;
        private GridColumn colHe;
        private GridColumn colHu;
        private GridColumn colIs;
        private GridColumn colIt;
        private GridColumn colJa;
        private GridColumn colKo;
        private GridColumn colNl;
        private GridColumn colNo;
        private GridColumn colPl;
        private GridColumn colPt;
        private GridColumn colRo;
        private GridColumn colRu;
        private GridColumn colHr;
        private GridColumn colSk;
        private GridColumn colSq;
        private GridColumn colSv;
        private GridColumn colTh;
        private GridColumn colTr;
        private GridColumn colUr;
        private GridColumn colId;
        private GridColumn colUk;
        private GridColumn colBe;
        private GridColumn colSl;
        private GridColumn colEt;
        private GridColumn colLv;
        private GridColumn colLt;
        private GridColumn colFa;
        private GridColumn colVi;
        private GridColumn colHy;
        private GridColumn colAz;
        private GridColumn colEu;
        private GridColumn colMk;
        private GridColumn colAf;
        private GridColumn colKa;
        private GridColumn colFo;
        private GridColumn colHi;
        private GridColumn colMs;
        private GridColumn colKk;
        private GridColumn colKy;
        private GridColumn colSw;
        private GridColumn colUz;
        private GridColumn colTt;
        private GridColumn colPa;
        private GridColumn colGu;
        private GridColumn colTa;
        private GridColumn colTe;
        private GridColumn colKn;
        private GridColumn colMr;
        private GridColumn colSa;
        private GridColumn colMn;
        private GridColumn colGl;
        private GridColumn colKok;
        private GridColumn colSyr;
        private GridColumn colDv;
        private GridColumn colIv;
        private GridColumn colSr;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private SpellChecker spellChecker1;
        private PrintingSystem printingSystem1;
        private CheckEdit ceContext;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyEnglishToolStripMenuItem;
        private ToolStripMenuItem copyEnglishAllToolStripMenuItem;
        private ToolStripMenuItem clearAllFromCurrentCultureToolStripMenuItem;
        private SharedDictionaryStorage sharedDictionaryStorage1;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXlate));
            DevExpress.XtraSpellChecker.SpellCheckerOpenOfficeDictionary spellCheckerOpenOfficeDictionary1 = new DevExpress.XtraSpellChecker.SpellCheckerOpenOfficeDictionary();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyEnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyEnglishAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllFromCurrentCultureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stringTableCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colKeyString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colEn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCalledBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKok = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSyr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceContext = new DevExpress.XtraEditors.CheckEdit();
            this.lbStats = new DevExpress.XtraEditors.ListBoxControl();
            this.cboTwoLetter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblStats = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblCurrentCulture = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.spellChecker1 = new DevExpress.XtraSpellChecker.SpellChecker();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.sharedDictionaryStorage1 = new DevExpress.XtraSpellChecker.SharedDictionaryStorage(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stringTableCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceContext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTwoLetter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentCulture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "stock_save-16.png");
            this.imageList1.Images.SetKeyName(1, "stock_print-preview-16.png");
            this.imageList1.Images.SetKeyName(2, "stock_undo-16.png");
            this.imageList1.Images.SetKeyName(3, "stock_refresh-16.png");
            this.imageList1.Images.SetKeyName(4, "Close.png");
            this.imageList1.Images.SetKeyName(5, "folder_open_document_text.png");
            this.imageList1.Images.SetKeyName(6, "stock_new-16.png");
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.DataSource = this.stringTableCollectionBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(12, 36);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl1.Size = new System.Drawing.Size(658, 275);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyEnglishToolStripMenuItem,
            this.copyEnglishAllToolStripMenuItem,
            this.clearAllFromCurrentCultureToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(235, 70);
            // 
            // copyEnglishToolStripMenuItem
            // 
            this.copyEnglishToolStripMenuItem.Name = "copyEnglishToolStripMenuItem";
            this.copyEnglishToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.copyEnglishToolStripMenuItem.Text = "Copy English";
            this.copyEnglishToolStripMenuItem.Click += new System.EventHandler(this.copyEnglishToolStripMenuItem_Click);
            // 
            // copyEnglishAllToolStripMenuItem
            // 
            this.copyEnglishAllToolStripMenuItem.Name = "copyEnglishAllToolStripMenuItem";
            this.copyEnglishAllToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.copyEnglishAllToolStripMenuItem.Text = "Copy English All";
            this.copyEnglishAllToolStripMenuItem.Click += new System.EventHandler(this.copyEnglishAllToolStripMenuItem_Click);
            // 
            // clearAllFromCurrentCultureToolStripMenuItem
            // 
            this.clearAllFromCurrentCultureToolStripMenuItem.Name = "clearAllFromCurrentCultureToolStripMenuItem";
            this.clearAllFromCurrentCultureToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.clearAllFromCurrentCultureToolStripMenuItem.Text = "Clear All From Current Culture";
            this.clearAllFromCurrentCultureToolStripMenuItem.Click += new System.EventHandler(this.clearAllFromCurrentCultureToolStripMenuItem_Click);
            // 
            // stringTableCollectionBindingSource
            // 
            this.stringTableCollectionBindingSource.DataSource = typeof(AldaVio.Languages.StringTableCollection);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKeyString,
            this.colEn,
            this.colCalledBy,
            this.colFr,
            this.colSp,
            this.colDe,
            this.colCs,
            this.colAr,
            this.colBg,
            this.colCa,
            this.colZh,
            this.colDa,
            this.colEl,
            this.colEs,
            this.colFi,
            this.colHe,
            this.colHu,
            this.colIs,
            this.colIt,
            this.colJa,
            this.colKo,
            this.colNl,
            this.colNo,
            this.colPl,
            this.colPt,
            this.colRo,
            this.colRu,
            this.colHr,
            this.colSk,
            this.colSq,
            this.colSv,
            this.colTh,
            this.colTr,
            this.colUr,
            this.colId,
            this.colUk,
            this.colBe,
            this.colSl,
            this.colEt,
            this.colLv,
            this.colLt,
            this.colFa,
            this.colVi,
            this.colHy,
            this.colAz,
            this.colEu,
            this.colMk,
            this.colAf,
            this.colKa,
            this.colFo,
            this.colHi,
            this.colMs,
            this.colKk,
            this.colKy,
            this.colSw,
            this.colUz,
            this.colTt,
            this.colPa,
            this.colGu,
            this.colTa,
            this.colTe,
            this.colKn,
            this.colMr,
            this.colSa,
            this.colMn,
            this.colGl,
            this.colKok,
            this.colSyr,
            this.colDv,
            this.colIv,
            this.colSr});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.ShownEditor += new System.EventHandler(this.gridView1_ShownEditor);
            // 
            // colKeyString
            // 
            this.colKeyString.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKeyString.FieldName = "KeyString";
            this.colKeyString.Name = "colKeyString";
            this.colKeyString.OptionsColumn.AllowEdit = false;
            this.colKeyString.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.AcceptsTab = true;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            this.repositoryItemMemoEdit1.WordWrap = false;
            // 
            // colEn
            // 
            this.colEn.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colEn.FieldName = "En";
            this.colEn.Name = "colEn";
            this.colEn.Visible = true;
            this.colEn.VisibleIndex = 0;
            // 
            // colCalledBy
            // 
            this.colCalledBy.FieldName = "CalledBy";
            this.colCalledBy.Name = "colCalledBy";
            this.colCalledBy.OptionsColumn.AllowEdit = false;
            this.colCalledBy.OptionsColumn.ReadOnly = true;
            // 
            // colFr
            // 
            this.colFr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colFr.FieldName = "Fr";
            this.colFr.Name = "colFr";
            // 
            // colSp
            // 
            this.colSp.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSp.FieldName = "Sp";
            this.colSp.Name = "colSp";
            // 
            // colDe
            // 
            this.colDe.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDe.FieldName = "De";
            this.colDe.Name = "colDe";
            // 
            // colCs
            // 
            this.colCs.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colCs.FieldName = "Cs";
            this.colCs.Name = "colCs";
            // 
            // colAr
            // 
            this.colAr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colAr.FieldName = "Ar";
            this.colAr.Name = "colAr";
            // 
            // colBg
            // 
            this.colBg.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colBg.FieldName = "Bg";
            this.colBg.Name = "colBg";
            // 
            // colCa
            // 
            this.colCa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colCa.FieldName = "Ca";
            this.colCa.Name = "colCa";
            // 
            // colZh
            // 
            this.colZh.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colZh.FieldName = "Zh";
            this.colZh.Name = "colZh";
            // 
            // colDa
            // 
            this.colDa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDa.FieldName = "Da";
            this.colDa.Name = "colDa";
            // 
            // colEl
            // 
            this.colEl.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colEl.FieldName = "El";
            this.colEl.Name = "colEl";
            // 
            // colEs
            // 
            this.colEs.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colEs.FieldName = "Es";
            this.colEs.Name = "colEs";
            // 
            // colFi
            // 
            this.colFi.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colFi.FieldName = "Fi";
            this.colFi.Name = "colFi";
            // 
            // colHe
            // 
            this.colHe.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHe.FieldName = "He";
            this.colHe.Name = "colHe";
            // 
            // colHu
            // 
            this.colHu.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHu.FieldName = "Hu";
            this.colHu.Name = "colHu";
            // 
            // colIs
            // 
            this.colIs.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colIs.FieldName = "Is";
            this.colIs.Name = "colIs";
            // 
            // colIt
            // 
            this.colIt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colIt.FieldName = "It";
            this.colIt.Name = "colIt";
            // 
            // colJa
            // 
            this.colJa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colJa.FieldName = "Ja";
            this.colJa.Name = "colJa";
            // 
            // colKo
            // 
            this.colKo.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKo.FieldName = "Ko";
            this.colKo.Name = "colKo";
            // 
            // colNl
            // 
            this.colNl.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colNl.FieldName = "Nl";
            this.colNl.Name = "colNl";
            // 
            // colNo
            // 
            this.colNo.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colNo.FieldName = "No";
            this.colNo.Name = "colNo";
            // 
            // colPl
            // 
            this.colPl.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPl.FieldName = "Pl";
            this.colPl.Name = "colPl";
            // 
            // colPt
            // 
            this.colPt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPt.FieldName = "Pt";
            this.colPt.Name = "colPt";
            // 
            // colRo
            // 
            this.colRo.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colRo.FieldName = "Ro";
            this.colRo.Name = "colRo";
            // 
            // colRu
            // 
            this.colRu.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colRu.FieldName = "Ru";
            this.colRu.Name = "colRu";
            // 
            // colHr
            // 
            this.colHr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHr.FieldName = "Hr";
            this.colHr.Name = "colHr";
            // 
            // colSk
            // 
            this.colSk.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSk.FieldName = "Sk";
            this.colSk.Name = "colSk";
            // 
            // colSq
            // 
            this.colSq.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSq.FieldName = "Sq";
            this.colSq.Name = "colSq";
            // 
            // colSv
            // 
            this.colSv.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSv.FieldName = "Sv";
            this.colSv.Name = "colSv";
            // 
            // colTh
            // 
            this.colTh.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTh.FieldName = "Th";
            this.colTh.Name = "colTh";
            // 
            // colTr
            // 
            this.colTr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTr.FieldName = "Tr";
            this.colTr.Name = "colTr";
            // 
            // colUr
            // 
            this.colUr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colUr.FieldName = "Ur";
            this.colUr.Name = "colUr";
            // 
            // colId
            // 
            this.colId.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colUk
            // 
            this.colUk.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colUk.FieldName = "Uk";
            this.colUk.Name = "colUk";
            // 
            // colBe
            // 
            this.colBe.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colBe.FieldName = "Be";
            this.colBe.Name = "colBe";
            // 
            // colSl
            // 
            this.colSl.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSl.FieldName = "Sl";
            this.colSl.Name = "colSl";
            // 
            // colEt
            // 
            this.colEt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colEt.FieldName = "Et";
            this.colEt.Name = "colEt";
            // 
            // colLv
            // 
            this.colLv.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colLv.FieldName = "Lv";
            this.colLv.Name = "colLv";
            // 
            // colLt
            // 
            this.colLt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colLt.FieldName = "Lt";
            this.colLt.Name = "colLt";
            // 
            // colFa
            // 
            this.colFa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colFa.FieldName = "Fa";
            this.colFa.Name = "colFa";
            // 
            // colVi
            // 
            this.colVi.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colVi.FieldName = "Vi";
            this.colVi.Name = "colVi";
            // 
            // colHy
            // 
            this.colHy.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHy.FieldName = "Hy";
            this.colHy.Name = "colHy";
            // 
            // colAz
            // 
            this.colAz.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colAz.FieldName = "Az";
            this.colAz.Name = "colAz";
            // 
            // colEu
            // 
            this.colEu.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colEu.FieldName = "Eu";
            this.colEu.Name = "colEu";
            // 
            // colMk
            // 
            this.colMk.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMk.FieldName = "Mk";
            this.colMk.Name = "colMk";
            // 
            // colAf
            // 
            this.colAf.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colAf.FieldName = "Af";
            this.colAf.Name = "colAf";
            // 
            // colKa
            // 
            this.colKa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKa.FieldName = "Ka";
            this.colKa.Name = "colKa";
            // 
            // colFo
            // 
            this.colFo.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colFo.FieldName = "Fo";
            this.colFo.Name = "colFo";
            // 
            // colHi
            // 
            this.colHi.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHi.FieldName = "Hi";
            this.colHi.Name = "colHi";
            // 
            // colMs
            // 
            this.colMs.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMs.FieldName = "Ms";
            this.colMs.Name = "colMs";
            // 
            // colKk
            // 
            this.colKk.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKk.FieldName = "Kk";
            this.colKk.Name = "colKk";
            // 
            // colKy
            // 
            this.colKy.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKy.FieldName = "Ky";
            this.colKy.Name = "colKy";
            // 
            // colSw
            // 
            this.colSw.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSw.FieldName = "Sw";
            this.colSw.Name = "colSw";
            // 
            // colUz
            // 
            this.colUz.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colUz.FieldName = "Uz";
            this.colUz.Name = "colUz";
            // 
            // colTt
            // 
            this.colTt.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTt.FieldName = "Tt";
            this.colTt.Name = "colTt";
            // 
            // colPa
            // 
            this.colPa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPa.FieldName = "Pa";
            this.colPa.Name = "colPa";
            // 
            // colGu
            // 
            this.colGu.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colGu.FieldName = "Gu";
            this.colGu.Name = "colGu";
            // 
            // colTa
            // 
            this.colTa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTa.FieldName = "Ta";
            this.colTa.Name = "colTa";
            // 
            // colTe
            // 
            this.colTe.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTe.FieldName = "Te";
            this.colTe.Name = "colTe";
            // 
            // colKn
            // 
            this.colKn.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKn.FieldName = "Kn";
            this.colKn.Name = "colKn";
            // 
            // colMr
            // 
            this.colMr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMr.FieldName = "Mr";
            this.colMr.Name = "colMr";
            // 
            // colSa
            // 
            this.colSa.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSa.FieldName = "Sa";
            this.colSa.Name = "colSa";
            // 
            // colMn
            // 
            this.colMn.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMn.FieldName = "Mn";
            this.colMn.Name = "colMn";
            // 
            // colGl
            // 
            this.colGl.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colGl.FieldName = "Gl";
            this.colGl.Name = "colGl";
            // 
            // colKok
            // 
            this.colKok.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colKok.FieldName = "Kok";
            this.colKok.Name = "colKok";
            // 
            // colSyr
            // 
            this.colSyr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSyr.FieldName = "Syr";
            this.colSyr.Name = "colSyr";
            // 
            // colDv
            // 
            this.colDv.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDv.FieldName = "Dv";
            this.colDv.Name = "colDv";
            // 
            // colIv
            // 
            this.colIv.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colIv.FieldName = "Iv";
            this.colIv.Name = "colIv";
            // 
            // colSr
            // 
            this.colSr.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSr.FieldName = "Sr";
            this.colSr.Name = "colSr";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceContext);
            this.layoutControl1.Controls.Add(this.lbStats);
            this.layoutControl1.Controls.Add(this.cboTwoLetter);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 51);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(838, 323);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceContext
            // 
            this.ceContext.Location = new System.Drawing.Point(549, 12);
            this.ceContext.Name = "ceContext";
            this.ceContext.Properties.Caption = "Show Context";
            this.ceContext.Size = new System.Drawing.Size(121, 19);
            this.ceContext.StyleController = this.layoutControl1;
            this.ceContext.TabIndex = 6;
            this.ceContext.CheckedChanged += new System.EventHandler(this.ceContext_CheckedChanged);
            // 
            // lbStats
            // 
            this.lbStats.Location = new System.Drawing.Point(680, 29);
            this.lbStats.Name = "lbStats";
            this.lbStats.Size = new System.Drawing.Size(146, 282);
            this.lbStats.StyleController = this.layoutControl1;
            this.lbStats.TabIndex = 5;
            // 
            // cboTwoLetter
            // 
            this.cboTwoLetter.Location = new System.Drawing.Point(386, 12);
            this.cboTwoLetter.Name = "cboTwoLetter";
            this.cboTwoLetter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTwoLetter.Size = new System.Drawing.Size(116, 20);
            this.cboTwoLetter.StyleController = this.layoutControl1;
            this.cboTwoLetter.TabIndex = 4;
            this.cboTwoLetter.SelectedIndexChanged += new System.EventHandler(this.cboTwoLetter_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem1,
            this.layoutControlItem3,
            this.lblStats,
            this.lblCurrentCulture,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(838, 323);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(662, 279);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(662, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(6, 303);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lbStats;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(668, 17);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(150, 286);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lblStats
            // 
            this.lblStats.CustomizationFormText = "Translation Statistics";
            this.lblStats.Location = new System.Drawing.Point(668, 0);
            this.lblStats.Name = "lblStats";
            this.lblStats.Size = new System.Drawing.Size(150, 17);
            this.lblStats.Text = "Translation Statistics";
            this.lblStats.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lblStats.TextSize = new System.Drawing.Size(99, 13);
            // 
            // lblCurrentCulture
            // 
            this.lblCurrentCulture.CustomizationFormText = "Current Culture";
            this.lblCurrentCulture.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentCulture.Name = "lblCurrentCulture";
            this.lblCurrentCulture.Size = new System.Drawing.Size(165, 24);
            this.lblCurrentCulture.Text = "Current Culture";
            this.lblCurrentCulture.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lblCurrentCulture.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ceContext;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(537, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(125, 24);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cboTwoLetter;
            this.layoutControlItem2.CustomizationFormText = "Select Language To Translate:";
            this.layoutControlItem2.Location = new System.Drawing.Point(223, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(271, 24);
            this.layoutControlItem2.Text = "Select Language To Translate:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(146, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(494, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(43, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(165, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(58, 24);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // spellChecker1
            // 
            this.spellChecker1.CheckAsYouTypeOptions.CheckControlsInParentContainer = true;
            this.spellChecker1.Culture = new System.Globalization.CultureInfo("en-US");
            spellCheckerOpenOfficeDictionary1.CacheKey = null;
            spellCheckerOpenOfficeDictionary1.Culture = new System.Globalization.CultureInfo("en-US");
            spellCheckerOpenOfficeDictionary1.DictionaryPath = "C:\\Users\\devuser\\Documents\\Downloads\\en_EN-pack\\en_US\\en_US.dic";
            spellCheckerOpenOfficeDictionary1.Encoding = ((System.Text.Encoding)(resources.GetObject("spellCheckerOpenOfficeDictionary1.Encoding")));
            spellCheckerOpenOfficeDictionary1.GrammarPath = "C:\\Users\\devuser\\Documents\\Downloads\\en_EN-pack\\en_US\\en_US.aff";
            this.spellChecker1.Dictionaries.Add(spellCheckerOpenOfficeDictionary1);
            this.spellChecker1.ParentContainer = this.gridControl1;
            this.spellChecker1.SpellCheckMode = DevExpress.XtraSpellChecker.SpellCheckMode.AsYouType;
            this.spellChecker1.SpellingFormType = DevExpress.XtraSpellChecker.SpellingFormType.Word;
            this.spellChecker1.UseSharedDictionaries = false;
            // 
            // frmXlate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 399);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmXlate";
            this.Text = "frmXlate";
            this.Load += new System.EventHandler(this.frmXlate_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmXlate_FormClosing);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stringTableCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceContext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTwoLetter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurrentCulture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
