namespace NGIEGEJFPFFCLGELOEDJFGEOMMJKBJLHMNCB
{
    partial class frmConversionProperty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            if (!StringProtection.StringTable.IsIntact(2960))
            {
                return;
            }
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConversionProperty));
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabSheet = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlSheet = new DevExpress.XtraLayout.LayoutControl();
            this.vdScrollable = new vdScrollableControl.vdScrollableControl();
            this.wcScrollable = new wcControls.wcScrollableControl();
            this.pbSheet = new System.Windows.Forms.PictureBox();
            this.lblSheetName = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.itemWcScrollable = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemVdScrollable = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutGroupSheet = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemSheetName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceSheet = new DevExpress.XtraLayout.EmptySpaceItem();
            this.itemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemPicture = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemMessage = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemSheetDescription = new DevExpress.XtraLayout.SimpleLabelItem();
            this.tabText = new DevExpress.XtraTab.XtraTabPage();
            this.rtbText = new System.Windows.Forms.RichTextBox();
            this.tabLogElements = new DevExpress.XtraTab.XtraTabPage();
            this.rtbLogElements = new System.Windows.Forms.RichTextBox();
            this.tabVersion = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlVersion = new DevExpress.XtraLayout.LayoutControl();
            this.btnOpenFolder = new DevExpress.XtraEditors.SimpleButton();
            this.edtLastConversion = new DevExpress.XtraEditors.TextEdit();
            this.edtVersion = new DevExpress.XtraEditors.TextEdit();
            this.edtVesrionConversion = new DevExpress.XtraEditors.TextEdit();
            this.edtFileModificationDateTime = new DevExpress.XtraEditors.TextEdit();
            this.layoutGroupVersion = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemFileModificationDateTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemVersionConversion = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemLastConversion = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOpenFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceVersion1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceVersion2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.tabFileList = new DevExpress.XtraTab.XtraTabPage();
            this.lbFileList = new DevExpress.XtraEditors.ListBoxControl();
            this.tabTest = new DevExpress.XtraTab.XtraTabPage();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.layoutGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemTabs = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceMain = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSheet)).BeginInit();
            this.layoutControlSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWcScrollable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVdScrollable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSheetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSheetDescription)).BeginInit();
            this.tabText.SuspendLayout();
            this.tabLogElements.SuspendLayout();
            this.tabVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlVersion)).BeginInit();
            this.layoutControlVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtLastConversion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVesrionConversion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFileModificationDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFileModificationDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVersionConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLastConversion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOpenFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceVersion1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceVersion2)).BeginInit();
            this.tabFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbFileList)).BeginInit();
            this.tabTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceMain)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.btnOk);
            this.layoutControlMain.Controls.Add(this.tabControl);
            resources.ApplyResources(this.layoutControlMain, StringProtection.StringTable.Get(726888));
            this.layoutControlMain.Name = StringProtection.StringTable.Get(726920);
            this.layoutControlMain.Root = this.layoutGroupMain;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, StringProtection.StringTable.Get(726952));
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.layoutControlMain;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, StringProtection.StringTable.Get(727012));
            this.tabControl.Name = "XtraTabControl";
            this.tabControl.SelectedTabPage = this.tabSheet;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabSheet, this.tabText, this.tabLogElements, this.tabVersion, this.tabFileList, this.tabTest });
            // 
            // tabSheet
            // 
            this.tabSheet.Controls.Add(this.layoutControlSheet);
            this.tabSheet.Name = "tabSheet";
            resources.ApplyResources(this.tabSheet, StringProtection.StringTable.Get(727108));
            // 
            // layoutControlSheet
            // 
            this.layoutControlSheet.Controls.Add(this.vdScrollable);
            this.layoutControlSheet.Controls.Add(this.wcScrollable);
            this.layoutControlSheet.Controls.Add(this.pbSheet);
            this.layoutControlSheet.Controls.Add(this.lblSheetName);
            this.layoutControlSheet.Controls.Add(this.lblMessage);
            this.layoutControlSheet.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.layoutControlSheet, StringProtection.StringTable.Get(727136));
            this.layoutControlSheet.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.itemWcScrollable, this.itemVdScrollable });
            this.layoutControlSheet.Name = "layoutControl1";
            this.layoutControlSheet.Root = this.layoutGroupSheet;
            // 
            // vdScrollable
            // 
            this.vdScrollable.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.vdScrollable, StringProtection.StringTable.Get(727200));
            this.vdScrollable.Name = "scrollableControl";
            this.vdScrollable.ShowLayoutPopupMenu = true;
            // 
            // wcScrollable
            // 
            resources.ApplyResources(this.wcScrollable, StringProtection.StringTable.Get(727288));
            this.wcScrollable.LookAndFeel.SkinName = StringProtection.StringTable.Get(727332);
            this.wcScrollable.Name = StringProtection.StringTable.Get(727356);
            this.wcScrollable.ShowLayoutTabs = false;
            // 
            // pbSheet
            // 
            resources.ApplyResources(this.pbSheet, StringProtection.StringTable.Get(727400));
            this.pbSheet.Name = "pbSheet";
            this.pbSheet.TabStop = false;
            // 
            // lblSheetName
            // 
            resources.ApplyResources(this.lblSheetName, StringProtection.StringTable.Get(727452));
            this.lblSheetName.Name = StringProtection.StringTable.Get(727490);
            this.lblSheetName.StyleController = this.layoutControlSheet;
            // 
            // lblMessage
            // 
            this.lblMessage.Appearance.Font = new System.Drawing.Font(StringProtection.StringTable.Get(727528), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblMessage, StringProtection.StringTable.Get(727544));
            this.lblMessage.Name = StringProtection.StringTable.Get(727572);
            this.lblMessage.StyleController = this.layoutControlSheet;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, StringProtection.StringTable.Get(727600));
            this.lblDescription.Name = StringProtection.StringTable.Get(727630);
            this.lblDescription.StyleController = this.layoutControlSheet;
            // 
            // itemWcScrollable
            // 
            this.itemWcScrollable.Control = this.wcScrollable;
            resources.ApplyResources(this.itemWcScrollable, StringProtection.StringTable.Get(727660));
            this.itemWcScrollable.Location = new System.Drawing.Point(154, 128);
            this.itemWcScrollable.Name = "SheetControlItem";
            this.itemWcScrollable.Size = new System.Drawing.Size(232, 108);
            this.itemWcScrollable.TextSize = new System.Drawing.Size(50, 20);
            this.itemWcScrollable.TextToControlDistance = 5;
            // 
            // itemVdScrollable
            // 
            this.itemVdScrollable.Control = this.vdScrollable;
            resources.ApplyResources(this.itemVdScrollable, StringProtection.StringTable.Get(727744));
            this.itemVdScrollable.Location = new System.Drawing.Point(0, 200);
            this.itemVdScrollable.Name = "conversionMessageItem";
            this.itemVdScrollable.Size = new System.Drawing.Size(415, 31);
            this.itemVdScrollable.TextSize = new System.Drawing.Size(116, 13);
            this.itemVdScrollable.TextToControlDistance = 5;
            // 
            // layoutGroupSheet
            // 
            resources.ApplyResources(this.layoutGroupSheet, StringProtection.StringTable.Get(727828));
            this.layoutGroupSheet.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.itemSheetName, this.emptySpaceSheet, this.itemDescription, this.itemPicture, this.itemMessage, this.itemSheetDescription });
            this.layoutGroupSheet.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupSheet.Name = "Root1";
            this.layoutGroupSheet.Size = new System.Drawing.Size(447, 230);
            this.layoutGroupSheet.TextVisible = false;
            // 
            // itemSheetName
            // 
            this.itemSheetName.Control = this.lblSheetName;
            resources.ApplyResources(this.itemSheetName, StringProtection.StringTable.Get(727882));
            this.itemSheetName.Location = new System.Drawing.Point(0, 17);
            this.itemSheetName.Name = "layoutControlItem1";
            this.itemSheetName.Size = new System.Drawing.Size(427, 17);
            this.itemSheetName.TextSize = new System.Drawing.Size(116, 13);
            // 
            // emptySpaceSheet
            // 
            resources.ApplyResources(this.emptySpaceSheet, StringProtection.StringTable.Get(727962));
            this.emptySpaceSheet.Location = new System.Drawing.Point(115, 131);
            this.emptySpaceSheet.Name = "emptySpaceItem3";
            this.emptySpaceSheet.Size = new System.Drawing.Size(312, 79);
            this.emptySpaceSheet.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemDescription
            // 
            this.itemDescription.Control = this.lblDescription;
            resources.ApplyResources(this.itemDescription, StringProtection.StringTable.Get(728030));
            this.itemDescription.Location = new System.Drawing.Point(0, 51);
            this.itemDescription.MaxSize = new System.Drawing.Size(0, 80);
            this.itemDescription.MinSize = new System.Drawing.Size(111, 80);
            this.itemDescription.Name = "layoutControlItem2";
            this.itemDescription.Size = new System.Drawing.Size(427, 80);
            this.itemDescription.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.itemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.itemDescription.TextToControlDistance = 0;
            this.itemDescription.TextVisible = false;
            // 
            // itemPicture
            // 
            this.itemPicture.Control = this.pbSheet;
            resources.ApplyResources(this.itemPicture, StringProtection.StringTable.Get(728110));
            this.itemPicture.Location = new System.Drawing.Point(0, 131);
            this.itemPicture.Name = "layoutControlItem4";
            this.itemPicture.Size = new System.Drawing.Size(115, 79);
            this.itemPicture.TextSize = new System.Drawing.Size(0, 0);
            this.itemPicture.TextToControlDistance = 0;
            this.itemPicture.TextVisible = false;
            // 
            // itemMessage
            // 
            this.itemMessage.Control = this.lblMessage;
            resources.ApplyResources(this.itemMessage, StringProtection.StringTable.Get(728190));
            this.itemMessage.Location = new System.Drawing.Point(0, 0);
            this.itemMessage.Name = "MessageLineItem";
            this.itemMessage.Size = new System.Drawing.Size(427, 17);
            this.itemMessage.TextSize = new System.Drawing.Size(116, 13);
            // 
            // itemSheetDescription
            // 
            resources.ApplyResources(this.itemSheetDescription, StringProtection.StringTable.Get(728270));
            this.itemSheetDescription.Location = new System.Drawing.Point(0, 34);
            this.itemSheetDescription.Name = "SheetItemDescription";
            this.itemSheetDescription.Size = new System.Drawing.Size(427, 17);
            this.itemSheetDescription.TextSize = new System.Drawing.Size(116, 13);
            // 
            // tabText
            // 
            this.tabText.Controls.Add(this.rtbText);
            this.tabText.Name = "tabText";
            resources.ApplyResources(this.tabText, StringProtection.StringTable.Get(728334));
            // 
            // rtbText
            // 
            resources.ApplyResources(this.rtbText, StringProtection.StringTable.Get(728362));
            this.rtbText.Name = StringProtection.StringTable.Get(728390);
            this.rtbText.TextChanged += new System.EventHandler(this.rtbText_TextChanged);
            // 
            // tabLogElements
            // 
            this.tabLogElements.Controls.Add(this.rtbLogElements);
            this.tabLogElements.Name = "tabLogElements";
            resources.ApplyResources(this.tabLogElements, StringProtection.StringTable.Get(728446));
            // 
            // rtbLogElements
            // 
            resources.ApplyResources(this.rtbLogElements, StringProtection.StringTable.Get(728474));
            this.rtbLogElements.Name = "rtbLogElements";
            this.rtbLogElements.TextChanged += new System.EventHandler(this.rtbLogElements_TextChanged);
            // 
            // tabVersion
            // 
            this.tabVersion.Controls.Add(this.layoutControlVersion);
            this.tabVersion.Name = "tabVersion";
            resources.ApplyResources(this.tabVersion, StringProtection.StringTable.Get(728558));
            // 
            // layoutControlVersion
            // 
            this.layoutControlVersion.Controls.Add(this.btnOpenFolder);
            this.layoutControlVersion.Controls.Add(this.edtLastConversion);
            this.layoutControlVersion.Controls.Add(this.edtVersion);
            this.layoutControlVersion.Controls.Add(this.edtVesrionConversion);
            this.layoutControlVersion.Controls.Add(this.edtFileModificationDateTime);
            resources.ApplyResources(this.layoutControlVersion, StringProtection.StringTable.Get(728586));
            this.layoutControlVersion.Name = "layoutControlVersion";
            this.layoutControlVersion.Root = this.layoutGroupVersion;
            // 
            // btnOpenFolder
            // 
            resources.ApplyResources(this.btnOpenFolder, StringProtection.StringTable.Get(728650));
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.StyleController = this.layoutControlVersion;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // edtLastConversion
            // 
            resources.ApplyResources(this.edtLastConversion, StringProtection.StringTable.Get(728738));
            this.edtLastConversion.Name = "edtLastConversion";
            this.edtLastConversion.Properties.ReadOnly = true;
            this.edtLastConversion.StyleController = this.layoutControlVersion;
            // 
            // edtVersion
            // 
            resources.ApplyResources(this.edtVersion, StringProtection.StringTable.Get(728806));
            this.edtVersion.Name = "edtVersion";
            this.edtVersion.Properties.ReadOnly = true;
            this.edtVersion.StyleController = this.layoutControlVersion;
            // 
            // edtVesrionConversion
            // 
            resources.ApplyResources(this.edtVesrionConversion, StringProtection.StringTable.Get(728874));
            this.edtVesrionConversion.Name = "edtVesrionConversion";
            this.edtVesrionConversion.Properties.ReadOnly = true;
            this.edtVesrionConversion.StyleController = this.layoutControlVersion;
            // 
            // edtFileModificationDateTime
            // 
            resources.ApplyResources(this.edtFileModificationDateTime, StringProtection.StringTable.Get(728914));
            this.edtFileModificationDateTime.Name = "edtFileModificationDateTime";
            this.edtFileModificationDateTime.Properties.ReadOnly = true;
            this.edtFileModificationDateTime.StyleController = this.layoutControlVersion;
            // 
            // layoutGroupVersion
            // 
            resources.ApplyResources(this.layoutGroupVersion, StringProtection.StringTable.Get(728974));
            this.layoutGroupVersion.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.itemFileModificationDateTime, this.itemVersionConversion, this.itemVersion, this.itemLastConversion, this.itemOpenFolder, this.emptySpaceVersion1, this.emptySpaceVersion2 });
            this.layoutGroupVersion.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupVersion.Name = "Root2";
            this.layoutGroupVersion.Size = new System.Drawing.Size(448, 230);
            this.layoutGroupVersion.TextVisible = false;
            // 
            // itemFileModificationDateTime
            // 
            this.itemFileModificationDateTime.Control = this.edtFileModificationDateTime;
            resources.ApplyResources(this.itemFileModificationDateTime, StringProtection.StringTable.Get(729058));
            this.itemFileModificationDateTime.Location = new System.Drawing.Point(0, 0);
            this.itemFileModificationDateTime.Name = "layoutControlItem6";
            this.itemFileModificationDateTime.Size = new System.Drawing.Size(428, 24);
            this.itemFileModificationDateTime.TextSize = new System.Drawing.Size(108, 13);
            // 
            // itemVersionConversion
            // 
            this.itemVersionConversion.Control = this.edtVesrionConversion;
            resources.ApplyResources(this.itemVersionConversion, StringProtection.StringTable.Get(729138));
            this.itemVersionConversion.Location = new System.Drawing.Point(0, 24);
            this.itemVersionConversion.Name = "layoutControlItem15";
            this.itemVersionConversion.Size = new System.Drawing.Size(428, 24);
            this.itemVersionConversion.TextSize = new System.Drawing.Size(108, 13);
            // 
            // itemVersion
            // 
            this.itemVersion.Control = this.edtVersion;
            resources.ApplyResources(this.itemVersion, StringProtection.StringTable.Get(729218));
            this.itemVersion.Location = new System.Drawing.Point(0, 48);
            this.itemVersion.Name = "layoutControlItem5";
            this.itemVersion.Size = new System.Drawing.Size(428, 24);
            this.itemVersion.TextSize = new System.Drawing.Size(108, 13);
            // 
            // itemLastConversion
            // 
            this.itemLastConversion.Control = this.edtLastConversion;
            resources.ApplyResources(this.itemLastConversion, StringProtection.StringTable.Get(729298));
            this.itemLastConversion.Location = new System.Drawing.Point(0, 72);
            this.itemLastConversion.Name = "layoutControlItem14";
            this.itemLastConversion.Size = new System.Drawing.Size(428, 24);
            this.itemLastConversion.TextSize = new System.Drawing.Size(108, 13);
            // 
            // itemOpenFolder
            // 
            this.itemOpenFolder.Control = this.btnOpenFolder;
            resources.ApplyResources(this.itemOpenFolder, StringProtection.StringTable.Get(729382));
            this.itemOpenFolder.Location = new System.Drawing.Point(249, 184);
            this.itemOpenFolder.Name = "layoutControlItem2";
            this.itemOpenFolder.Size = new System.Drawing.Size(179, 26);
            this.itemOpenFolder.TextSize = new System.Drawing.Size(0, 0);
            this.itemOpenFolder.TextToControlDistance = 0;
            this.itemOpenFolder.TextVisible = false;
            // 
            // emptySpaceVersion1
            // 
            resources.ApplyResources(this.emptySpaceVersion1, StringProtection.StringTable.Get(729466));
            this.emptySpaceVersion1.Location = new System.Drawing.Point(0, 184);
            this.emptySpaceVersion1.Name = "emptySpaceItem4";
            this.emptySpaceVersion1.Size = new System.Drawing.Size(249, 26);
            this.emptySpaceVersion1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceVersion2
            // 
            resources.ApplyResources(this.emptySpaceVersion2, StringProtection.StringTable.Get(729534));
            this.emptySpaceVersion2.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceVersion2.Name = "emptySpaceItem5";
            this.emptySpaceVersion2.Size = new System.Drawing.Size(428, 88);
            this.emptySpaceVersion2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tabFileList
            // 
            this.tabFileList.Controls.Add(this.lbFileList);
            this.tabFileList.Name = StringProtection.StringTable.Get(729602);
            resources.ApplyResources(this.tabFileList, StringProtection.StringTable.Get(729630));
            // 
            // lbFileList
            // 
            resources.ApplyResources(this.lbFileList, StringProtection.StringTable.Get(729658));
            this.lbFileList.HorizontalScrollbar = true;
            this.lbFileList.Name = "lbFileList";
            // 
            // tabTest
            // 
            this.tabTest.Controls.Add(this.btnTest);
            this.tabTest.Name = "tabTest";
            resources.ApplyResources(this.tabTest, StringProtection.StringTable.Get(729730));
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, StringProtection.StringTable.Get(729758));
            this.btnTest.Name = "btnClose";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // layoutGroupMain
            // 
            resources.ApplyResources(this.layoutGroupMain, StringProtection.StringTable.Get(729818));
            this.layoutGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.itemTabs, this.itemOk, this.emptySpaceMain });
            this.layoutGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutGroupMain.Name = "Root";
            this.layoutGroupMain.Size = new System.Drawing.Size(479, 309);
            this.layoutGroupMain.TextVisible = false;
            // 
            // itemTabs
            // 
            this.itemTabs.Control = this.tabControl;
            resources.ApplyResources(this.itemTabs, StringProtection.StringTable.Get(729902));
            this.itemTabs.Location = new System.Drawing.Point(0, 0);
            this.itemTabs.Name = "SheetItem";
            this.itemTabs.Size = new System.Drawing.Size(459, 263);
            this.itemTabs.TextSize = new System.Drawing.Size(0, 0);
            this.itemTabs.TextToControlDistance = 0;
            this.itemTabs.TextVisible = false;
            // 
            // itemOk
            // 
            this.itemOk.Control = this.btnOk;
            resources.ApplyResources(this.itemOk, StringProtection.StringTable.Get(729982));
            this.itemOk.Location = new System.Drawing.Point(336, 263);
            this.itemOk.Name = "DoubleClickItem";
            this.itemOk.Size = new System.Drawing.Size(123, 26);
            this.itemOk.TextSize = new System.Drawing.Size(0, 0);
            this.itemOk.TextToControlDistance = 0;
            this.itemOk.TextVisible = false;
            // 
            // emptySpaceMain
            // 
            resources.ApplyResources(this.emptySpaceMain, StringProtection.StringTable.Get(730062));
            this.emptySpaceMain.Location = new System.Drawing.Point(0, 263);
            this.emptySpaceMain.Name = "emptySpaceItem1";
            this.emptySpaceMain.Size = new System.Drawing.Size(336, 26);
            this.emptySpaceMain.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmConversionProperty
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, StringProtection.StringTable.Get(730130));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConversionProperty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConversionProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabSheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlSheet)).EndInit();
            this.layoutControlSheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWcScrollable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVdScrollable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSheetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemSheetDescription)).EndInit();
            this.tabText.ResumeLayout(false);
            this.tabLogElements.ResumeLayout(false);
            this.tabVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlVersion)).EndInit();
            this.layoutControlVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtLastConversion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVesrionConversion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFileModificationDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemFileModificationDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVersionConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemLastConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOpenFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceVersion1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceVersion2)).EndInit();
            this.tabFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbFileList)).EndInit();
            this.tabTest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceMain)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabSheet;
        private DevExpress.XtraTab.XtraTabPage tabText;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem itemTabs;
        private DevExpress.XtraLayout.LayoutControlItem itemOk;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlSheet;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.LabelControl lblSheetName;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupSheet;
        private DevExpress.XtraLayout.LayoutControlItem itemMessage;
        private DevExpress.XtraLayout.LayoutControlItem itemSheetName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceSheet;
        private DevExpress.XtraLayout.LayoutControlItem itemDescription;
        private DevExpress.XtraTab.XtraTabPage tabLogElements;
        private System.Windows.Forms.RichTextBox rtbLogElements;
        private System.Windows.Forms.RichTextBox rtbText;
        private System.Windows.Forms.PictureBox pbSheet;
        private DevExpress.XtraLayout.LayoutControlItem itemPicture;
        private DevExpress.XtraTab.XtraTabPage tabVersion;
        private DevExpress.XtraLayout.LayoutControl layoutControlVersion;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupVersion;
        private DevExpress.XtraEditors.TextEdit edtVersion;
        private DevExpress.XtraEditors.TextEdit edtVesrionConversion;
        private DevExpress.XtraEditors.TextEdit edtFileModificationDateTime;
        private DevExpress.XtraLayout.LayoutControlItem itemFileModificationDateTime;
        private DevExpress.XtraLayout.LayoutControlItem itemVersionConversion;
        private DevExpress.XtraLayout.LayoutControlItem itemVersion;
        private wcControls.wcScrollableControl wcScrollable;
        private DevExpress.XtraLayout.LayoutControlItem itemWcScrollable;
        private vdScrollableControl.vdScrollableControl vdScrollable;
        private DevExpress.XtraLayout.LayoutControlItem itemVdScrollable;
        private DevExpress.XtraTab.XtraTabPage tabFileList;
        private DevExpress.XtraEditors.ListBoxControl lbFileList;
        private DevExpress.XtraTab.XtraTabPage tabTest;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraLayout.SimpleLabelItem itemSheetDescription;
        private DevExpress.XtraEditors.TextEdit edtLastConversion;
        private DevExpress.XtraLayout.LayoutControlItem itemLastConversion;
        private DevExpress.XtraEditors.SimpleButton btnOpenFolder;
        private DevExpress.XtraLayout.LayoutControlItem itemOpenFolder;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceVersion1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceVersion2;
    }
}
