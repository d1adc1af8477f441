using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AldaVio.Interfaces;
using AldaVio.Properties;

namespace AldaVio
{
	public partial class frmMain : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterStockCommandInfosWithMenuItems()
		{
			Commands commands = this._workspace.Commands;
			CommandInfo commandInfo;
			this.barButtonItem20.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Back");
			this.barButtonItem21.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Grab");
			this.barButtonItem22.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Pan");
			this.barButtonItem23.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Rotate");
			this.barButtonItem24.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Draw_Line2");
			this.barButtonItem25.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_3dFromTop");
			this.barButtonItem26.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_3dFromBottom");
			this.barButtonItem27.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_2dLeft");
			this.barButtonItem28.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_2dRight");
			this.barButtonItem29.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ZoomIn");
			this.barButtonItem30.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ZoomOut");
			this.barButtonItem31.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem32.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Left");
			this.barButtonItem33.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Right");
			this.barButtonItem34.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem35.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.barButtonItem36.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem37.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem38.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_Dim");
			this.barButtonItem39.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewLast");
			this.barButtonItem40.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.barButtonItem41.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem42.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_3D");
			this.barButtonItem43.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewLast");
			this.barButtonItem44.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Projection");
			this.barButtonItem45.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem46.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Save_InDevice");
			this.barButtonItem47.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem48.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem49.Tag = commands.GetCommandInfoByNameOrShortCut("");
			this.barButtonItem50.Tag = commands.GetCommandInfoByNameOrShortCut("Workspace_SettingsCenter");
			this.barButtonItem51.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_Drawing");
			this.barButtonItem52.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem53.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem54.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem55.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_SelectedShape");
			this.barButtonItem56.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem57.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll_3D");
			this.barButtonItem58.Tag = commands.GetCommandInfoByNameOrShortCut("Workspace_ChangeColorScheme");
			this.barButtonItem59.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem60.Tag = commands.GetCommandInfoByNameOrShortCut("<unreadable>");
			this.barButtonItem61.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Bottom");
			this.barButtonItem62.Tag = commands.GetCommandInfoByNameOrShortCut("Setting_BasicCenter_File_ExportFileToolBarInfo");
			this.barButtonItem63.Tag = commands.GetCommandInfoByNameOrShortCut("Setting_File_SendFileToolbar");
			this.barButtonItem64.Tag = commands.GetCommandInfoByNameOrShortCut("Application_Camera_ViewAll");
			this.barButtonItem65.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Top");
			this.barButtonItem66.Tag = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Bottom");
			commandInfo = commands.GetCommandInfoByNameOrShortCut("Application_CameraView_Right");
			commandInfo.Args = new object[]
			{
				this._workspace,
				""
			};
			this.barButtonItem67.Tag = commandInfo;
			commandInfo = commands.GetCommandInfoByNameOrShortCut("Application_Projecting_Unprojection");
			this.barButtonItem68.Tag = commandInfo;
			// The reports window's command takes the report file to load: none from the menu.
			commandInfo = commands.GetCommandInfoByNameOrShortCut("ShowReports");
			commandInfo.Args = new object[] { this._workspace, "" };
			this.barButtonItem23.Tag = commandInfo;
			// Items left untagged run the command they are named after.
			foreach (BarItem item in this.barManager1.Items)
				if (item.Tag == null && !string.IsNullOrEmpty(item.Name))
					item.Tag = commands.GetCommandInfoByNameOrShortCut(item.Name);
		}

		/// <summary>
		/// Creates the bars and menus, the docked panels (project explorer, command line, properties, draw
		/// cables), the tabbed MDI manager and the status bar. Menu items are named after the command they run;
		/// RegisterStockCommandInfosWithMenuItems tags each with that command from the registry.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.barManager1 = new BarManager(this.components);
			this.barAndDockingController1 = new BarAndDockingController(this.components);
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.TabManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.ilToolWindow = new ImageList(this.components);
			this.helpProvider1 = new HelpProvider();
			this.timer1 = new Timer(this.components);
			this.timer2 = new Timer(this.components);
			this.timer3 = new Timer(this.components);
			this.timer4 = new Timer(this.components);
			this.timer5 = new Timer(this.components);
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.barMainMenu = new Bar();
			this.barStatus = new Bar();
			this.barSubItem1 = new BarSubItem();
			this.barSubItem2 = new BarSubItem();
			this.barSubItem3 = new BarSubItem();
			this.barSubItem4 = new BarSubItem();
			this.barSubItem5 = new BarSubItem();
			this.barSubItem6 = new BarSubItem();
			this.barSubItem7 = new BarSubItem();
			this.barSubItem8 = new BarSubItem();
			this.barSubItem9 = new BarSubItem();
			this.barSubItem10 = new BarSubItem();
			this.barSubItem11 = new BarSubItem();
			this.barSubItem12 = new BarSubItem();
			this.barSubItem13 = new BarSubItem();
			this.barSubItem14 = new BarSubItem();
			this.barButtonItem1 = new BarButtonItem();
			this.barButtonItem2 = new BarButtonItem();
			this.barButtonItem3 = new BarButtonItem();
			this.barButtonItem4 = new BarButtonItem();
			this.barButtonItem5 = new BarButtonItem();
			this.barButtonItem6 = new BarButtonItem();
			this.barButtonItem7 = new BarButtonItem();
			this.barButtonItem8 = new BarButtonItem();
			this.barButtonItem9 = new BarButtonItem();
			this.barButtonItem10 = new BarButtonItem();
			this.barButtonItem11 = new BarButtonItem();
			this.barButtonItem12 = new BarButtonItem();
			this.barButtonItem13 = new BarButtonItem();
			this.barButtonItem14 = new BarButtonItem();
			this.barButtonItem15 = new BarButtonItem();
			this.barButtonItem16 = new BarButtonItem();
			this.barButtonItem17 = new BarButtonItem();
			this.barButtonItem18 = new BarButtonItem();
			this.barButtonItem19 = new BarButtonItem();
			this.barButtonItem20 = new BarButtonItem();
			this.barButtonItem21 = new BarButtonItem();
			this.barButtonItem22 = new BarButtonItem();
			this.barButtonItem23 = new BarButtonItem();
			this.barButtonItem24 = new BarButtonItem();
			this.barButtonItem25 = new BarButtonItem();
			this.barButtonItem26 = new BarButtonItem();
			this.barButtonItem27 = new BarButtonItem();
			this.barButtonItem28 = new BarButtonItem();
			this.barButtonItem29 = new BarButtonItem();
			this.barButtonItem30 = new BarButtonItem();
			this.barButtonItem31 = new BarButtonItem();
			this.barButtonItem32 = new BarButtonItem();
			this.barButtonItem33 = new BarButtonItem();
			this.barButtonItem34 = new BarButtonItem();
			this.barButtonItem35 = new BarButtonItem();
			this.barButtonItem36 = new BarButtonItem();
			this.barButtonItem37 = new BarButtonItem();
			this.barButtonItem38 = new BarButtonItem();
			this.barButtonItem39 = new BarButtonItem();
			this.barButtonItem40 = new BarButtonItem();
			this.barButtonItem41 = new BarButtonItem();
			this.barButtonItem42 = new BarButtonItem();
			this.barButtonItem43 = new BarButtonItem();
			this.barButtonItem44 = new BarButtonItem();
			this.barButtonItem45 = new BarButtonItem();
			this.barButtonItem46 = new BarButtonItem();
			this.barButtonItem47 = new BarButtonItem();
			this.barButtonItem48 = new BarButtonItem();
			this.barButtonItem49 = new BarButtonItem();
			this.barButtonItem50 = new BarButtonItem();
			this.barButtonItem51 = new BarButtonItem();
			this.barButtonItem52 = new BarButtonItem();
			this.barButtonItem53 = new BarButtonItem();
			this.barButtonItem54 = new BarButtonItem();
			this.barButtonItem55 = new BarButtonItem();
			this.barButtonItem56 = new BarButtonItem();
			this.barButtonItem57 = new BarButtonItem();
			this.barButtonItem58 = new BarButtonItem();
			this.barButtonItem59 = new BarButtonItem();
			this.barButtonItem60 = new BarButtonItem();
			this.barButtonItem61 = new BarButtonItem();
			this.barButtonItem62 = new BarButtonItem();
			this.barButtonItem63 = new BarButtonItem();
			this.barButtonItem64 = new BarButtonItem();
			this.barButtonItem65 = new BarButtonItem();
			this.barButtonItem66 = new BarButtonItem();
			this.barButtonItem67 = new BarButtonItem();
			this.barButtonItem68 = new BarButtonItem();
			this.barCheckItem1 = new BarCheckItem();
			this.barCheckItem2 = new BarCheckItem();
			this.barCheckItem3 = new BarCheckItem();
			this.barCheckItem4 = new BarCheckItem();
			this.barCheckItem5 = new BarCheckItem();
			this.barCheckItem6 = new BarCheckItem();
			this.barCheckItem7 = new BarCheckItem();
			this.barCheckItem8 = new BarCheckItem();
			this.barStaticItem1 = new BarStaticItem();
			this.barStaticItem2 = new BarStaticItem();
			this.barStaticItem3 = new BarStaticItem();
			this.barStaticItem4 = new BarStaticItem();
			this.barStaticItem5 = new BarStaticItem();
			this.barStaticItem6 = new BarStaticItem();
			this.lblCoord = new BarStaticItem();
			this.barLinkContainerItem1 = new BarLinkContainerItem();
			this.barLinkContainerItem2 = new BarLinkContainerItem();
			this.barEditItem1 = new BarEditItem();
			this.barEditItem2 = new BarEditItem();
			this.barEditItem5 = new BarEditItem();
			this.cboInserts = new BarEditItem();
			this.InsertsCombo = new RepositoryItemComboBox();
			this.repositoryItemComboBox1 = new RepositoryItemComboBox();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.barMdiChildrenListItem1 = new BarMdiChildrenListItem();
			this.barToolbarsListItem1 = new BarToolbarsListItem();
			this.CommandLine = new ucCommandLine();
			this.ucProjectExplorer1 = new ucProjectExplorer();
			this.ucDrawCables1 = new ucDrawCables();
			this.vdPropertyGrid1 = new vdPropertyGrid.vdPropertyGrid();
			this.SuspendLayout();
			// barManager1: main menu and status bar
			this.barManager1.Form = this;
			this.barManager1.Controller = this.barAndDockingController1;
			this.barManager1.DockManager = this.dockManager1;
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Bars.AddRange(new Bar[] { this.barMainMenu, this.barStatus });
			this.barManager1.MainMenu = this.barMainMenu;
			this.barManager1.StatusBar = this.barStatus;
			this.barMainMenu.BarName = "Standard";
			this.barMainMenu.Text = "Standard";
			this.barMainMenu.DockStyle = BarDockStyle.Top;
			this.barMainMenu.OptionsBar.UseWholeRow = true;
			this.barStatus.BarName = "Status bar";
			this.barStatus.Text = "Status bar";
			this.barStatus.DockStyle = BarDockStyle.Bottom;
			this.barStatus.OptionsBar.UseWholeRow = true;
			// menus, grouped as the commands are
			this.barSubItem1.Caption = "File";
			this.barSubItem1.Name = "barSubItemFile";
			this.barSubItem1.ItemLinks.AddRange(new BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem1);
			this.barSubItem2.Caption = "Equipment";
			this.barSubItem2.Name = "barSubItemEquipment";
			this.barSubItem2.ItemLinks.AddRange(new BarItem[] { this.barButtonItem9, this.barButtonItem10, this.barButtonItem12, this.barButtonItem13, this.barButtonItem15, this.barButtonItem16 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem2);
			this.barSubItem3.Caption = "Project";
			this.barSubItem3.Name = "barSubItemProject";
			this.barSubItem3.ItemLinks.AddRange(new BarItem[] { this.barButtonItem17, this.barButtonItem18, this.barButtonItem19, this.barButtonItem20, this.barButtonItem21, this.barButtonItem22, this.barButtonItem23, this.barButtonItem24 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem3);
			this.barSubItem4.Caption = "Drawing";
			this.barSubItem4.Name = "barSubItemDrawing";
			this.barSubItem4.ItemLinks.AddRange(new BarItem[] { this.barButtonItem25, this.barButtonItem26, this.barButtonItem28, this.barButtonItem29, this.barButtonItem30, this.barButtonItem31 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem4);
			this.barSubItem5.Caption = "Cables";
			this.barSubItem5.Name = "barSubItemCables";
			this.barSubItem5.ItemLinks.AddRange(new BarItem[] { this.barButtonItem32, this.barButtonItem33, this.barButtonItem34, this.barButtonItem35, this.barButtonItem36, this.barButtonItem37 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem5);
			this.barSubItem6.Caption = "Design";
			this.barSubItem6.Name = "barSubItemDesign";
			this.barSubItem6.ItemLinks.AddRange(new BarItem[] { this.barButtonItem38, this.barButtonItem39, this.barButtonItem40, this.barButtonItem41 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem6);
			this.barSubItem7.Caption = "Edit";
			this.barSubItem7.Name = "barSubItemEdit";
			this.barSubItem7.ItemLinks.AddRange(new BarItem[] { this.barButtonItem42, this.barButtonItem43, this.barButtonItem44, this.barButtonItem45, this.barButtonItem46 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem7);
			this.barSubItem8.Caption = "View";
			this.barSubItem8.Name = "barSubItemView";
			this.barSubItem8.ItemLinks.AddRange(new BarItem[] { this.barButtonItem47, this.barButtonItem48, this.barButtonItem49, this.barButtonItem50, this.barCheckItem3, this.barCheckItem4, this.barCheckItem5, this.barCheckItem1, this.barCheckItem6, this.barCheckItem7, this.barCheckItem8 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem8);
			this.barSubItem9.Caption = "Tables";
			this.barSubItem9.Name = "barSubItemTables";
			this.barSubItem9.ItemLinks.AddRange(new BarItem[] { this.barButtonItem51, this.barButtonItem52, this.barButtonItem53 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem9);
			this.barSubItem10.Caption = "Print";
			this.barSubItem10.Name = "barSubItemPrint";
			this.barSubItem10.ItemLinks.AddRange(new BarItem[] { this.barButtonItem54, this.barButtonItem55, this.barButtonItem56 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem10);
			this.barSubItem11.Caption = "Tools";
			this.barSubItem11.Name = "barSubItemTools";
			this.barSubItem11.ItemLinks.AddRange(new BarItem[] { this.barButtonItem57, this.barButtonItem58, this.barButtonItem59, this.barButtonItem11, this.barButtonItem14, this.barButtonItem60 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem11);
			this.barSubItem12.Caption = "Plug-ins";
			this.barSubItem12.Name = "barSubItemPlugins";
			this.barSubItem12.ItemLinks.AddRange(new BarItem[] { this.barButtonItem61, this.barButtonItem62, this.barButtonItem63, this.barButtonItem64 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem12);
			this.barSubItem13.Caption = "Help";
			this.barSubItem13.Name = "barSubItemHelp";
			this.barSubItem13.ItemLinks.AddRange(new BarItem[] { this.barButtonItem65, this.barButtonItem66, this.barButtonItem67, this.barButtonItem27 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem13);
			this.barSubItem14.Caption = "Window";
			this.barSubItem14.Name = "barSubItemWindow";
			this.barSubItem14.ItemLinks.AddRange(new BarItem[] { this.barMdiChildrenListItem1, this.barToolbarsListItem1, this.barButtonItem68 });
			this.barMainMenu.ItemLinks.Add(this.barSubItem14);
			this.barMainMenu.ItemLinks.Add(this.barEditItem1);
			SetMenuItem(this.barButtonItem1, "NewProjectWizard", null);
			SetMenuItem(this.barButtonItem2, "OpenFile", "Open Project...");
			SetMenuItem(this.barButtonItem3, "CloseActiveProject", null);
			SetMenuItem(this.barButtonItem4, "SaveProjectAs", null);
			SetMenuItem(this.barButtonItem5, "ProjectInfoGrid", null);
			SetMenuItem(this.barButtonItem6, "PackUp", null);
			SetMenuItem(this.barButtonItem7, "UnPack", null);
			SetMenuItem(this.barButtonItem8, "Exit", null);
			SetMenuItem(this.barButtonItem9, "ShowEquipmentLibrary", null);
			SetMenuItem(this.barButtonItem10, "ShowEquipmentWizard", null);
			SetMenuItem(this.barButtonItem12, "ShowEquipmentGrid", null);
			SetMenuItem(this.barButtonItem13, "ShowManufacturersGrid", null);
			SetMenuItem(this.barButtonItem15, "ShowCableTypesGrid", null);
			SetMenuItem(this.barButtonItem16, "SyncEquipment", null);
			SetMenuItem(this.barButtonItem17, "ShowDrawingsGrid", null);
			SetMenuItem(this.barButtonItem18, "ShowProjectSystemsGrid", null);
			SetMenuItem(this.barButtonItem19, "ShowProjectCablesGrid", null);
			SetMenuItem(this.barButtonItem20, "ScanDrawingsForCables", null);
			SetMenuItem(this.barButtonItem21, "Security", null);
			SetMenuItem(this.barButtonItem22, "NewReportWizard", null);
			SetMenuItem(this.barButtonItem23, "ShowReports", "Reports");
			SetMenuItem(this.barButtonItem24, "GenerateBOM", null);
			SetMenuItem(this.barButtonItem25, "NewDrawing", null);
			SetMenuItem(this.barButtonItem26, "OpenDrawingDialog", null);
			SetMenuItem(this.barButtonItem28, "CloseDrawing", null);
			SetMenuItem(this.barButtonItem29, "CloseAllDrawings", null);
			SetMenuItem(this.barButtonItem30, "AutoSaveAll", null);
			SetMenuItem(this.barButtonItem31, "ShowStartPage", null);
			SetMenuItem(this.barButtonItem32, "DrawCable", null);
			SetMenuItem(this.barButtonItem33, "AssignCableNumbers", null);
			SetMenuItem(this.barButtonItem34, "DeAssignCableNumbers", null);
			SetMenuItem(this.barButtonItem35, "AssignSysName", null);
			SetMenuItem(this.barButtonItem36, "AssignTerminals", null);
			SetMenuItem(this.barButtonItem37, "CableProperties", null);
			SetMenuItem(this.barButtonItem38, "RatsNest", null);
			SetMenuItem(this.barButtonItem39, "AutoBlock", null);
			SetMenuItem(this.barButtonItem40, "RackBuilder", null);
			SetMenuItem(this.barButtonItem41, "SystemSnapshot", null);
			SetMenuItem(this.barButtonItem42, "Erase", null);
			SetMenuItem(this.barButtonItem43, "Move", null);
			SetMenuItem(this.barButtonItem44, "Copy", null);
			SetMenuItem(this.barButtonItem45, "Rotate", null);
			SetMenuItem(this.barButtonItem46, "Scale", null);
			SetMenuItem(this.barButtonItem47, "Pan", null);
			SetMenuItem(this.barButtonItem48, "ZoomScale", null);
			SetMenuItem(this.barButtonItem49, "Distance", null);
			SetMenuItem(this.barButtonItem50, "Area", null);
			SetMenuItem(this.barButtonItem51, "ShowLayersDialog", null);
			SetMenuItem(this.barButtonItem52, "ShowLayOutsDialog", null);
			SetMenuItem(this.barButtonItem53, "ShowTextStylesDialog", null);
			SetMenuItem(this.barButtonItem54, "ShowPrintDialog", null);
			SetMenuItem(this.barButtonItem55, "PrintPreviewEx", null);
			SetMenuItem(this.barButtonItem56, "PDFExport", null);
			SetMenuItem(this.barButtonItem57, "ShowSettings", null);
			SetMenuItem(this.barButtonItem58, "ShowAppSettings", null);
			SetMenuItem(this.barButtonItem59, "ListAllCommands", null);
			SetMenuItem(this.barButtonItem11, "OpenProjectFolder", "Open Project Folder");
			SetMenuItem(this.barButtonItem14, "OpenSettingsFolder", "Open Settings Folder");
			SetMenuItem(this.barButtonItem60, "ResetToolbars", "Reset Toolbars");
			SetMenuItem(this.barButtonItem61, "Script", null);
			SetMenuItem(this.barButtonItem62, "ShowPluginManager", null);
			SetMenuItem(this.barButtonItem63, "AddEditPluginInfo", null);
			SetMenuItem(this.barButtonItem64, "ReScanAndReloadAllPlugins", null);
			SetMenuItem(this.barButtonItem65, "HelpContents", null);
			SetMenuItem(this.barButtonItem66, "CheckForUpdates", null);
			SetMenuItem(this.barButtonItem67, "ControlSoftwareActivation", null);
			SetMenuItem(this.barButtonItem27, "About", null);
			SetMenuItem(this.barButtonItem68, "WindowNavigation", "Show All Toolbars");
			this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.OpenFile_Click);
			this.barButtonItem11.ItemClick += new ItemClickEventHandler(this.barButtonItem11_ItemClick);
			this.barButtonItem14.ItemClick += new ItemClickEventHandler(this.barButtonItem14_ItemClick);
			this.barButtonItem60.ItemClick += new ItemClickEventHandler(this.ProjectExplorerToolbarButton_ItemClick);
			this.barButtonItem68.ItemClick += new ItemClickEventHandler(this.WindowNavigation_ItemClick);
			this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.barButtonItem1_ItemClick);
			this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.barButtonItem2_ItemClick);
			SetMenuItem(this.barCheckItem3, "ToggleGridMode", null);
			SetMenuItem(this.barCheckItem4, "ToggleSnapMode", null);
			SetMenuItem(this.barCheckItem5, "TogglePolarTrackMode", null);
			SetMenuItem(this.barCheckItem1, "ViewDocuments", "Documents");
			this.barCheckItem1.Checked = true;
			this.barCheckItem1.ItemClick += new ItemClickEventHandler(this.viewDocuments_ItemClick);
			SetMenuItem(this.barCheckItem2, "ViewCommandLine", "Command Line");
			this.barCheckItem2.ItemClick += new ItemClickEventHandler(this.viewCmdLine_ItemClick);
			this.barMdiChildrenListItem1.Caption = "Windows";
			this.barToolbarsListItem1.Caption = "Toolbars";
			this.barToolbarsListItem1.Name = "ToolbarListItem";
			this.barToolbarsListItem1.Enabled = false;
			this.barStaticItem6.Name = "Separator";
			// skin picker
			this.barEditItem1.Caption = "Skin";
			this.barEditItem1.Edit = this.repositoryItemComboBox1;
			this.barEditItem1.Width = 120;
			this.barEditItem1.EditValueChanged += new System.EventHandler(this.repositoryItemComboBoxSkins_Modified);
			this.cboInserts.Edit = this.InsertsCombo;
			// status bar
			this.barStaticItem1.Caption = "Ready";
			this.barEditItem2.Edit = this.repositoryItemProgressBar1;
			this.barEditItem2.Width = 100;
			this.barStatus.ItemLinks.AddRange(new BarItem[] { this.barStaticItem1, this.barEditItem2, this.barStaticItem4, this.lblCoord, this.barStaticItem5, this.barStaticItem2, this.barStaticItem3 });
			this.barManager1.Items.AddRange(new BarItem[] {
				this.barSubItem1, this.barSubItem2, this.barSubItem3, this.barSubItem4, this.barSubItem5, this.barSubItem6, this.barSubItem7, this.barSubItem8,
				this.barSubItem9, this.barSubItem10, this.barSubItem11, this.barSubItem12, this.barSubItem13, this.barSubItem14, this.barButtonItem1, this.barButtonItem2,
				this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonItem9, this.barButtonItem10,
				this.barButtonItem11, this.barButtonItem12, this.barButtonItem13, this.barButtonItem14, this.barButtonItem15, this.barButtonItem16, this.barButtonItem17, this.barButtonItem18,
				this.barButtonItem19, this.barButtonItem20, this.barButtonItem21, this.barButtonItem22, this.barButtonItem23, this.barButtonItem24, this.barButtonItem25, this.barButtonItem26,
				this.barButtonItem27, this.barButtonItem28, this.barButtonItem29, this.barButtonItem30, this.barButtonItem31, this.barButtonItem32, this.barButtonItem33, this.barButtonItem34,
				this.barButtonItem35, this.barButtonItem36, this.barButtonItem37, this.barButtonItem38, this.barButtonItem39, this.barButtonItem40, this.barButtonItem41, this.barButtonItem42,
				this.barButtonItem43, this.barButtonItem44, this.barButtonItem45, this.barButtonItem46, this.barButtonItem47, this.barButtonItem48, this.barButtonItem49, this.barButtonItem50,
				this.barButtonItem51, this.barButtonItem52, this.barButtonItem53, this.barButtonItem54, this.barButtonItem55, this.barButtonItem56, this.barButtonItem57, this.barButtonItem58,
				this.barButtonItem59, this.barButtonItem60, this.barButtonItem61, this.barButtonItem62, this.barButtonItem63, this.barButtonItem64, this.barButtonItem65, this.barButtonItem66,
				this.barButtonItem67, this.barButtonItem68, this.barCheckItem1, this.barCheckItem2, this.barCheckItem3, this.barCheckItem4, this.barCheckItem5, this.barCheckItem6,
				this.barCheckItem7, this.barCheckItem8, this.barStaticItem1, this.barStaticItem2, this.barStaticItem3, this.barStaticItem4, this.barStaticItem5, this.barStaticItem6,
				this.lblCoord, this.barLinkContainerItem1, this.barLinkContainerItem2, this.barEditItem1, this.barEditItem2, this.barEditItem5, this.cboInserts, this.barMdiChildrenListItem1,
				this.barToolbarsListItem1 });
			this.barManager1.ItemClick += new ItemClickEventHandler(this.barManager1_ItemClick);
			this.barManager1.Merge += new BarManagerMergeEventHandler(this.mergeHandler);
			this.barManager1.UnMerge += new BarManagerMergeEventHandler(this.CurrentBarManager_MergeItems);
			this.barManager1.CreateCustomizationForm += new CreateCustomizationFormEventHandler(this.barManager1_CreateCustomizationForm);
			// docked panels
			this.dockManager1.Form = this;
			this.dockManager1.Controller = this.barAndDockingController1;
			this.dockPanel1 = this.dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Left);
			this.dockPanel1_Container = this.dockPanel1.ControlContainer;
			this.dockPanel1.Name = "dpProjectExplorer";
			this.dockPanel1.Text = "Project Explorer";
			this.ucProjectExplorer1.Dock = DockStyle.Fill;
			this.dockPanel1_Container.Controls.Add(this.ucProjectExplorer1);
			this.barCheckItem6.Caption = "Project Explorer";
			this.barCheckItem6.Checked = true;
			this.barCheckItem6.Tag = this.dockPanel1;
			this.dockPanel1.Tag = this.barCheckItem6;
			this.dockPanel2 = this.dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Right);
			this.dockPanel2_Container = this.dockPanel2.ControlContainer;
			this.dockPanel2.Name = "dpProperties";
			this.dockPanel2.Text = "Properties";
			this.vdPropertyGrid1.Dock = DockStyle.Fill;
			this.dockPanel2_Container.Controls.Add(this.vdPropertyGrid1);
			this.barCheckItem7.Caption = "Properties";
			this.barCheckItem7.Checked = true;
			this.barCheckItem7.Tag = this.dockPanel2;
			this.dockPanel2.Tag = this.barCheckItem7;
			this.dockPanel4 = this.dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Right);
			this.dockPanel4_Container = this.dockPanel4.ControlContainer;
			this.dockPanel4.Name = "dpDrawCables";
			this.dockPanel4.Text = "Draw Cables";
			this.ucDrawCables1.Dock = DockStyle.Fill;
			this.dockPanel4_Container.Controls.Add(this.ucDrawCables1);
			this.barCheckItem8.Caption = "Draw Cables";
			this.barCheckItem8.Checked = true;
			this.barCheckItem8.Tag = this.dockPanel4;
			this.dockPanel4.Tag = this.barCheckItem8;
			this.dockPanel3 = this.dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Bottom);
			this.dockPanel3_Container = this.dockPanel3.ControlContainer;
			this.dockPanel3.Name = "dpCommandLine";
			this.dockPanel3.Text = "Command Line";
			this.CommandLine.Dock = DockStyle.Fill;
			this.dockPanel3_Container.Controls.Add(this.CommandLine);
			this.dockPanel3.Tag = string.Empty;
			this.dockPanel1.Width = 250;
			this.dockPanel2.Width = 250;
			this.dockPanel4.Width = 250;
			this.dockPanel3.Height = 150;
			this.dockManager1.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.DockPanel_VisibilityChanged);
			this.dockManager1.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dockPanelTest_VisibilityChanged);
			// tabbed MDI
			this.TabManager.MdiParent = this;
			this.TabManager.SelectedPageChanged += new System.EventHandler(this.tabbedMdiManager_SelectedPageChanged);
			// timers and workers: autosave countdown (1 s), port info, message, update alert
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer_Timer);
			this.timer3.Tick += new System.EventHandler(this.tmrPortInfo_Tick);
			this.timer4.Tick += new System.EventHandler(this.tmrMessage_Tick);
			this.timer5.Tick += new System.EventHandler(this.updateAlertTimer_Tick);
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwfeedback);
			this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			// frmMain
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "frmMain";
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
			this.KeyDown += new KeyEventHandler(this.frmMain_KeyDown);
			this.KeyUp += new KeyEventHandler(this.frmMain_KeyUp);
			this.Activated += new System.EventHandler(this.xtraForm1_Activated);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Names a menu item after its command and captions it (the command name in words when no caption is given).
		/// </summary>
		private static void SetMenuItem(BarItem item, string name, string caption)
		{
			item.Name = name;
			item.Caption = caption ?? System.Text.RegularExpressions.Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
