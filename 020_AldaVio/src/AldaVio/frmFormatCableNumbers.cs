/*
 * Builds the cable-number formatting dialog: a format-file lookup, labels, buttons and a cable
 * grid inside a layout control, plus a menu strip, with event handlers wired to them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.IO;
using QWhale.Editor;

namespace AldaVio
{
    public partial class frmFormatCableNumbers : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Components are put between BeginInit and EndInit, with layout suspended, so their
        /// settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFormatCableNumbers));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lblCableFile = new DevExpress.XtraEditors.LabelControl();
            this.lblJobName = new DevExpress.XtraEditors.LabelControl();
            this.memoInstructions = new DevExpress.XtraEditors.MemoEdit();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelectFiles = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnFormat = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.cableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemComboCodes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboPartNumbers = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCableNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReqId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCableId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAderityId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChemical = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTerminal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCabling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTechnologyGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCableType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCableNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookUpFormatFile = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemFormatFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceRight1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemConfirm = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceRight2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceRightTop = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBottomRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemSelect = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceBottomLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupInstructions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemInstructions = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupFiles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemSelectFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemJobName = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemCableFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCustomizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeCustomizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoInstructions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboPartNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFormatFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFormatFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRightTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInstructions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSelectFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemJobName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCableFile)).BeginInit();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formatBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.lblCableFile);
            this.layoutControl.Controls.Add(this.lblJobName);
            this.layoutControl.Controls.Add(this.memoInstructions);
            this.layoutControl.Controls.Add(this.btnSelect);
            this.layoutControl.Controls.Add(this.lblSelectFiles);
            this.layoutControl.Controls.Add(this.lblInfo);
            this.layoutControl.Controls.Add(this.btnFormat);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.btnConfirm);
            this.layoutControl.Controls.Add(this.gridControl);
            this.layoutControl.Controls.Add(this.lookUpFormatFile);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 24);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutRoot;
            this.layoutControl.Size = new System.Drawing.Size(661, 409);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // lblCableFile
            // 
            this.lblCableFile.Location = new System.Drawing.Point(98, 67);
            this.lblCableFile.Name = "lblCableFile";
            this.lblCableFile.Size = new System.Drawing.Size(488, 20);
            this.lblCableFile.StyleController = this.layoutControl;
            this.lblCableFile.TabIndex = 18;
            this.lblCableFile.Text = "filename";
            // 
            // lblJobName
            // 
            this.lblJobName.Location = new System.Drawing.Point(98, 43);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(488, 20);
            this.lblJobName.StyleController = this.layoutControl;
            this.lblJobName.TabIndex = 15;
            this.lblJobName.Text = "jobname";
            // 
            // memoInstructions
            // 
            this.memoInstructions.EditValue = resources.GetString("memoInstructions.EditValue");
            this.memoInstructions.Location = new System.Drawing.Point(12, 120);
            this.memoInstructions.Name = "memoInstructions";
            this.memoInstructions.Properties.LinesCount = 5;
            this.memoInstructions.Size = new System.Drawing.Size(550, 107);
            this.memoInstructions.StyleController = this.layoutControl;
            this.memoInstructions.TabIndex = 13;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(282, 375);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 22);
            this.btnSelect.StyleController = this.layoutControl;
            this.btnSelect.TabIndex = 12;
            this.btnSelect.Text = "Select...";
            // 
            // lblSelectFiles
            // 
            this.lblSelectFiles.Location = new System.Drawing.Point(12, 115);
            this.lblSelectFiles.Name = "lblSelectFiles";
            this.lblSelectFiles.Size = new System.Drawing.Size(586, 20);
            this.lblSelectFiles.StyleController = this.layoutControl;
            this.lblSelectFiles.TabIndex = 11;
            this.lblSelectFiles.Text = "Select the file(s):";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 91);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(586, 20);
            this.lblInfo.StyleController = this.layoutControl;
            this.lblInfo.TabIndex = 10;
            this.lblInfo.Text = "info";
            // 
            // btnFormat
            // 
            this.btnFormat.Location = new System.Drawing.Point(590, 180);
            this.btnFormat.Name = "btnFormat";
            this.btnFormat.Size = new System.Drawing.Size(59, 29);
            this.btnFormat.StyleController = this.layoutControl;
            this.btnFormat.TabIndex = 9;
            this.btnFormat.Text = "Format";
            this.btnFormat.Click += new System.EventHandler(this.btnFormat_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(531, 375);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(472, 375);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 22);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(590, 213);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(59, 29);
            this.btnConfirm.StyleController = this.layoutControl;
            this.btnConfirm.TabIndex = 6;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.Click += new System.EventHandler(this.OnCreateFormatClicked);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.cableBindingSource;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl.ExternalRepository = this.persistentRepository;
            this.gridControl.Location = new System.Drawing.Point(12, 149);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(574, 222);
            this.gridControl.TabIndex = 5;
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // cableBindingSource
            // 
            this.cableBindingSource.DataSource = typeof(AldaVio.ProjectFile.DAL.Cables);
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboCodes,
            this.repositoryItemComboPartNumbers,
            this.repositoryItemComboBox,
            this.repositoryItemButtonEdit});
            // 
            // repositoryItemComboCodes
            // 
            this.repositoryItemComboCodes.AutoHeight = false;
            this.repositoryItemComboCodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboCodes.Items.AddRange(new object[] {
            "",
            "1",
            "91",
            "100",
            "101",
            "130",
            "180",
            "182",
            "186",
            "200",
            "201",
            "202",
            "204",
            "205",
            "210",
            "250",
            "291",
            "399",
            "488",
            "663"});
            this.repositoryItemComboCodes.Name = "repositoryItemComboCodes";
            this.repositoryItemComboCodes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemComboPartNumbers
            // 
            this.repositoryItemComboPartNumbers.AutoHeight = false;
            this.repositoryItemComboPartNumbers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboPartNumbers.Items.AddRange(new object[] {
            "",
            "1548012",
            "1548036",
            "1548270",
            "1549010",
            "1551285",
            "1551275",
            "1551310",
            "1551345",
            "1552325",
            "1552350",
            "1552375"});
            this.repositoryItemComboPartNumbers.Name = "repositoryItemComboPartNumbers";
            this.repositoryItemComboPartNumbers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.AutoHeight = false;
            this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            this.repositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonEdit
            // 
            this.repositoryItemButtonEdit.AutoHeight = false;
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit.Name = "repositoryItemButtonEdit";
            this.repositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnToken_Click);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChange,
            this.colColumnId,
            this.colCableNumber,
            this.colReqId,
            this.colCableId,
            this.colTypeName,
            this.colModifier,
            this.colAderityId,
            this.colChemical,
            this.colTerminal,
            this.colPartId,
            this.colCabling,
            this.colPartNumber,
            this.colTechnologyGroup,
            this.colCableType,
            this.colCableNumber2});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridProperties_CustomRowCellEdit);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView1_RowUpdated);
            // 
            // colChange
            // 
            this.colChange.Caption = "Change";
            this.colChange.FieldName = "CHANGE";
            this.colChange.Name = "colChange";
            this.colChange.Visible = true;
            this.colChange.VisibleIndex = 0;
            // 
            // colColumnId
            // 
            this.colColumnId.Caption = "COLUMN_ID";
            this.colColumnId.FieldName = "COLUMN_ID";
            this.colColumnId.Name = "colColumnId";
            this.colColumnId.Visible = true;
            this.colColumnId.VisibleIndex = 1;
            // 
            // colCableNumber
            // 
            this.colCableNumber.Caption = "CABLE_NUMBER";
            this.colCableNumber.FieldName = "CABLE_NUMBER";
            this.colCableNumber.Name = "colCableNumber";
            this.colCableNumber.Visible = true;
            this.colCableNumber.VisibleIndex = 2;
            // 
            // colReqId
            // 
            this.colReqId.Caption = "REQ_ID";
            this.colReqId.FieldName = "REQ_ID";
            this.colReqId.Name = "colReqId";
            this.colReqId.Visible = true;
            this.colReqId.VisibleIndex = 3;
            // 
            // colCableId
            // 
            this.colCableId.Caption = "CABLE_ID";
            this.colCableId.FieldName = "CABLE_ID";
            this.colCableId.Name = "colCableId";
            this.colCableId.Visible = true;
            this.colCableId.VisibleIndex = 4;
            // 
            // colTypeName
            // 
            this.colTypeName.Caption = "TYPE_NAME";
            this.colTypeName.FieldName = "TYPE_NAME";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.Visible = true;
            this.colTypeName.VisibleIndex = 5;
            // 
            // colModifier
            // 
            this.colModifier.Caption = "MODIFIER";
            this.colModifier.FieldName = "MODIFIER";
            this.colModifier.Name = "colModifier";
            this.colModifier.Visible = true;
            this.colModifier.VisibleIndex = 6;
            // 
            // colAderityId
            // 
            this.colAderityId.Caption = "ADERITY_ID";
            this.colAderityId.FieldName = "ADERITY_ID";
            this.colAderityId.Name = "colAderityId";
            this.colAderityId.Visible = true;
            this.colAderityId.VisibleIndex = 7;
            // 
            // colChemical
            // 
            this.colChemical.Caption = "CHEMICAL";
            this.colChemical.FieldName = "CHEMICAL";
            this.colChemical.Name = "colChemical";
            this.colChemical.Visible = true;
            this.colChemical.VisibleIndex = 8;
            // 
            // colTerminal
            // 
            this.colTerminal.Caption = "TERMINAL";
            this.colTerminal.FieldName = "TERMINAL";
            this.colTerminal.Name = "colTerminal";
            this.colTerminal.Visible = true;
            this.colTerminal.VisibleIndex = 9;
            // 
            // colPartId
            // 
            this.colPartId.Caption = "PART_ID";
            this.colPartId.FieldName = "PART_ID";
            this.colPartId.Name = "colPartId";
            this.colPartId.Visible = true;
            this.colPartId.VisibleIndex = 10;
            // 
            // colCabling
            // 
            this.colCabling.Caption = "CABLING";
            this.colCabling.FieldName = "CABLING";
            this.colCabling.Name = "colCabling";
            this.colCabling.Visible = true;
            this.colCabling.VisibleIndex = 11;
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "PART_NUMBER";
            this.colPartNumber.FieldName = "PART_NUMBER";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 12;
            // 
            // colTechnologyGroup
            // 
            this.colTechnologyGroup.Caption = "TECHNOLOGY_GROUP";
            this.colTechnologyGroup.FieldName = "TECHNOLOGY_GROUP";
            this.colTechnologyGroup.Name = "colTechnologyGroup";
            this.colTechnologyGroup.Visible = true;
            this.colTechnologyGroup.VisibleIndex = 13;
            // 
            // colCableType
            // 
            this.colCableType.Caption = "CABLE_TYPE";
            this.colCableType.FieldName = "CABLE_TYPE";
            this.colCableType.Name = "colCableType";
            this.colCableType.Visible = true;
            this.colCableType.VisibleIndex = 14;
            // 
            // colCableNumber2
            // 
            this.colCableNumber2.Caption = "CABLE_NUMBER";
            this.colCableNumber2.FieldName = "CABLE_NUMBER";
            this.colCableNumber2.Name = "colCableNumber2";
            this.colCableNumber2.Visible = true;
            this.colCableNumber2.VisibleIndex = 15;
            // 
            // lookUpFormatFile
            // 
            this.lookUpFormatFile.Location = new System.Drawing.Point(98, 12);
            this.lookUpFormatFile.Name = "lookUpFormatFile";
            this.lookUpFormatFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "New", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
            this.lookUpFormatFile.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.formatInfoRepoRibbonBar1_buttonPressed);
            this.lookUpFormatFile.Size = new System.Drawing.Size(488, 20);
            this.lookUpFormatFile.StyleController = this.layoutControl;
            this.lookUpFormatFile.TabIndex = 4;
            this.lookUpFormatFile.EditValueChanged += new System.EventHandler(this.LookUpEdit_SelectedIndexChanged);
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "root";
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemFormatFile,
            this.itemGrid,
            this.emptySpaceRight1,
            this.emptySpaceBottom,
            this.itemConfirm,
            this.emptySpaceRight2,
            this.itemFormat,
            this.emptySpaceRightTop,
            this.itemCancel,
            this.itemOK,
            this.emptySpaceBottomRight,
            this.itemSelect,
            this.emptySpaceBottomLeft,
            this.groupInstructions,
            this.groupFiles,
            this.itemJobName,
            this.itemCableFile});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "root";
            this.layoutRoot.Size = new System.Drawing.Size(661, 409);
            this.layoutRoot.Text = "root";
            this.layoutRoot.TextVisible = false;
            // 
            // itemFormatFile
            // 
            this.itemFormatFile.Control = this.lookUpFormatFile;
            this.itemFormatFile.CustomizationFormText = "itemFormatFile";
            this.itemFormatFile.AllowHide = false;
            this.itemFormatFile.Location = new System.Drawing.Point(0, 0);
            this.itemFormatFile.MaxSize = new System.Drawing.Size(0, 31);
            this.itemFormatFile.MinSize = new System.Drawing.Size(148, 31);
            this.itemFormatFile.Name = "itemFormatFile";
            this.itemFormatFile.Size = new System.Drawing.Size(578, 31);
            this.itemFormatFile.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemFormatFile.Text = "Select Format File";
            this.itemFormatFile.TextSize = new System.Drawing.Size(82, 13);
            // 
            // itemGrid
            // 
            this.itemGrid.Control = this.gridControl;
            this.itemGrid.CustomizationFormText = "itemGrid";
            this.itemGrid.Location = new System.Drawing.Point(0, 137);
            this.itemGrid.Name = "itemGrid";
            this.itemGrid.Size = new System.Drawing.Size(578, 226);
            this.itemGrid.Text = "itemGrid";
            this.itemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.itemGrid.TextToControlDistance = 0;
            this.itemGrid.TextVisible = false;
            // 
            // emptySpaceRight1
            // 
            this.emptySpaceRight1.CustomizationFormText = "emptySpaceRight1";
            this.emptySpaceRight1.Location = new System.Drawing.Point(578, 158);
            this.emptySpaceRight1.MaxSize = new System.Drawing.Size(63, 0);
            this.emptySpaceRight1.MinSize = new System.Drawing.Size(63, 10);
            this.emptySpaceRight1.Name = "emptySpaceRight1";
            this.emptySpaceRight1.Size = new System.Drawing.Size(63, 10);
            this.emptySpaceRight1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceRight1.Text = "emptySpaceRight1";
            this.emptySpaceRight1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceBottom
            // 
            this.emptySpaceBottom.CustomizationFormText = "emptySpaceBottom";
            this.emptySpaceBottom.Location = new System.Drawing.Point(349, 363);
            this.emptySpaceBottom.Name = "emptySpaceBottom";
            this.emptySpaceBottom.Size = new System.Drawing.Size(111, 26);
            this.emptySpaceBottom.Text = "emptySpaceBottom";
            this.emptySpaceBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemConfirm
            // 
            this.itemConfirm.Control = this.btnConfirm;
            this.itemConfirm.CustomizationFormText = "itemConfirm";
            this.itemConfirm.Location = new System.Drawing.Point(578, 201);
            this.itemConfirm.MaxSize = new System.Drawing.Size(63, 33);
            this.itemConfirm.MinSize = new System.Drawing.Size(63, 33);
            this.itemConfirm.Name = "itemConfirm";
            this.itemConfirm.Size = new System.Drawing.Size(63, 33);
            this.itemConfirm.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemConfirm.Text = "itemConfirm";
            this.itemConfirm.TextSize = new System.Drawing.Size(0, 0);
            this.itemConfirm.TextToControlDistance = 0;
            this.itemConfirm.TextVisible = false;
            // 
            // emptySpaceRight2
            // 
            this.emptySpaceRight2.CustomizationFormText = "emptySpaceRight2";
            this.emptySpaceRight2.Location = new System.Drawing.Point(578, 234);
            this.emptySpaceRight2.MaxSize = new System.Drawing.Size(63, 0);
            this.emptySpaceRight2.MinSize = new System.Drawing.Size(63, 10);
            this.emptySpaceRight2.Name = "emptySpaceRight2";
            this.emptySpaceRight2.Size = new System.Drawing.Size(63, 129);
            this.emptySpaceRight2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceRight2.Text = "emptySpaceRight2";
            this.emptySpaceRight2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemFormat
            // 
            this.itemFormat.Control = this.btnFormat;
            this.itemFormat.CustomizationFormText = "itemFormat";
            this.itemFormat.Location = new System.Drawing.Point(578, 168);
            this.itemFormat.MaxSize = new System.Drawing.Size(63, 33);
            this.itemFormat.MinSize = new System.Drawing.Size(63, 33);
            this.itemFormat.Name = "itemFormat";
            this.itemFormat.Size = new System.Drawing.Size(63, 33);
            this.itemFormat.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemFormat.Text = "itemFormat";
            this.itemFormat.TextSize = new System.Drawing.Size(0, 0);
            this.itemFormat.TextToControlDistance = 0;
            this.itemFormat.TextVisible = false;
            // 
            // emptySpaceRightTop
            // 
            this.emptySpaceRightTop.CustomizationFormText = "emptySpaceRightTop";
            this.emptySpaceRightTop.Location = new System.Drawing.Point(578, 0);
            this.emptySpaceRightTop.MaxSize = new System.Drawing.Size(63, 0);
            this.emptySpaceRightTop.MinSize = new System.Drawing.Size(63, 10);
            this.emptySpaceRightTop.Name = "emptySpaceRightTop";
            this.emptySpaceRightTop.Size = new System.Drawing.Size(63, 158);
            this.emptySpaceRightTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceRightTop.Text = "emptySpaceRightTop";
            this.emptySpaceRightTop.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemCancel
            // 
            this.itemCancel.Control = this.btnCancel;
            this.itemCancel.CustomizationFormText = "itemCancel";
            this.itemCancel.Location = new System.Drawing.Point(519, 363);
            this.itemCancel.Name = "itemCancel";
            this.itemCancel.Size = new System.Drawing.Size(59, 26);
            this.itemCancel.Text = "itemCancel";
            this.itemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.itemCancel.TextToControlDistance = 0;
            this.itemCancel.TextVisible = false;
            // 
            // itemOK
            // 
            this.itemOK.Control = this.btnOK;
            this.itemOK.CustomizationFormText = "itemOK";
            this.itemOK.Location = new System.Drawing.Point(460, 363);
            this.itemOK.Name = "itemOK";
            this.itemOK.Size = new System.Drawing.Size(59, 26);
            this.itemOK.Text = "itemOK";
            this.itemOK.TextSize = new System.Drawing.Size(0, 0);
            this.itemOK.TextToControlDistance = 0;
            this.itemOK.TextVisible = false;
            // 
            // emptySpaceBottomRight
            // 
            this.emptySpaceBottomRight.CustomizationFormText = "emptySpaceBottomRight";
            this.emptySpaceBottomRight.Location = new System.Drawing.Point(578, 363);
            this.emptySpaceBottomRight.MaxSize = new System.Drawing.Size(63, 0);
            this.emptySpaceBottomRight.MinSize = new System.Drawing.Size(63, 10);
            this.emptySpaceBottomRight.Name = "emptySpaceBottomRight";
            this.emptySpaceBottomRight.Size = new System.Drawing.Size(63, 26);
            this.emptySpaceBottomRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceBottomRight.Text = "emptySpaceBottomRight";
            this.emptySpaceBottomRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemSelect
            // 
            this.itemSelect.Control = this.btnSelect;
            this.itemSelect.CustomizationFormText = "itemSelect";
            this.itemSelect.Location = new System.Drawing.Point(270, 363);
            this.itemSelect.Name = "itemSelect";
            this.itemSelect.Size = new System.Drawing.Size(79, 26);
            this.itemSelect.Text = "itemSelect";
            this.itemSelect.TextSize = new System.Drawing.Size(0, 0);
            this.itemSelect.TextToControlDistance = 0;
            this.itemSelect.TextVisible = false;
            // 
            // emptySpaceBottomLeft
            // 
            this.emptySpaceBottomLeft.CustomizationFormText = "emptySpaceBottomLeft";
            this.emptySpaceBottomLeft.Location = new System.Drawing.Point(0, 363);
            this.emptySpaceBottomLeft.Name = "emptySpaceBottomLeft";
            this.emptySpaceBottomLeft.Size = new System.Drawing.Size(270, 26);
            this.emptySpaceBottomLeft.Text = "emptySpaceBottomLeft";
            this.emptySpaceBottomLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // groupInstructions
            // 
            this.groupInstructions.CustomizationFormText = "groupInstructions";
            this.groupInstructions.ExpandButtonVisible = true;
            this.groupInstructions.Expanded = false;
            this.groupInstructions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemInstructions});
            this.groupInstructions.Location = new System.Drawing.Point(0, 108);
            this.groupInstructions.Name = "groupInstructions";
            this.groupInstructions.Size = new System.Drawing.Size(578, 29);
            this.groupInstructions.Text = "groupInstructions";
            // 
            // itemInstructions
            // 
            this.itemInstructions.Control = this.memoInstructions;
            this.itemInstructions.CustomizationFormText = "itemInstructions";
            this.itemInstructions.FillControlToClientArea = false;
            this.itemInstructions.Location = new System.Drawing.Point(0, 0);
            this.itemInstructions.MaxSize = new System.Drawing.Size(0, 111);
            this.itemInstructions.MinSize = new System.Drawing.Size(21, 111);
            this.itemInstructions.Name = "itemInstructions";
            this.itemInstructions.Size = new System.Drawing.Size(554, 111);
            this.itemInstructions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemInstructions.Text = "itemInstructions";
            this.itemInstructions.TextSize = new System.Drawing.Size(0, 0);
            this.itemInstructions.TextToControlDistance = 0;
            this.itemInstructions.TextVisible = false;
            // 
            // groupFiles
            // 
            this.groupFiles.CustomizationFormText = "groupFiles";
            this.groupFiles.ExpandButtonVisible = true;
            this.groupFiles.Expanded = false;
            this.groupFiles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemInfo,
            this.itemSelectFiles});
            this.groupFiles.Location = new System.Drawing.Point(0, 79);
            this.groupFiles.Name = "groupFiles";
            this.groupFiles.Size = new System.Drawing.Size(578, 29);
            this.groupFiles.Text = "groupFiles";
            // 
            // itemInfo
            // 
            this.itemInfo.Control = this.lblInfo;
            this.itemInfo.CustomizationFormText = "itemInfo";
            this.itemInfo.Location = new System.Drawing.Point(0, 0);
            this.itemInfo.MinSize = new System.Drawing.Size(74, 24);
            this.itemInfo.Name = "itemInfo";
            this.itemInfo.Size = new System.Drawing.Size(590, 24);
            this.itemInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemInfo.Text = "itemInfo";
            this.itemInfo.TextSize = new System.Drawing.Size(0, 0);
            this.itemInfo.TextToControlDistance = 0;
            this.itemInfo.TextVisible = false;
            // 
            // itemSelectFiles
            // 
            this.itemSelectFiles.Control = this.lblSelectFiles;
            this.itemSelectFiles.CustomizationFormText = "itemSelectFiles";
            this.itemSelectFiles.Location = new System.Drawing.Point(0, 24);
            this.itemSelectFiles.MinSize = new System.Drawing.Size(74, 24);
            this.itemSelectFiles.Name = "itemSelectFiles";
            this.itemSelectFiles.Size = new System.Drawing.Size(590, 24);
            this.itemSelectFiles.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemSelectFiles.Text = "itemSelectFiles";
            this.itemSelectFiles.TextSize = new System.Drawing.Size(0, 0);
            this.itemSelectFiles.TextToControlDistance = 0;
            this.itemSelectFiles.TextVisible = false;
            // 
            // itemJobName
            // 
            this.itemJobName.Control = this.lblJobName;
            this.itemJobName.CustomizationFormText = "itemJobName";
            this.itemJobName.Location = new System.Drawing.Point(0, 31);
            this.itemJobName.MinSize = new System.Drawing.Size(74, 24);
            this.itemJobName.Name = "itemJobName";
            this.itemJobName.Size = new System.Drawing.Size(578, 24);
            this.itemJobName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemJobName.Text = "Job Name";
            this.itemJobName.TextSize = new System.Drawing.Size(82, 13);
            // 
            // itemCableFile
            // 
            this.itemCableFile.Control = this.lblCableFile;
            this.itemCableFile.CustomizationFormText = "itemCableFile";
            this.itemCableFile.Location = new System.Drawing.Point(0, 55);
            this.itemCableFile.MinSize = new System.Drawing.Size(74, 24);
            this.itemCableFile.Name = "itemCableFile";
            this.itemCableFile.Size = new System.Drawing.Size(578, 24);
            this.itemCableFile.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemCableFile.Text = "Select Cable Files";
            this.itemCableFile.TextSize = new System.Drawing.Size(82, 13);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.layoutToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(661, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.saveLayoutToolStripMenuItem,
            this.removeLayoutToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // saveLayoutToolStripMenuItem
            // 
            this.saveLayoutToolStripMenuItem.Name = "saveLayoutToolStripMenuItem";
            this.saveLayoutToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.saveLayoutToolStripMenuItem.Text = "Save Layout";
            // 
            // removeLayoutToolStripMenuItem
            // 
            this.removeLayoutToolStripMenuItem.Name = "removeLayoutToolStripMenuItem";
            this.removeLayoutToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.removeLayoutToolStripMenuItem.Text = "Remove Layout";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onHelpToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // onHelpToolStripMenuItem
            // 
            this.onHelpToolStripMenuItem.Name = "onHelpToolStripMenuItem";
            this.onHelpToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.onHelpToolStripMenuItem.Text = "OnHelp";
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showCustomizationToolStripMenuItem,
            this.closeCustomizationToolStripMenuItem});
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.layoutToolStripMenuItem.Text = "Layout";
            // 
            // showCustomizationToolStripMenuItem
            // 
            this.showCustomizationToolStripMenuItem.Name = "showCustomizationToolStripMenuItem";
            this.showCustomizationToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.showCustomizationToolStripMenuItem.Text = "Show Customization Form";
            // 
            // closeCustomizationToolStripMenuItem
            // 
            this.closeCustomizationToolStripMenuItem.Name = "closeCustomizationToolStripMenuItem";
            this.closeCustomizationToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.closeCustomizationToolStripMenuItem.Text = "Close Customization Form";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.viewHelpToolStripMenuItem.Text = "OnHelp";
            // 
            // formatBindingSource
            // 
            this.formatBindingSource.DataSource = typeof(AldaVio.ProjectFile.DAL.CableNoFormatDetail);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // format_cable_number
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 433);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.menuStrip);
            this.HelpButton = true;
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "format_cable_number";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Format Cable Numbers";
            this.Load += new System.EventHandler(this.FormatCableNumbers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoInstructions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboPartNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFormatFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFormatFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceRightTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInstructions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSelectFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemJobName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCableFile)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formatBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
