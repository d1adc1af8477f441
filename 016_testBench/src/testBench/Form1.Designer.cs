namespace testBench
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.pinOutProfilesCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colConn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPin1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboPin1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colFunction1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboFunc1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colConn1JumperedTo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTerminationMethod1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboTermMethod = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colConductor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboConductor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colGauge = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colColorCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboColorCode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colConn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPin2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboPin2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colFunction2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colConn2JumperedTo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTerminationMethod2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNotes = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cboFunc2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.ceOrtho = new DevExpress.XtraEditors.CheckEdit();
            this.ceKeepPinOrder = new DevExpress.XtraEditors.CheckEdit();
            this.vdprev = new VectorDraw.Professional.Control.VectorDrawBaseControl();
            this.butCopyToClip = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.cboTermRH = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTermLH = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butCreateNew = new DevExpress.XtraEditors.SimpleButton();
            this.butCancelNew = new DevExpress.XtraEditors.SimpleButton();
            this.beNewName = new DevExpress.XtraEditors.ButtonEdit();
            this.luePinout = new DevExpress.XtraEditors.LookUpEdit();
            this.pinOutProfilesCollectionBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.spinConn1Count = new DevExpress.XtraEditors.SpinEdit();
            this.spinConn2Count = new DevExpress.XtraEditors.SpinEdit();
            this.cboProfile2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboCableType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboProfile1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboConn2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboManu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboConn1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceMoreDetail = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.groupDetail = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupNew = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupLH = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupCT = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupRH = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupPreview = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinOutProfilesCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFunc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTermMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConductor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboColorCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFunc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOrtho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceKeepPinOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTermRH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTermLH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beNewName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePinout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinOutProfilesCollectionBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinConn1Count.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinConn2Count.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProfile2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCableType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProfile1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboManu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConn1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMoreDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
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
            this.gridControl1.DataSource = this.pinOutProfilesCollectionBindingSource;
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl1.Location = new System.Drawing.Point(19, 88);
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cboFunc1,
            this.cboPin2,
            this.cboFunc2,
            this.cboConductor,
            this.cboColorCode,
            this.cboTermMethod,
            this.cboPin1});
            this.gridControl1.Size = new System.Drawing.Size(778, 383);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.UseEmbeddedNavigator = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1,
            this.gridView2});
            // 
            // pinOutProfilesCollectionBindingSource
            // 
            this.pinOutProfilesCollectionBindingSource.DataSource = typeof(AldaVio.GlobalDataAccess.PinOutProfilesCollection);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colPin1,
            this.colFunction1,
            this.colPin2,
            this.colFunction2,
            this.colConductor,
            this.colColorCode,
            this.colNotes,
            this.colGauge,
            this.colConn1JumperedTo,
            this.colConn2JumperedTo,
            this.colTerminationMethod1,
            this.colTerminationMethod2,
            this.colConn1,
            this.colConn2});
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPin1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Lefthand Connector";
            this.gridBand1.Columns.Add(this.colConn1);
            this.gridBand1.Columns.Add(this.colPin1);
            this.gridBand1.Columns.Add(this.colFunction1);
            this.gridBand1.Columns.Add(this.colConn1JumperedTo);
            this.gridBand1.Columns.Add(this.colTerminationMethod1);
            this.gridBand1.MinWidth = 20;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand1.Width = 232;
            // 
            // colConn1
            // 
            this.colConn1.Caption = "LH Connector";
            this.colConn1.FieldName = "Conn1";
            this.colConn1.Name = "colConn1";
            this.colConn1.Visible = true;
            // 
            // colPin1
            // 
            this.colPin1.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPin1.AppearanceCell.Options.UseFont = true;
            this.colPin1.Caption = "LH Pin";
            this.colPin1.ColumnEdit = this.cboPin1;
            this.colPin1.FieldName = "Pin1";
            this.colPin1.Name = "colPin1";
            this.colPin1.Visible = true;
            this.colPin1.Width = 42;
            // 
            // cboPin1
            // 
            this.cboPin1.AutoHeight = false;
            this.cboPin1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPin1.Name = "cboPin1";
            // 
            // colFunction1
            // 
            this.colFunction1.Caption = "LH Function";
            this.colFunction1.ColumnEdit = this.cboFunc1;
            this.colFunction1.FieldName = "Function1";
            this.colFunction1.Name = "colFunction1";
            this.colFunction1.Visible = true;
            this.colFunction1.Width = 78;
            // 
            // cboFunc1
            // 
            this.cboFunc1.AutoHeight = false;
            this.cboFunc1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFunc1.Name = "cboFunc1";
            // 
            // colConn1JumperedTo
            // 
            this.colConn1JumperedTo.Caption = "LH Jumpered To";
            this.colConn1JumperedTo.FieldName = "Conn1JumperedTo";
            this.colConn1JumperedTo.Name = "colConn1JumperedTo";
            this.colConn1JumperedTo.RowIndex = 1;
            this.colConn1JumperedTo.Visible = true;
            this.colConn1JumperedTo.Width = 115;
            // 
            // colTerminationMethod1
            // 
            this.colTerminationMethod1.Caption = "LH Termination Method";
            this.colTerminationMethod1.ColumnEdit = this.cboTermMethod;
            this.colTerminationMethod1.FieldName = "TerminationMethod1";
            this.colTerminationMethod1.Name = "colTerminationMethod1";
            this.colTerminationMethod1.RowIndex = 2;
            this.colTerminationMethod1.Visible = true;
            this.colTerminationMethod1.Width = 232;
            // 
            // cboTermMethod
            // 
            this.cboTermMethod.AutoHeight = false;
            this.cboTermMethod.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTermMethod.Name = "cboTermMethod";
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Cable Type";
            this.gridBand2.Columns.Add(this.colConductor);
            this.gridBand2.Columns.Add(this.colGauge);
            this.gridBand2.Columns.Add(this.colColorCode);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.AllowSize = false;
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.Width = 147;
            // 
            // colConductor
            // 
            this.colConductor.Caption = "Conductor Number";
            this.colConductor.ColumnEdit = this.cboConductor;
            this.colConductor.FieldName = "Conductor";
            this.colConductor.Name = "colConductor";
            this.colConductor.Visible = true;
            this.colConductor.Width = 147;
            // 
            // cboConductor
            // 
            this.cboConductor.AutoHeight = false;
            this.cboConductor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboConductor.Name = "cboConductor";
            // 
            // colGauge
            // 
            this.colGauge.FieldName = "Gauge";
            this.colGauge.Name = "colGauge";
            this.colGauge.RowIndex = 2;
            this.colGauge.Visible = true;
            this.colGauge.Width = 53;
            // 
            // colColorCode
            // 
            this.colColorCode.ColumnEdit = this.cboColorCode;
            this.colColorCode.FieldName = "ColorCode";
            this.colColorCode.Name = "colColorCode";
            this.colColorCode.RowIndex = 1;
            this.colColorCode.Visible = true;
            // 
            // cboColorCode
            // 
            this.cboColorCode.AutoHeight = false;
            this.cboColorCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboColorCode.Name = "cboColorCode";
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Righthand Connector";
            this.gridBand3.Columns.Add(this.colConn2);
            this.gridBand3.Columns.Add(this.colPin2);
            this.gridBand3.Columns.Add(this.colFunction2);
            this.gridBand3.Columns.Add(this.colConn2JumperedTo);
            this.gridBand3.Columns.Add(this.colTerminationMethod2);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.AllowMove = false;
            this.gridBand3.OptionsBand.AllowSize = false;
            this.gridBand3.Width = 462;
            // 
            // colConn2
            // 
            this.colConn2.Caption = "RH Connector";
            this.colConn2.FieldName = "Conn2";
            this.colConn2.Name = "colConn2";
            this.colConn2.Visible = true;
            // 
            // colPin2
            // 
            this.colPin2.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPin2.AppearanceCell.Options.UseFont = true;
            this.colPin2.Caption = "RH Pin";
            this.colPin2.ColumnEdit = this.cboPin2;
            this.colPin2.FieldName = "Pin2";
            this.colPin2.Name = "colPin2";
            this.colPin2.Visible = true;
            this.colPin2.Width = 53;
            // 
            // cboPin2
            // 
            this.cboPin2.AutoHeight = false;
            this.cboPin2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPin2.Name = "cboPin2";
            // 
            // colFunction2
            // 
            this.colFunction2.Caption = "RH Function";
            this.colFunction2.ColumnEdit = this.cboFunc1;
            this.colFunction2.FieldName = "Function2";
            this.colFunction2.Name = "colFunction2";
            this.colFunction2.Visible = true;
            this.colFunction2.Width = 334;
            // 
            // colConn2JumperedTo
            // 
            this.colConn2JumperedTo.Caption = "RH Jumpered To";
            this.colConn2JumperedTo.FieldName = "Conn2JumperedTo";
            this.colConn2JumperedTo.Name = "colConn2JumperedTo";
            this.colConn2JumperedTo.RowIndex = 1;
            this.colConn2JumperedTo.Visible = true;
            this.colConn2JumperedTo.Width = 385;
            // 
            // colTerminationMethod2
            // 
            this.colTerminationMethod2.Caption = "RH Termination Method";
            this.colTerminationMethod2.ColumnEdit = this.cboTermMethod;
            this.colTerminationMethod2.FieldName = "TerminationMethod2";
            this.colTerminationMethod2.Name = "colTerminationMethod2";
            this.colTerminationMethod2.RowIndex = 2;
            this.colTerminationMethod2.Visible = true;
            this.colTerminationMethod2.Width = 134;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "more";
            this.gridBand4.Columns.Add(this.colNotes);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 50;
            // 
            // colNotes
            // 
            this.colNotes.FieldName = "Notes";
            this.colNotes.Name = "colNotes";
            this.colNotes.Visible = true;
            this.colNotes.Width = 50;
            // 
            // cboFunc2
            // 
            this.cboFunc2.AutoHeight = false;
            this.cboFunc2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboFunc2.Name = "cboFunc2";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit1);
            this.layoutControl1.Controls.Add(this.ceOrtho);
            this.layoutControl1.Controls.Add(this.ceKeepPinOrder);
            this.layoutControl1.Controls.Add(this.vdprev);
            this.layoutControl1.Controls.Add(this.butCopyToClip);
            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.cboTermRH);
            this.layoutControl1.Controls.Add(this.cboTermLH);
            this.layoutControl1.Controls.Add(this.butCreateNew);
            this.layoutControl1.Controls.Add(this.butCancelNew);
            this.layoutControl1.Controls.Add(this.beNewName);
            this.layoutControl1.Controls.Add(this.luePinout);
            this.layoutControl1.Controls.Add(this.spinConn1Count);
            this.layoutControl1.Controls.Add(this.spinConn2Count);
            this.layoutControl1.Controls.Add(this.cboProfile2);
            this.layoutControl1.Controls.Add(this.cboCableType);
            this.layoutControl1.Controls.Add(this.cboProfile1);
            this.layoutControl1.Controls.Add(this.cboConn2);
            this.layoutControl1.Controls.Add(this.cboManu);
            this.layoutControl1.Controls.Add(this.cboConn1);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.ceMoreDetail);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 51);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(816, 490);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(507, 66);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Ortho Conductors";
            this.checkEdit1.Size = new System.Drawing.Size(148, 19);
            this.checkEdit1.StyleController = this.layoutControl1;
            this.checkEdit1.TabIndex = 25;
            // 
            // ceOrtho
            // 
            this.ceOrtho.Location = new System.Drawing.Point(659, 66);
            this.ceOrtho.MenuManager = this.barManager1;
            this.ceOrtho.Name = "ceOrtho";
            this.ceOrtho.Properties.Caption = "Ortho Wires";
            this.ceOrtho.Size = new System.Drawing.Size(137, 19);
            this.ceOrtho.StyleController = this.layoutControl1;
            this.ceOrtho.TabIndex = 24;
            // 
            // ceKeepPinOrder
            // 
            this.ceKeepPinOrder.EditValue = true;
            this.ceKeepPinOrder.Location = new System.Drawing.Point(271, 66);
            this.ceKeepPinOrder.MenuManager = this.barManager1;
            this.ceKeepPinOrder.Name = "ceKeepPinOrder";
            this.ceKeepPinOrder.Properties.Caption = "Preserve Pin Order When Creating Preview";
            this.ceKeepPinOrder.Size = new System.Drawing.Size(232, 19);
            this.ceKeepPinOrder.StyleController = this.layoutControl1;
            this.ceKeepPinOrder.TabIndex = 23;
            // 
            // vdprev
            // 
            this.vdprev.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.vdprev.AllowDrop = true;
            this.vdprev.Cursor = System.Windows.Forms.Cursors.Default;
            this.vdprev.DisableVdrawDxf = false;
            this.vdprev.EnableAutoGripOn = true;
            this.vdprev.Location = new System.Drawing.Point(20, 42);
            this.vdprev.Name = "vdprev";
            this.vdprev.Size = new System.Drawing.Size(776, 402);
            this.vdprev.TabIndex = 22;
            // 
            // butCopyToClip
            // 
            this.butCopyToClip.Location = new System.Drawing.Point(664, 448);
            this.butCopyToClip.Name = "butCopyToClip";
            this.butCopyToClip.Size = new System.Drawing.Size(132, 22);
            this.butCopyToClip.StyleController = this.layoutControl1;
            this.butCopyToClip.TabIndex = 21;
            this.butCopyToClip.Text = "Copy to Clipboard";
            this.butCopyToClip.Click += new System.EventHandler(this.butCopyToClip_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(343, 146);
            this.textEdit1.MenuManager = this.barManager1;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(172, 20);
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.TabIndex = 20;
            // 
            // cboTermRH
            // 
            this.cboTermRH.Location = new System.Drawing.Point(611, 170);
            this.cboTermRH.MenuManager = this.barManager1;
            this.cboTermRH.Name = "cboTermRH";
            this.cboTermRH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTermRH.Size = new System.Drawing.Size(173, 20);
            this.cboTermRH.StyleController = this.layoutControl1;
            this.cboTermRH.TabIndex = 19;
            // 
            // cboTermLH
            // 
            this.cboTermLH.Location = new System.Drawing.Point(100, 170);
            this.cboTermLH.MenuManager = this.barManager1;
            this.cboTermLH.Name = "cboTermLH";
            this.cboTermLH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTermLH.Size = new System.Drawing.Size(182, 20);
            this.cboTermLH.StyleController = this.layoutControl1;
            this.cboTermLH.TabIndex = 18;
            // 
            // butCreateNew
            // 
            this.butCreateNew.Location = new System.Drawing.Point(554, 206);
            this.butCreateNew.Name = "butCreateNew";
            this.butCreateNew.Size = new System.Drawing.Size(118, 22);
            this.butCreateNew.StyleController = this.layoutControl1;
            this.butCreateNew.TabIndex = 17;
            this.butCreateNew.Text = "Create New";
            this.butCreateNew.Click += new System.EventHandler(this.butCreateNew_Click);
            // 
            // butCancelNew
            // 
            this.butCancelNew.Location = new System.Drawing.Point(676, 206);
            this.butCancelNew.Name = "butCancelNew";
            this.butCancelNew.Size = new System.Drawing.Size(120, 22);
            this.butCancelNew.StyleController = this.layoutControl1;
            this.butCancelNew.TabIndex = 16;
            this.butCancelNew.Text = "Cancel";
            this.butCancelNew.Click += new System.EventHandler(this.butCancelNew_Click);
            // 
            // beNewName
            // 
            this.beNewName.Location = new System.Drawing.Point(159, 42);
            this.beNewName.MenuManager = this.barManager1;
            this.beNewName.Name = "beNewName";
            this.beNewName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beNewName.Size = new System.Drawing.Size(637, 20);
            this.beNewName.StyleController = this.layoutControl1;
            this.beNewName.TabIndex = 15;
            // 
            // luePinout
            // 
            this.luePinout.Location = new System.Drawing.Point(159, 42);
            this.luePinout.Name = "luePinout";
            this.luePinout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.luePinout.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PinoutProfileName", "Pinout Profile Name", 103, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Conn1", "Conn1", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Conn2", "Conn2", 41, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.luePinout.Properties.DataSource = this.pinOutProfilesCollectionBindingSource1;
            this.luePinout.Properties.DisplayMember = "PinoutProfileName";
            this.luePinout.Properties.NullText = "";
            this.luePinout.Properties.NullValuePrompt = "Select a Pinout";
            this.luePinout.Properties.ValueMember = "PinoutProfileName";
            this.luePinout.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.luePinout_Properties_ButtonClick);
            this.luePinout.Size = new System.Drawing.Size(637, 20);
            this.luePinout.StyleController = this.layoutControl1;
            this.luePinout.TabIndex = 13;
            this.luePinout.EditValueChanged += new System.EventHandler(this.luePinout_EditValueChanged);
            // 
            // pinOutProfilesCollectionBindingSource1
            // 
            this.pinOutProfilesCollectionBindingSource1.DataSource = typeof(AldaVio.GlobalDataAccess.PinOutProfilesCollection);
            // 
            // spinConn1Count
            // 
            this.spinConn1Count.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinConn1Count.Location = new System.Drawing.Point(83, 146);
            this.spinConn1Count.Name = "spinConn1Count";
            this.spinConn1Count.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinConn1Count.Size = new System.Drawing.Size(199, 20);
            this.spinConn1Count.StyleController = this.layoutControl1;
            this.spinConn1Count.TabIndex = 12;
            // 
            // spinConn2Count
            // 
            this.spinConn2Count.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinConn2Count.Location = new System.Drawing.Point(594, 146);
            this.spinConn2Count.Name = "spinConn2Count";
            this.spinConn2Count.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinConn2Count.Size = new System.Drawing.Size(190, 20);
            this.spinConn2Count.StyleController = this.layoutControl1;
            this.spinConn2Count.TabIndex = 11;
            // 
            // cboProfile2
            // 
            this.cboProfile2.Location = new System.Drawing.Point(595, 122);
            this.cboProfile2.Name = "cboProfile2";
            this.cboProfile2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboProfile2.Size = new System.Drawing.Size(189, 20);
            this.cboProfile2.StyleController = this.layoutControl1;
            this.cboProfile2.TabIndex = 10;
            this.cboProfile2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboProfile2_ButtonClick);
            this.cboProfile2.SelectedIndexChanged += new System.EventHandler(this.cboProfile2_SelectedIndexChanged);
            // 
            // cboCableType
            // 
            this.cboCableType.Location = new System.Drawing.Point(369, 122);
            this.cboCableType.Name = "cboCableType";
            this.cboCableType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCableType.Size = new System.Drawing.Size(146, 20);
            this.cboCableType.StyleController = this.layoutControl1;
            this.cboCableType.TabIndex = 9;
            this.cboCableType.SelectedIndexChanged += new System.EventHandler(this.cboCableType_SelectedIndexChanged);
            // 
            // cboProfile1
            // 
            this.cboProfile1.Location = new System.Drawing.Point(84, 122);
            this.cboProfile1.Name = "cboProfile1";
            this.cboProfile1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cboProfile1.Size = new System.Drawing.Size(198, 20);
            this.cboProfile1.StyleController = this.layoutControl1;
            this.cboProfile1.TabIndex = 8;
            this.cboProfile1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboProfile1_ButtonClick);
            this.cboProfile1.SelectedIndexChanged += new System.EventHandler(this.cboProfile1_SelectedIndexChanged);
            // 
            // cboConn2
            // 
            this.cboConn2.AllowDrop = true;
            this.cboConn2.Location = new System.Drawing.Point(598, 98);
            this.cboConn2.Name = "cboConn2";
            this.cboConn2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cboConn2.Size = new System.Drawing.Size(186, 20);
            this.cboConn2.StyleController = this.layoutControl1;
            this.cboConn2.TabIndex = 7;
            this.cboConn2.SelectedIndexChanged += new System.EventHandler(this.cboConn2_SelectedIndexChanged);
            // 
            // cboManu
            // 
            this.cboManu.Location = new System.Drawing.Point(380, 98);
            this.cboManu.Name = "cboManu";
            this.cboManu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboManu.Size = new System.Drawing.Size(135, 20);
            this.cboManu.StyleController = this.layoutControl1;
            this.cboManu.TabIndex = 6;
            this.cboManu.SelectedIndexChanged += new System.EventHandler(this.cboManu_SelectedIndexChanged);
            // 
            // cboConn1
            // 
            this.cboConn1.Location = new System.Drawing.Point(87, 98);
            this.cboConn1.Name = "cboConn1";
            this.cboConn1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.cboConn1.Size = new System.Drawing.Size(195, 20);
            this.cboConn1.StyleController = this.layoutControl1;
            this.cboConn1.TabIndex = 5;
            this.cboConn1.SelectedIndexChanged += new System.EventHandler(this.cboConn1_SelectedIndexChanged);
            // 
            // ceMoreDetail
            // 
            this.ceMoreDetail.Location = new System.Drawing.Point(20, 66);
            this.ceMoreDetail.Name = "ceMoreDetail";
            this.ceMoreDetail.Properties.Caption = "Show More Detail";
            this.ceMoreDetail.Size = new System.Drawing.Size(247, 19);
            this.ceMoreDetail.StyleController = this.layoutControl1;
            this.ceMoreDetail.TabIndex = 4;
            this.ceMoreDetail.CheckedChanged += new System.EventHandler(this.ceMoreDetail_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(816, 490);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.tabbedControlGroup1.SelectedTabPage = this.groupDetail;
            this.tabbedControlGroup1.SelectedTabPageIndex = 1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(796, 470);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupNew,
            this.groupDetail,
            this.groupPreview});
            this.tabbedControlGroup1.Text = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedPageChanged += new DevExpress.XtraLayout.LayoutTabPageChangedEventHandler(this.tabbedControlGroup1_SelectedPageChanged);
            this.tabbedControlGroup1.SelectedPageChanging += new DevExpress.XtraLayout.LayoutTabPageChangingEventHandler(this.tabbedControlGroup1_SelectedPageChanging);
            // 
            // groupDetail
            // 
            this.groupDetail.CustomizationFormText = "layoutControlGroup2";
            this.groupDetail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22});
            this.groupDetail.Location = new System.Drawing.Point(0, 0);
            this.groupDetail.Name = "groupDetail";
            this.groupDetail.Size = new System.Drawing.Size(780, 432);
            this.groupDetail.Text = "Detail";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.luePinout;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(780, 24);
            this.layoutControlItem11.Text = "Select Existing Pinout Profile";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(135, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem1.ShowInCustomizationForm = false;
            this.layoutControlItem1.Size = new System.Drawing.Size(780, 385);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ceMoreDetail;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(251, 23);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.ceKeepPinOrder;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(251, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(236, 23);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.ContentVisible = false;
            this.layoutControlItem21.Control = this.ceOrtho;
            this.layoutControlItem21.CustomizationFormText = "layoutControlItem21";
            this.layoutControlItem21.Location = new System.Drawing.Point(639, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(141, 23);
            this.layoutControlItem21.Text = "layoutControlItem21";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextToControlDistance = 0;
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.checkEdit1;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(487, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(152, 23);
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // groupNew
            // 
            this.groupNew.CustomizationFormText = "New";
            this.groupNew.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupLH,
            this.groupCT,
            this.groupRH,
            this.emptySpaceItem1,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.emptySpaceItem2});
            this.groupNew.Location = new System.Drawing.Point(0, 0);
            this.groupNew.Name = "groupNew";
            this.groupNew.Size = new System.Drawing.Size(780, 432);
            this.groupNew.Text = "New";
            // 
            // groupLH
            // 
            this.groupLH.AllowCustomizeChildren = false;
            this.groupLH.CustomizationFormText = "layoutControlGroup3";
            this.groupLH.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItem12});
            this.groupLH.Location = new System.Drawing.Point(0, 24);
            this.groupLH.Name = "groupLH";
            this.groupLH.Size = new System.Drawing.Size(278, 140);
            this.groupLH.Text = "Lefthand Connector";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spinConn1Count;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem10.Text = "Pin Count";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cboProfile1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem6.Text = "Pin Profile";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(47, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cboConn1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem3.Text = "Connector";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cboTermLH;
            this.layoutControlItem12.CustomizationFormText = "Term Method";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(254, 24);
            this.layoutControlItem12.Text = "Term Method";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // groupCT
            // 
            this.groupCT.CustomizationFormText = "layoutControlGroup4";
            this.groupCT.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem4,
            this.layoutControlItem17});
            this.groupCT.Location = new System.Drawing.Point(278, 24);
            this.groupCT.Name = "groupCT";
            this.groupCT.Size = new System.Drawing.Size(233, 140);
            this.groupCT.Text = "Cable Type";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cboCableType;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem7.Text = "Cable Type";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(54, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cboManu;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem4.Text = "Manufacturer";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(65, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit1;
            this.layoutControlItem17.CustomizationFormText = "Notes";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(209, 48);
            this.layoutControlItem17.Text = "Notes";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // groupRH
            // 
            this.groupRH.CustomizationFormText = "layoutControlGroup2";
            this.groupRH.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem16});
            this.groupRH.Location = new System.Drawing.Point(511, 24);
            this.groupRH.Name = "groupRH";
            this.groupRH.Size = new System.Drawing.Size(269, 140);
            this.groupRH.Text = "Righthand Connector";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.spinConn2Count;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem9.Text = "Pin Count";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(46, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cboProfile2;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem8.Text = "Pin Profile";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(47, 13);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cboConn2;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem5.Text = "Connector";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.cboTermRH;
            this.layoutControlItem16.CustomizationFormText = "Term Method";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(245, 24);
            this.layoutControlItem16.Text = "Term Method";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 190);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(656, 242);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.beNewName;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(780, 24);
            this.layoutControlItem13.Text = "Pinout Name";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(135, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.butCancelNew;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(656, 164);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(124, 268);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.butCreateNew;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(534, 164);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 164);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(534, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupPreview
            // 
            this.groupPreview.CustomizationFormText = "layoutControlGroup6";
            this.groupPreview.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.emptySpaceItem3});
            this.groupPreview.Location = new System.Drawing.Point(0, 0);
            this.groupPreview.Name = "groupPreview";
            this.groupPreview.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.groupPreview.ShowInCustomizationForm = false;
            this.groupPreview.Size = new System.Drawing.Size(780, 432);
            this.groupPreview.Text = "Preview";
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.butCopyToClip;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.Location = new System.Drawing.Point(644, 406);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem18.Text = "layoutControlItem18";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.vdprev;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(780, 406);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 406);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(644, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 569);
            this.Controls.Add(this.layoutControl1);
            this.Name = "Form1";
            this.Text = "Pinouts";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinOutProfilesCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFunc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTermMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConductor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboColorCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFunc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOrtho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceKeepPinOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTermRH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTermLH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beNewName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePinout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinOutProfilesCollectionBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinConn1Count.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinConn2Count.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProfile2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCableType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProfile1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboManu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConn1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMoreDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.BindingSource pinOutProfilesCollectionBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPin1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFunction1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPin2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFunction2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConductor;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNotes;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGauge;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConn1JumperedTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConn2JumperedTo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTerminationMethod1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTerminationMethod2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboFunc1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboConductor;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboPin2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboFunc2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboColorCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboTermMethod;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit ceMoreDetail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SpinEdit spinConn1Count;
        private DevExpress.XtraEditors.SpinEdit spinConn2Count;
        private DevExpress.XtraEditors.ComboBoxEdit cboProfile2;
        private DevExpress.XtraEditors.ComboBoxEdit cboCableType;
        private DevExpress.XtraEditors.ComboBoxEdit cboProfile1;
        private DevExpress.XtraEditors.ComboBoxEdit cboConn2;
        private DevExpress.XtraEditors.ComboBoxEdit cboManu;
        private DevExpress.XtraEditors.ComboBoxEdit cboConn1;
        private DevExpress.XtraEditors.LookUpEdit luePinout;
        private System.Windows.Forms.BindingSource pinOutProfilesCollectionBindingSource1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup groupDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup groupPreview;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colConn2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraEditors.SimpleButton butCreateNew;
        private DevExpress.XtraEditors.SimpleButton butCancelNew;
        private DevExpress.XtraEditors.ButtonEdit beNewName;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraLayout.LayoutControlGroup groupNew;
        private DevExpress.XtraLayout.LayoutControlGroup groupLH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup groupCT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup groupRH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit cboTermRH;
        private DevExpress.XtraEditors.ComboBoxEdit cboTermLH;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboPin1;
        private VectorDraw.Professional.Control.VectorDrawBaseControl vdprev;
        private DevExpress.XtraEditors.SimpleButton butCopyToClip;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit ceKeepPinOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit ceOrtho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
    }
}
