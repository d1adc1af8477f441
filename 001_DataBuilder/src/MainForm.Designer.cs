namespace DataBuilder
{
	partial class MainForm
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.mainTreeView = new System.Windows.Forms.TreeView();
			this.listViewMain = new System.Windows.Forms.ListView();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMain = new System.Windows.Forms.ToolStrip();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageListDBIcons = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuColProp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mainHelpProvider = new System.Windows.Forms.HelpProvider();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openVistaDB3DatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ReopenDBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeDBtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.openDatabaseConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveConfigurationAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.printMainWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataBAseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.packDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.repairDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.encryptionSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.databasePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.xMLImportAndExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateVSQLScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.newQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAlterTbl = new System.Windows.Forms.ToolStripMenuItem();
			this.copyStructToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.DelAlltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.createNewIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DelIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.CreateConstraintsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteConstraintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.createFKMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteFKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createNewVIewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alterViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteNewViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cLRProceduresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createNewAssemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropAssemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
			this.registerNewProcedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropProcedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.defineCLRTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropCLRTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WndtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButtonOpen = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropDownButtonAccessMode = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNewQuery = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOpenQuery = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSaveSQL = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCommit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRollBack = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabelTransLevel = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripCreateTable = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropTableButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMngIndexButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripDelIndex = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMngConstraintsButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripDelConstraint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMngFKButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripDelFK = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonNewView = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDropView = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonCreateAss = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDropAss = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCreateCLR = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDropCLR = new System.Windows.Forms.ToolStripButton();
			this.cmNewDatabase = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep11 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCreateTbl = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterTbl = new System.Windows.Forms.ToolStripMenuItem();
			this.cmCopyTblStruct = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmDelRecords = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropTbl = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmAddColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep8 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCreateIdx = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterIdx = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropIdx = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCreateConstr = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterConstr = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropConstr = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep5 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCreateFK = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterFK = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropFK = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCreateView = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterView = new System.Windows.Forms.ToolStripMenuItem();
			this.cmRenameView = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropView = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep6 = new System.Windows.Forms.ToolStripSeparator();
			this.cmCreateAssem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropAssem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep7 = new System.Windows.Forms.ToolStripSeparator();
			this.cmRegProc = new System.Windows.Forms.ToolStripMenuItem();
			this.cmUnregProc = new System.Windows.Forms.ToolStripMenuItem();
			this.cmNewTrigger = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropTrigger = new System.Windows.Forms.ToolStripMenuItem();
			this.cmCreateSP = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterSP = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropSp = new System.Windows.Forms.ToolStripMenuItem();
			this.cmCreateUdf = new System.Windows.Forms.ToolStripMenuItem();
			this.cmAlterUdf = new System.Windows.Forms.ToolStripMenuItem();
			this.cmDropUdf = new System.Windows.Forms.ToolStripMenuItem();
			this.cmSep10 = new System.Windows.Forms.ToolStripSeparator();
			this.cmRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.setIdentityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DropIdentToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.setDefaultValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropDefaultValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.contextMenuStripMain.SuspendLayout();
			this.contextMenuColProp.SuspendLayout();
			this.SuspendLayout();
			// fileToolStripMenuItem
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "&File";
			// newToolStripMenuItem
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Text = "&New Database";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// openVistaDB3DatabaseToolStripMenuItem
			this.openVistaDB3DatabaseToolStripMenuItem.Name = "openVistaDB3DatabaseToolStripMenuItem";
			this.openVistaDB3DatabaseToolStripMenuItem.Text = "&Open VistaDB3 Database";
			this.openVistaDB3DatabaseToolStripMenuItem.Click += new System.EventHandler(this.openVistaDB3DatabaseToolStripMenuItem_Click);
			// ReopenDBMenuItem
			this.ReopenDBMenuItem.Name = "ReopenDBMenuItem";
			this.ReopenDBMenuItem.Text = "&Reopen Database";
			// closeDBtoolStripMenuItem
			this.closeDBtoolStripMenuItem.Name = "closeDBtoolStripMenuItem";
			this.closeDBtoolStripMenuItem.Text = "&Close Database";
			this.closeDBtoolStripMenuItem.Click += new System.EventHandler(this.closeDBtoolStripMenuItem_Click);
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			// openDatabaseConfigurationToolStripMenuItem
			this.openDatabaseConfigurationToolStripMenuItem.Name = "openDatabaseConfigurationToolStripMenuItem";
			this.openDatabaseConfigurationToolStripMenuItem.Text = "Open Database Configuration...";
			this.openDatabaseConfigurationToolStripMenuItem.Click += new System.EventHandler(this.openDatabaseConfigurationToolStripMenuItem_Click);
			// saveConfigurationToolStripMenuItem
			this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
			this.saveConfigurationToolStripMenuItem.Text = "Save Configuration";
			this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
			// saveConfigurationAsToolStripMenuItem
			this.saveConfigurationAsToolStripMenuItem.Name = "saveConfigurationAsToolStripMenuItem";
			this.saveConfigurationAsToolStripMenuItem.Text = "Save Configuration As...";
			this.saveConfigurationAsToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationAsToolStripMenuItem_Click);
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			// printMainWindowToolStripMenuItem
			this.printMainWindowToolStripMenuItem.Name = "printMainWindowToolStripMenuItem";
			this.printMainWindowToolStripMenuItem.Text = "&Print Main Window";
			this.printMainWindowToolStripMenuItem.Click += new System.EventHandler(this.printMainWindowToolStripMenuItem_Click);
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			// exitToolStripMenuItem
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newToolStripMenuItem, this.openVistaDB3DatabaseToolStripMenuItem, this.ReopenDBMenuItem, this.closeDBtoolStripMenuItem, this.toolStripSeparator12, this.openDatabaseConfigurationToolStripMenuItem, this.saveConfigurationToolStripMenuItem, this.saveConfigurationAsToolStripMenuItem, this.toolStripSeparator13, this.printMainWindowToolStripMenuItem, this.toolStripSeparator7, this.exitToolStripMenuItem });
			// dataBAseToolStripMenuItem
			this.dataBAseToolStripMenuItem.Name = "dataBAseToolStripMenuItem";
			this.dataBAseToolStripMenuItem.Text = "&Database";
			// packDatabaseToolStripMenuItem
			this.packDatabaseToolStripMenuItem.Name = "packDatabaseToolStripMenuItem";
			this.packDatabaseToolStripMenuItem.Text = "&Pack Database";
			this.packDatabaseToolStripMenuItem.Click += new System.EventHandler(this.packDatabaseToolStripMenuItem_Click);
			// repairDatabaseToolStripMenuItem
			this.repairDatabaseToolStripMenuItem.Name = "repairDatabaseToolStripMenuItem";
			this.repairDatabaseToolStripMenuItem.Text = "&Repair Database";
			this.repairDatabaseToolStripMenuItem.Click += new System.EventHandler(this.repairDatabaseToolStripMenuItem_Click);
			// encryptionSettingsToolStripMenuItem
			this.encryptionSettingsToolStripMenuItem.Name = "encryptionSettingsToolStripMenuItem";
			this.encryptionSettingsToolStripMenuItem.Text = "&Encryption Settings";
			this.encryptionSettingsToolStripMenuItem.Click += new System.EventHandler(this.encryptionSettingsToolStripMenuItem_Click);
			// databasePropertiesToolStripMenuItem
			this.databasePropertiesToolStripMenuItem.Name = "databasePropertiesToolStripMenuItem";
			this.databasePropertiesToolStripMenuItem.Text = "Database P&roperties";
			this.databasePropertiesToolStripMenuItem.Click += new System.EventHandler(this.databasePropertiesToolStripMenuItem_Click);
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			// xMLImportAndExportToolStripMenuItem
			this.xMLImportAndExportToolStripMenuItem.Name = "xMLImportAndExportToolStripMenuItem";
			this.xMLImportAndExportToolStripMenuItem.Text = "&XML Import and Export";
			this.xMLImportAndExportToolStripMenuItem.Click += new System.EventHandler(this.xMLImportAndExportToolStripMenuItem_Click);
			// generateVSQLScriptToolStripMenuItem
			this.generateVSQLScriptToolStripMenuItem.Name = "generateVSQLScriptToolStripMenuItem";
			this.generateVSQLScriptToolStripMenuItem.Text = "&Generate VSQL Script";
			this.generateVSQLScriptToolStripMenuItem.Click += new System.EventHandler(this.generateVSQLScriptToolStripMenuItem_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// newQueryToolStripMenuItem
			this.newQueryToolStripMenuItem.Name = "newQueryToolStripMenuItem";
			this.newQueryToolStripMenuItem.Text = "New &Query";
			this.newQueryToolStripMenuItem.Click += new System.EventHandler(this.newQueryToolStripMenuItem_Click);
			// loadQueryToolStripMenuItem
			this.loadQueryToolStripMenuItem.Name = "loadQueryToolStripMenuItem";
			this.loadQueryToolStripMenuItem.Text = "&Load Query...";
			this.loadQueryToolStripMenuItem.Click += new System.EventHandler(this.loadQueryToolStripMenuItem_Click);
			// saveQueryToolStripMenuItem
			this.saveQueryToolStripMenuItem.Name = "saveQueryToolStripMenuItem";
			this.saveQueryToolStripMenuItem.Text = "&Save Query";
			this.saveQueryToolStripMenuItem.Click += new System.EventHandler(this.saveQueryToolStripMenuItem_Click);
			this.dataBAseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.packDatabaseToolStripMenuItem, this.repairDatabaseToolStripMenuItem, this.encryptionSettingsToolStripMenuItem, this.databasePropertiesToolStripMenuItem, this.toolStripSeparator17, this.xMLImportAndExportToolStripMenuItem, this.generateVSQLScriptToolStripMenuItem, this.toolStripSeparator3, this.newQueryToolStripMenuItem, this.loadQueryToolStripMenuItem, this.saveQueryToolStripMenuItem });
			// tableToolStripMenuItem
			this.tableToolStripMenuItem.Name = "tableToolStripMenuItem";
			this.tableToolStripMenuItem.Text = "&Table";
			// createToolStripMenuItem
			this.createToolStripMenuItem.Name = "createToolStripMenuItem";
			this.createToolStripMenuItem.Text = "&Create Table";
			this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
			// toolStripMenuItemAlterTbl
			this.toolStripMenuItemAlterTbl.Name = "toolStripMenuItemAlterTbl";
			this.toolStripMenuItemAlterTbl.Text = "&Alter Table";
			this.toolStripMenuItemAlterTbl.Click += new System.EventHandler(this.toolStripMenuItemAlterTbl_Click);
			// copyStructToolStripMenuItem
			this.copyStructToolStripMenuItem.Name = "copyStructToolStripMenuItem";
			this.copyStructToolStripMenuItem.Text = "Copy &Structure";
			this.copyStructToolStripMenuItem.Click += new System.EventHandler(this.copyStructToolStripMenuItem_Click);
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			// DelAlltoolStripMenuItem
			this.DelAlltoolStripMenuItem.Name = "DelAlltoolStripMenuItem";
			this.DelAlltoolStripMenuItem.Text = "Delete All Records";
			this.DelAlltoolStripMenuItem.Click += new System.EventHandler(this.DelAlltoolStripMenuItem_Click);
			// dropTableToolStripMenuItem
			this.dropTableToolStripMenuItem.Name = "dropTableToolStripMenuItem";
			this.dropTableToolStripMenuItem.Text = "&Drop Table";
			this.dropTableToolStripMenuItem.Click += new System.EventHandler(this.dropTableToolStripMenuItem_Click);
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			// createNewIndexToolStripMenuItem
			this.createNewIndexToolStripMenuItem.Name = "createNewIndexToolStripMenuItem";
			this.createNewIndexToolStripMenuItem.Text = "Create New &Index";
			this.createNewIndexToolStripMenuItem.Click += new System.EventHandler(this.createNewIndexToolStripMenuItem_Click);
			// DelIndexToolStripMenuItem
			this.DelIndexToolStripMenuItem.Name = "DelIndexToolStripMenuItem";
			this.DelIndexToolStripMenuItem.Text = "Delete Index";
			this.DelIndexToolStripMenuItem.Click += new System.EventHandler(this.DelIndexToolStripMenuItem_Click);
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			// CreateConstraintsToolStripMenuItem
			this.CreateConstraintsToolStripMenuItem.Name = "CreateConstraintsToolStripMenuItem";
			this.CreateConstraintsToolStripMenuItem.Text = "Create C&onstraints";
			this.CreateConstraintsToolStripMenuItem.Click += new System.EventHandler(this.CreateConstraintsToolStripMenuItem_Click);
			// deleteConstraintToolStripMenuItem
			this.deleteConstraintToolStripMenuItem.Name = "deleteConstraintToolStripMenuItem";
			this.deleteConstraintToolStripMenuItem.Text = "Delete Constraint";
			this.deleteConstraintToolStripMenuItem.Click += new System.EventHandler(this.deleteConstraintToolStripMenuItem_Click);
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			// createFKMenuItem
			this.createFKMenuItem.Name = "createFKMenuItem";
			this.createFKMenuItem.Text = "Create &Foreign Key";
			this.createFKMenuItem.Click += new System.EventHandler(this.createFKMenuItem_Click);
			// deleteFKToolStripMenuItem
			this.deleteFKToolStripMenuItem.Name = "deleteFKToolStripMenuItem";
			this.deleteFKToolStripMenuItem.Text = "Delete Foreign Key";
			this.deleteFKToolStripMenuItem.Click += new System.EventHandler(this.deleteFKToolStripMenuItem_Click);
			this.tableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.createToolStripMenuItem, this.toolStripMenuItemAlterTbl, this.copyStructToolStripMenuItem, this.toolStripSeparator18, this.DelAlltoolStripMenuItem, this.dropTableToolStripMenuItem, this.toolStripSeparator19, this.createNewIndexToolStripMenuItem, this.DelIndexToolStripMenuItem, this.toolStripSeparator20, this.CreateConstraintsToolStripMenuItem, this.deleteConstraintToolStripMenuItem, this.toolStripSeparator21, this.createFKMenuItem, this.deleteFKToolStripMenuItem });
			// viewToolStripMenuItem
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Text = "&View";
			// createNewVIewToolStripMenuItem
			this.createNewVIewToolStripMenuItem.Name = "createNewVIewToolStripMenuItem";
			this.createNewVIewToolStripMenuItem.Text = "Create New View";
			this.createNewVIewToolStripMenuItem.Click += new System.EventHandler(this.createNewVIewToolStripMenuItem_Click);
			// alterViewToolStripMenuItem
			this.alterViewToolStripMenuItem.Name = "alterViewToolStripMenuItem";
			this.alterViewToolStripMenuItem.Text = "Alter View";
			this.alterViewToolStripMenuItem.Click += new System.EventHandler(this.alterViewToolStripMenuItem_Click);
			// deleteNewViewToolStripMenuItem
			this.deleteNewViewToolStripMenuItem.Name = "deleteNewViewToolStripMenuItem";
			this.deleteNewViewToolStripMenuItem.Text = "Delete View";
			this.deleteNewViewToolStripMenuItem.Click += new System.EventHandler(this.deleteNewViewToolStripMenuItem_Click);
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.createNewVIewToolStripMenuItem, this.alterViewToolStripMenuItem, this.deleteNewViewToolStripMenuItem });
			// cLRProceduresToolStripMenuItem
			this.cLRProceduresToolStripMenuItem.Name = "cLRProceduresToolStripMenuItem";
			this.cLRProceduresToolStripMenuItem.Text = "&CLR Procedures";
			this.cLRProceduresToolStripMenuItem.Enabled = false;
			// createNewAssemblyToolStripMenuItem
			this.createNewAssemblyToolStripMenuItem.Name = "createNewAssemblyToolStripMenuItem";
			this.createNewAssemblyToolStripMenuItem.Text = "Create New Assembly";
			// dropAssemblyToolStripMenuItem
			this.dropAssemblyToolStripMenuItem.Name = "dropAssemblyToolStripMenuItem";
			this.dropAssemblyToolStripMenuItem.Text = "Drop Assembly";
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			// registerNewProcedureToolStripMenuItem
			this.registerNewProcedureToolStripMenuItem.Name = "registerNewProcedureToolStripMenuItem";
			this.registerNewProcedureToolStripMenuItem.Text = "Register New Procedure";
			// dropProcedureToolStripMenuItem
			this.dropProcedureToolStripMenuItem.Name = "dropProcedureToolStripMenuItem";
			this.dropProcedureToolStripMenuItem.Text = "Drop Procedure";
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// defineCLRTriggerToolStripMenuItem
			this.defineCLRTriggerToolStripMenuItem.Name = "defineCLRTriggerToolStripMenuItem";
			this.defineCLRTriggerToolStripMenuItem.Text = "Define CLR Trigger";
			// dropCLRTriggerToolStripMenuItem
			this.dropCLRTriggerToolStripMenuItem.Name = "dropCLRTriggerToolStripMenuItem";
			this.dropCLRTriggerToolStripMenuItem.Text = "Drop CLR Trigger";
			this.cLRProceduresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.createNewAssemblyToolStripMenuItem, this.dropAssemblyToolStripMenuItem, this.toolStripSeparator29, this.registerNewProcedureToolStripMenuItem, this.dropProcedureToolStripMenuItem, this.toolStripMenuItem1, this.defineCLRTriggerToolStripMenuItem, this.dropCLRTriggerToolStripMenuItem });
			// toolsToolStripMenuItem
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Text = "T&ools";
			// optionsToolStripMenuItem
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Text = "&Options...";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.optionsToolStripMenuItem });
			// WndtoolStripMenuItem
			this.WndtoolStripMenuItem.Name = "WndtoolStripMenuItem";
			this.WndtoolStripMenuItem.Text = "&Window";
			// helpToolStripMenuItem
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "&Help";
			// aboutToolStripMenuItem1
			this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
			this.aboutToolStripMenuItem1.Text = "About &VistaDB Data Builder";
			this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// aboutToolStripMenuItem
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.aboutToolStripMenuItem1, this.toolStripSeparator9, this.aboutToolStripMenuItem });
			// toolStripButton1
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "New Database";
			this.toolStripButton1.ToolTipText = "New Database";
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// toolStripSplitButtonOpen
			this.toolStripSplitButtonOpen.Name = "toolStripSplitButtonOpen";
			this.toolStripSplitButtonOpen.Text = "Open Database";
			this.toolStripSplitButtonOpen.ToolTipText = "Open Database";
			this.toolStripSplitButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButtonOpen.ButtonClick += new System.EventHandler(this.toolStripSplitButtonOpen_ButtonClick);
			// toolStripClose
			this.toolStripClose.Name = "toolStripClose";
			this.toolStripClose.Text = "Close Database";
			this.toolStripClose.ToolTipText = "Close Database";
			this.toolStripClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripClose.Click += new System.EventHandler(this.toolStripButton3_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// toolStripDropDownButtonAccessMode
			this.toolStripDropDownButtonAccessMode.Name = "toolStripDropDownButtonAccessMode";
			this.toolStripDropDownButtonAccessMode.Text = "Access Mode";
			this.toolStripDropDownButtonAccessMode.ToolTipText = "Access Mode";
			this.toolStripDropDownButtonAccessMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			// toolStripButtonNewQuery
			this.toolStripButtonNewQuery.Name = "toolStripButtonNewQuery";
			this.toolStripButtonNewQuery.Text = "New Query";
			this.toolStripButtonNewQuery.ToolTipText = "New Query";
			this.toolStripButtonNewQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonNewQuery.Click += new System.EventHandler(this.toolStripButtonNewQuery_Click);
			// toolStripButtonOpenQuery
			this.toolStripButtonOpenQuery.Name = "toolStripButtonOpenQuery";
			this.toolStripButtonOpenQuery.Text = "Open Query";
			this.toolStripButtonOpenQuery.ToolTipText = "Open Query";
			this.toolStripButtonOpenQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonOpenQuery.Click += new System.EventHandler(this.toolStripButtonOpenQuery_Click);
			// toolStripButtonSaveSQL
			this.toolStripButtonSaveSQL.Name = "toolStripButtonSaveSQL";
			this.toolStripButtonSaveSQL.Text = "Save Query";
			this.toolStripButtonSaveSQL.ToolTipText = "Save Query";
			this.toolStripButtonSaveSQL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonSaveSQL.Click += new System.EventHandler(this.toolStripButtonSaveSQL_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// toolStripButtonStart
			this.toolStripButtonStart.Name = "toolStripButtonStart";
			this.toolStripButtonStart.Text = "Begin Transaction";
			this.toolStripButtonStart.ToolTipText = "Begin Transaction";
			this.toolStripButtonStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
			// toolStripButtonCommit
			this.toolStripButtonCommit.Name = "toolStripButtonCommit";
			this.toolStripButtonCommit.Text = "Commit Transaction";
			this.toolStripButtonCommit.ToolTipText = "Commit Transaction";
			this.toolStripButtonCommit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonCommit.Click += new System.EventHandler(this.toolStripButtonCommit_Click);
			// toolStripButtonRollBack
			this.toolStripButtonRollBack.Name = "toolStripButtonRollBack";
			this.toolStripButtonRollBack.Text = "Rollback Transaction";
			this.toolStripButtonRollBack.ToolTipText = "Rollback Transaction";
			this.toolStripButtonRollBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRollBack.Click += new System.EventHandler(this.toolStripButtonRollBack_Click);
			// toolStripLabel1
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Text = "Transaction level:";
			// toolStripLabelTransLevel
			this.toolStripLabelTransLevel.Name = "toolStripLabelTransLevel";
			this.toolStripLabelTransLevel.Text = "0";
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			// toolStripCreateTable
			this.toolStripCreateTable.Name = "toolStripCreateTable";
			this.toolStripCreateTable.Text = "Create Table";
			this.toolStripCreateTable.ToolTipText = "Create Table";
			this.toolStripCreateTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripCreateTable.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
			// toolStripDropTableButton
			this.toolStripDropTableButton.Name = "toolStripDropTableButton";
			this.toolStripDropTableButton.Text = "Drop Table";
			this.toolStripDropTableButton.ToolTipText = "Drop Table";
			this.toolStripDropTableButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropTableButton.Click += new System.EventHandler(this.toolStripDropTableButton_Click);
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			// toolStripMngIndexButton
			this.toolStripMngIndexButton.Name = "toolStripMngIndexButton";
			this.toolStripMngIndexButton.Text = "Create Index";
			this.toolStripMngIndexButton.ToolTipText = "Create Index";
			this.toolStripMngIndexButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMngIndexButton.Click += new System.EventHandler(this.toolStripMngIndexButton_Click);
			// toolStripDelIndex
			this.toolStripDelIndex.Name = "toolStripDelIndex";
			this.toolStripDelIndex.Text = "Drop Index";
			this.toolStripDelIndex.ToolTipText = "Drop Index";
			this.toolStripDelIndex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDelIndex.Click += new System.EventHandler(this.toolStripDelIndex_Click);
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			// toolStripMngConstraintsButton
			this.toolStripMngConstraintsButton.Name = "toolStripMngConstraintsButton";
			this.toolStripMngConstraintsButton.Text = "Create Constraint";
			this.toolStripMngConstraintsButton.ToolTipText = "Create Constraint";
			this.toolStripMngConstraintsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMngConstraintsButton.Click += new System.EventHandler(this.toolStripMngConstraintsButton_Click);
			// toolStripDelConstraint
			this.toolStripDelConstraint.Name = "toolStripDelConstraint";
			this.toolStripDelConstraint.Text = "Drop Constraint";
			this.toolStripDelConstraint.ToolTipText = "Drop Constraint";
			this.toolStripDelConstraint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDelConstraint.Click += new System.EventHandler(this.toolStripDelConstraint_Click);
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			// toolStripMngFKButton
			this.toolStripMngFKButton.Name = "toolStripMngFKButton";
			this.toolStripMngFKButton.Text = "Create Foreign Key";
			this.toolStripMngFKButton.ToolTipText = "Create Foreign Key";
			this.toolStripMngFKButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripMngFKButton.Click += new System.EventHandler(this.toolStripMngFKButton_Click);
			// toolStripDelFK
			this.toolStripDelFK.Name = "toolStripDelFK";
			this.toolStripDelFK.Text = "Drop Foreign Key";
			this.toolStripDelFK.ToolTipText = "Drop Foreign Key";
			this.toolStripDelFK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDelFK.Click += new System.EventHandler(this.toolStripDelFK_Click);
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			// toolStripButtonNewView
			this.toolStripButtonNewView.Name = "toolStripButtonNewView";
			this.toolStripButtonNewView.Text = "New View";
			this.toolStripButtonNewView.ToolTipText = "New View";
			this.toolStripButtonNewView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonNewView.Click += new System.EventHandler(this.createNewVIewToolStripMenuItem_Click);
			// toolStripButtonDropView
			this.toolStripButtonDropView.Name = "toolStripButtonDropView";
			this.toolStripButtonDropView.Text = "Drop View";
			this.toolStripButtonDropView.ToolTipText = "Drop View";
			this.toolStripButtonDropView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDropView.Click += new System.EventHandler(this.deleteNewViewToolStripMenuItem_Click);
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			// toolStripButtonCreateAss
			this.toolStripButtonCreateAss.Name = "toolStripButtonCreateAss";
			this.toolStripButtonCreateAss.Text = "Create Assembly";
			this.toolStripButtonCreateAss.ToolTipText = "Create Assembly";
			this.toolStripButtonCreateAss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonCreateAss.Enabled = false;
			// toolStripButtonDropAss
			this.toolStripButtonDropAss.Name = "toolStripButtonDropAss";
			this.toolStripButtonDropAss.Text = "Drop Assembly";
			this.toolStripButtonDropAss.ToolTipText = "Drop Assembly";
			this.toolStripButtonDropAss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDropAss.Enabled = false;
			// toolStripButtonCreateCLR
			this.toolStripButtonCreateCLR.Name = "toolStripButtonCreateCLR";
			this.toolStripButtonCreateCLR.Text = "Register CLR Procedure";
			this.toolStripButtonCreateCLR.ToolTipText = "Register CLR Procedure";
			this.toolStripButtonCreateCLR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonCreateCLR.Enabled = false;
			// toolStripButtonDropCLR
			this.toolStripButtonDropCLR.Name = "toolStripButtonDropCLR";
			this.toolStripButtonDropCLR.Text = "Drop CLR Procedure";
			this.toolStripButtonDropCLR.ToolTipText = "Drop CLR Procedure";
			this.toolStripButtonDropCLR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDropCLR.Enabled = false;
			// cmNewDatabase
			this.cmNewDatabase.Name = "cmNewDatabase";
			this.cmNewDatabase.Text = "New Database";
			this.cmNewDatabase.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			this.cmSep11.Name = "cmSep11";
			// cmCreateTbl
			this.cmCreateTbl.Name = "cmCreateTbl";
			this.cmCreateTbl.Text = "Create Table";
			this.cmCreateTbl.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
			// cmAlterTbl
			this.cmAlterTbl.Name = "cmAlterTbl";
			this.cmAlterTbl.Text = "Alter Table";
			this.cmAlterTbl.Click += new System.EventHandler(this.toolStripMenuItemAlterTbl_Click);
			// cmCopyTblStruct
			this.cmCopyTblStruct.Name = "cmCopyTblStruct";
			this.cmCopyTblStruct.Text = "Copy Table Structure";
			this.cmCopyTblStruct.Click += new System.EventHandler(this.copyStructToolStripMenuItem_Click);
			this.cmSep1.Name = "cmSep1";
			// cmDelRecords
			this.cmDelRecords.Name = "cmDelRecords";
			this.cmDelRecords.Text = "Delete All Records";
			this.cmDelRecords.Click += new System.EventHandler(this.DelAlltoolStripMenuItem_Click);
			// cmDropTbl
			this.cmDropTbl.Name = "cmDropTbl";
			this.cmDropTbl.Text = "Drop Table";
			this.cmDropTbl.Click += new System.EventHandler(this.dropTableToolStripMenuItem_Click);
			this.cmSep2.Name = "cmSep2";
			// cmAddColumn
			this.cmAddColumn.Name = "cmAddColumn";
			this.cmAddColumn.Text = "Add Column";
			this.cmAddColumn.Click += new System.EventHandler(this.cmAddColumn_Click);
			// cmAlterColumn
			this.cmAlterColumn.Name = "cmAlterColumn";
			this.cmAlterColumn.Text = "Alter Column";
			this.cmAlterColumn.Click += new System.EventHandler(this.cmAlterColumn_Click);
			// cmDropColumn
			this.cmDropColumn.Name = "cmDropColumn";
			this.cmDropColumn.Text = "Drop Column";
			this.cmDropColumn.Click += new System.EventHandler(this.cmDropColumn_Click);
			this.cmSep8.Name = "cmSep8";
			// cmCreateIdx
			this.cmCreateIdx.Name = "cmCreateIdx";
			this.cmCreateIdx.Text = "Create Index";
			this.cmCreateIdx.Click += new System.EventHandler(this.createNewIndexToolStripMenuItem_Click);
			// cmAlterIdx
			this.cmAlterIdx.Name = "cmAlterIdx";
			this.cmAlterIdx.Text = "Alter Index";
			this.cmAlterIdx.Click += new System.EventHandler(this.cmAlterIdx_Click);
			// cmDropIdx
			this.cmDropIdx.Name = "cmDropIdx";
			this.cmDropIdx.Text = "Drop Index";
			this.cmDropIdx.Click += new System.EventHandler(this.DelIndexToolStripMenuItem_Click);
			this.cmSep4.Name = "cmSep4";
			// cmCreateConstr
			this.cmCreateConstr.Name = "cmCreateConstr";
			this.cmCreateConstr.Text = "Create Constraint";
			this.cmCreateConstr.Click += new System.EventHandler(this.CreateConstraintsToolStripMenuItem_Click);
			// cmAlterConstr
			this.cmAlterConstr.Name = "cmAlterConstr";
			this.cmAlterConstr.Text = "Alter Constraint";
			this.cmAlterConstr.Click += new System.EventHandler(this.cmAlterConstr_Click);
			// cmDropConstr
			this.cmDropConstr.Name = "cmDropConstr";
			this.cmDropConstr.Text = "Drop Constraint";
			this.cmDropConstr.Click += new System.EventHandler(this.deleteConstraintToolStripMenuItem_Click);
			this.cmSep5.Name = "cmSep5";
			// cmCreateFK
			this.cmCreateFK.Name = "cmCreateFK";
			this.cmCreateFK.Text = "Create Foreign Key";
			this.cmCreateFK.Click += new System.EventHandler(this.createFKMenuItem_Click);
			// cmAlterFK
			this.cmAlterFK.Name = "cmAlterFK";
			this.cmAlterFK.Text = "Alter Foreign Key";
			this.cmAlterFK.Click += new System.EventHandler(this.cmAlterFK_Click);
			// cmDropFK
			this.cmDropFK.Name = "cmDropFK";
			this.cmDropFK.Text = "Drop Foreign Key";
			this.cmDropFK.Click += new System.EventHandler(this.deleteFKToolStripMenuItem_Click);
			this.cmSep3.Name = "cmSep3";
			// cmCreateView
			this.cmCreateView.Name = "cmCreateView";
			this.cmCreateView.Text = "Create View";
			this.cmCreateView.Click += new System.EventHandler(this.createNewVIewToolStripMenuItem_Click);
			// cmAlterView
			this.cmAlterView.Name = "cmAlterView";
			this.cmAlterView.Text = "Alter View";
			this.cmAlterView.Click += new System.EventHandler(this.alterViewToolStripMenuItem_Click);
			// cmRenameView
			this.cmRenameView.Name = "cmRenameView";
			this.cmRenameView.Text = "Rename View";
			this.cmRenameView.Click += new System.EventHandler(this.cmRenameView_Click);
			// cmDropView
			this.cmDropView.Name = "cmDropView";
			this.cmDropView.Text = "Drop View";
			this.cmDropView.Click += new System.EventHandler(this.deleteNewViewToolStripMenuItem_Click);
			this.cmSep6.Name = "cmSep6";
			// cmCreateAssem
			this.cmCreateAssem.Name = "cmCreateAssem";
			this.cmCreateAssem.Text = "Create Assembly";
			this.cmCreateAssem.Enabled = false;
			// cmDropAssem
			this.cmDropAssem.Name = "cmDropAssem";
			this.cmDropAssem.Text = "Drop Assembly";
			this.cmDropAssem.Enabled = false;
			this.cmSep7.Name = "cmSep7";
			// cmRegProc
			this.cmRegProc.Name = "cmRegProc";
			this.cmRegProc.Text = "Register Procedure";
			this.cmRegProc.Enabled = false;
			// cmUnregProc
			this.cmUnregProc.Name = "cmUnregProc";
			this.cmUnregProc.Text = "Unregister Procedure";
			this.cmUnregProc.Enabled = false;
			// cmNewTrigger
			this.cmNewTrigger.Name = "cmNewTrigger";
			this.cmNewTrigger.Text = "New Trigger";
			this.cmNewTrigger.Enabled = false;
			// cmDropTrigger
			this.cmDropTrigger.Name = "cmDropTrigger";
			this.cmDropTrigger.Text = "Drop Trigger";
			this.cmDropTrigger.Enabled = false;
			// cmCreateSP
			this.cmCreateSP.Name = "cmCreateSP";
			this.cmCreateSP.Text = "Create Stored Procedure";
			this.cmCreateSP.Enabled = false;
			// cmAlterSP
			this.cmAlterSP.Name = "cmAlterSP";
			this.cmAlterSP.Text = "Alter Stored Procedure";
			this.cmAlterSP.Enabled = false;
			// cmDropSp
			this.cmDropSp.Name = "cmDropSp";
			this.cmDropSp.Text = "Drop Stored Procedure";
			this.cmDropSp.Enabled = false;
			// cmCreateUdf
			this.cmCreateUdf.Name = "cmCreateUdf";
			this.cmCreateUdf.Text = "Create Function";
			this.cmCreateUdf.Enabled = false;
			// cmAlterUdf
			this.cmAlterUdf.Name = "cmAlterUdf";
			this.cmAlterUdf.Text = "Alter Function";
			this.cmAlterUdf.Enabled = false;
			// cmDropUdf
			this.cmDropUdf.Name = "cmDropUdf";
			this.cmDropUdf.Text = "Drop Function";
			this.cmDropUdf.Enabled = false;
			this.cmSep10.Name = "cmSep10";
			// cmRefresh
			this.cmRefresh.Name = "cmRefresh";
			this.cmRefresh.Text = "Refresh";
			this.cmRefresh.Click += new System.EventHandler(this.cmRefresh_Click);
			// setIdentityToolStripMenuItem
			this.setIdentityToolStripMenuItem.Name = "setIdentityToolStripMenuItem";
			this.setIdentityToolStripMenuItem.Text = "Set Identity";
			this.setIdentityToolStripMenuItem.Click += new System.EventHandler(this.setIdentityToolStripMenuItem_Click);
			// DropIdentToolStripMenuItem2
			this.DropIdentToolStripMenuItem2.Name = "DropIdentToolStripMenuItem2";
			this.DropIdentToolStripMenuItem2.Text = "Drop Identity";
			this.DropIdentToolStripMenuItem2.Click += new System.EventHandler(this.DropIdentToolStripMenuItem2_Click);
			// setDefaultValueToolStripMenuItem
			this.setDefaultValueToolStripMenuItem.Name = "setDefaultValueToolStripMenuItem";
			this.setDefaultValueToolStripMenuItem.Text = "Set Default Value";
			this.setDefaultValueToolStripMenuItem.Click += new System.EventHandler(this.setDefaultValueToolStripMenuItem_Click);
			// dropDefaultValueToolStripMenuItem
			this.dropDefaultValueToolStripMenuItem.Name = "dropDefaultValueToolStripMenuItem";
			this.dropDefaultValueToolStripMenuItem.Text = "Drop Default Value";
			this.dropDefaultValueToolStripMenuItem.Click += new System.EventHandler(this.dropDefaultValueToolStripMenuItem_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileToolStripMenuItem, this.dataBAseToolStripMenuItem, this.tableToolStripMenuItem, this.viewToolStripMenuItem, this.cLRProceduresToolStripMenuItem, this.toolsToolStripMenuItem, this.WndtoolStripMenuItem, this.helpToolStripMenuItem });
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton1, this.toolStripSplitButtonOpen, this.toolStripClose, this.toolStripSeparator2, this.toolStripDropDownButtonAccessMode, this.toolStripSeparator14, this.toolStripButtonNewQuery, this.toolStripButtonOpenQuery, this.toolStripButtonSaveSQL, this.toolStripSeparator1, this.toolStripButtonStart, this.toolStripButtonCommit, this.toolStripButtonRollBack, this.toolStripLabel1, this.toolStripLabelTransLevel, this.toolStripSeparator15, this.toolStripCreateTable, this.toolStripDropTableButton, this.toolStripSeparator23, this.toolStripMngIndexButton, this.toolStripDelIndex, this.toolStripSeparator24, this.toolStripMngConstraintsButton, this.toolStripDelConstraint, this.toolStripSeparator25, this.toolStripMngFKButton, this.toolStripDelFK, this.toolStripSeparator26, this.toolStripButtonNewView, this.toolStripButtonDropView, this.toolStripSeparator27, this.toolStripButtonCreateAss, this.toolStripButtonDropAss, this.toolStripButtonCreateCLR, this.toolStripButtonDropCLR });
			this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmNewDatabase, this.cmSep11, this.cmCreateTbl, this.cmAlterTbl, this.cmCopyTblStruct, this.cmSep1, this.cmDelRecords, this.cmDropTbl, this.cmSep2, this.cmAddColumn, this.cmAlterColumn, this.cmDropColumn, this.cmSep8, this.cmCreateIdx, this.cmAlterIdx, this.cmDropIdx, this.cmSep4, this.cmCreateConstr, this.cmAlterConstr, this.cmDropConstr, this.cmSep5, this.cmCreateFK, this.cmAlterFK, this.cmDropFK, this.cmSep3, this.cmCreateView, this.cmAlterView, this.cmRenameView, this.cmDropView, this.cmSep6, this.cmCreateAssem, this.cmDropAssem, this.cmSep7, this.cmRegProc, this.cmUnregProc, this.cmNewTrigger, this.cmDropTrigger, this.cmCreateSP, this.cmAlterSP, this.cmDropSp, this.cmCreateUdf, this.cmAlterUdf, this.cmDropUdf, this.cmSep10, this.cmRefresh });
			this.contextMenuColProp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.setIdentityToolStripMenuItem, this.DropIdentToolStripMenuItem2, this.setDefaultValueToolStripMenuItem, this.dropDefaultValueToolStripMenuItem });
			// 
			// menuStrip1
			// 
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.MdiWindowListItem = this.WndtoolStripMenuItem;
			// 
			// toolStripMain
			// 
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Location = new System.Drawing.Point(0, 24);
			this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			// 
			// imageListDBIcons
			// 
			this.imageListDBIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListDBIcons.ImageSize = new System.Drawing.Size(16, 16);
			for (int i = 0; i < 15; i++)
				this.imageListDBIcons.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// contextMenuStripMain
			// 
			this.contextMenuStripMain.Name = "contextMenuStripMain";
			// 
			// contextMenuColProp
			// 
			this.contextMenuColProp.Name = "contextMenuColProp";
			// 
			// mainSplitContainer
			// 
			this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitContainer.Name = "mainSplitContainer";
			this.mainSplitContainer.Size = new System.Drawing.Size(800, 551);
			this.mainSplitContainer.SplitterDistance = 250;
			this.mainSplitContainer.Panel1.Controls.Add(this.mainTreeView);
			this.mainSplitContainer.Panel2.Controls.Add(this.listViewMain);
			// 
			// mainTreeView
			// 
			this.mainTreeView.ContextMenuStrip = this.contextMenuStripMain;
			this.mainTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTreeView.HideSelection = false;
			this.mainTreeView.ImageList = this.imageListDBIcons;
			this.mainTreeView.Name = "mainTreeView";
			this.mainTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.mainTreeView_BeforeSelect);
			this.mainTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mainTreeView_AfterSelect);
			this.mainTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mainTreeView_MouseClick);
			// 
			// listViewMain
			// 
			this.listViewMain.ContextMenuStrip = this.contextMenuColProp;
			this.listViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewMain.FullRowSelect = true;
			this.listViewMain.Name = "listViewMain";
			this.listViewMain.SmallImageList = this.imageListDBIcons;
			this.listViewMain.UseCompatibleStateImageBehavior = false;
			this.listViewMain.View = System.Windows.Forms.View.Details;
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Tables", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Table", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Columns", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Column", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Indexes", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Index", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Constraint", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Relationships", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Relationship", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Views", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("View", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Assemblies", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Assembly", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("CLR Procedure", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("CLR Triggers", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("CLR Trigger", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("CLR Procedures", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Stored Procedures", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Stored Procedure", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Parameters", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Parameter", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Programmability", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Function", System.Windows.Forms.HorizontalAlignment.Left));
			this.listViewMain.Groups.Add(new System.Windows.Forms.ListViewGroup("Functions", System.Windows.Forms.HorizontalAlignment.Left));
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.mainSplitContainer);
			this.Controls.Add(this.toolStripMain);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.Text = "VistaDB Data Builder 3.3";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.Move += new System.EventHandler(this.MainForm_Move);
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			this.mainSplitContainer.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.contextMenuStripMain.ResumeLayout(false);
			this.contextMenuColProp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
