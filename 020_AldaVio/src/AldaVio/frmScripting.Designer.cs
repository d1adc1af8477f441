using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QWhale.Common;
using QWhale.Syntax;
using QWhale.Editor;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using QWhale.Syntax.Parsers;
using DevExpress.XtraBars;
namespace AldaVio
{
    public partial class frmScripting : DevExpress.XtraEditors.XtraForm
    {
        #region Private Members
        private SyntaxEdit syntaxEdit;
        CsParser csParser;
        private Timer tmMouseMove;
        ImageList ilDocuments;
        DevExpress.XtraEditors.ListBoxControl lstDiagnostics;
        DevExpress.XtraLayout.LayoutControl LCMain;
        DevExpress.XtraLayout.LayoutControlGroup LCMainRoot;
        DevExpress.XtraLayout.LayoutControlItem lciCodeField;
        DevExpress.XtraLayout.LayoutControlItem lciDirective;
        DevExpress.XtraLayout.SplitterItem splitterItem2;
        DevExpress.XtraBars.BarManager BarManager;
        DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        ImageList ilCommands;
        DevExpress.XtraBars.BarDockControl barDockControlTop;
        DevExpress.XtraBars.BarDockControl barDockControlBottom;
        DevExpress.XtraBars.BarDockControl barDockControlLeft;
        DevExpress.XtraBars.BarDockControl barDockControlRight;
        DevExpress.XtraBars.Bar EditBar;
        DevExpress.XtraBars.BarButtonItem barBtnFind;
        DevExpress.XtraBars.Bar bar2;

        DevExpress.XtraBars.BarSubItem barSubItem1;
        DevExpress.XtraBars.BarButtonItem barBtnReplace;
        DevExpress.XtraBars.BarStaticItem barStCaretPosition;
        DevExpress.XtraBars.BarButtonItem barBtnUndo;
        DevExpress.XtraBars.BarButtonItem barBtnCut;
        DevExpress.XtraBars.BarButtonItem barBtnCopy;
        DevExpress.XtraBars.BarButtonItem barBtnPaste;
        DevExpress.XtraBars.BarButtonItem barBtnSelectAll;
        DevExpress.XtraBars.BarButtonItem barBtnIndent;
        DevExpress.XtraBars.BarButtonItem barBtnUnIndent;
        DevExpress.XtraBars.BarButtonItem barBtnUpperCase;
        DevExpress.XtraBars.BarButtonItem barBtnLowerCase;
        DevExpress.XtraBars.Bar bar3;
        DevExpress.XtraBars.BarSubItem barSubItem3;
        DevExpress.XtraBars.Bar bar4;
        DevExpress.XtraBars.BarButtonItem barBtnNewDocument;
        DevExpress.XtraBars.BarButtonItem barBtnOpenFile;
        DevExpress.XtraBars.BarButtonItem barBtnSaveFile;
        DevExpress.XtraBars.BarButtonItem barBtnSaveAs;
        DevExpress.XtraBars.BarButtonItem barBtnPrint;
        DevExpress.XtraBars.BarButtonItem barBtnThemeEditor;
        DevExpress.XtraBars.BarStaticItem barStaticItem1;

        DevExpress.XtraBars.Bar LCCommandsBar;
        private BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private BarSubItem barSubItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCommandToScript;
        private BarButtonItem barButtonItemReloadScript;
        private BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem barSubItemFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarSubItem barSubItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private DevExpress.XtraBars.BarButtonItem barButtonItem74;
        private DevExpress.XtraBars.BarButtonItem barButtonItem93;
        private DevExpress.XtraBars.BarButtonItem barButtonItem97;
        #endregion Private Members

        #region Code for InitializeComponent()
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Required method for designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScripting));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            this.barSubItem23 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.ilCommands = new System.Windows.Forms.ImageList(this.components);
            this.barBtnUpperCase = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCut = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.LCCommandsBar = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barBtnNewDocument = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barBtnUndo = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFind = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnReplace = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnComment = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem97 = new DevExpress.XtraBars.BarButtonItem();
            this.EditBar = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barStCaretPosition = new DevExpress.XtraBars.BarStaticItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barButtonItemReloadScript = new DevExpress.XtraBars.BarButtonItem();
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.barCmdCompile = new DevExpress.XtraBars.BarButtonItem();
            this.barCmdCodeWizard = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnThemeEditor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCommandToScript = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnIndent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUnIndent = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLowerCase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barToolbarsListItem1 = new DevExpress.XtraBars.BarToolbarsListItem();
            this.barSubItem55 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem74 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem93 = new DevExpress.XtraBars.BarButtonItem();
            this.ilDocuments = new System.Windows.Forms.ImageList(this.components);
            this.syntaxEdit = new QWhale.Editor.SyntaxEdit(this.components);
            this.csParser = new QWhale.Syntax.Parsers.CsParser();
            this.LCMain = new DevExpress.XtraLayout.LayoutControl();
            this.lstDiagnostics = new DevExpress.XtraEditors.ListBoxControl();
            this.LCMainRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCodeField = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDirective = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.tmMouseMove = new System.Windows.Forms.Timer(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbInsertBoldCmd = new DevExpress.XtraBars.BarButtonItem();
            this.bbInsItalicCmd = new DevExpress.XtraBars.BarButtonItem();
            this.bbInsertUnderlineCmd = new DevExpress.XtraBars.BarButtonItem();
            this.bbDelete = new DevExpress.XtraBars.BarButtonItem();
            this.tbbUpList = new DevExpress.XtraBars.BarButtonItem();
            this.recentnovb = new DevExpress.XtraBars.BarSubItem();
            this.barChkTextSelected = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnUncomment = new DevExpress.XtraBars.BarButtonItem();
            this.bbInsertBoldCmd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbInsItalicCmd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbInsertUnderlineCmd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barChkTextSelected.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCMain)).BeginInit();
            this.LCMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDiagnostics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCMainRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCodeField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDirective)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // barSubItem23
            // 
            this.barSubItem23.Id = 23;
            this.barSubItem23.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22, true)});
            this.barSubItem23.Name = "barSubItem23";
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Id = 21;
            this.barButtonItem21.ImageIndex = 21;
            this.barButtonItem21.Name = "barButtonItem21";
            this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem21_ItemClick);
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Id = 22;
            this.barButtonItem22.Name = "barButtonItem22";
            this.barButtonItem22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem22_ItemClick);
            // 
            // ilCommands
            // 
            this.ilCommands.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCommands.ImageStream")));
            this.ilCommands.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCommands.Images.SetKeyName(0, "");
            this.ilCommands.Images.SetKeyName(1, "");
            this.ilCommands.Images.SetKeyName(2, "");
            this.ilCommands.Images.SetKeyName(3, "");
            this.ilCommands.Images.SetKeyName(4, "");
            this.ilCommands.Images.SetKeyName(5, "");
            this.ilCommands.Images.SetKeyName(6, "");
            this.ilCommands.Images.SetKeyName(7, "");
            this.ilCommands.Images.SetKeyName(8, "");
            this.ilCommands.Images.SetKeyName(9, "");
            this.ilCommands.Images.SetKeyName(10, "");
            this.ilCommands.Images.SetKeyName(11, "");
            this.ilCommands.Images.SetKeyName(12, "");
            this.ilCommands.Images.SetKeyName(13, "");
            this.ilCommands.Images.SetKeyName(14, "");
            this.ilCommands.Images.SetKeyName(15, "");
            this.ilCommands.Images.SetKeyName(16, "");
            this.ilCommands.Images.SetKeyName(17, "");
            this.ilCommands.Images.SetKeyName(18, "");
            this.ilCommands.Images.SetKeyName(19, "");
            this.ilCommands.Images.SetKeyName(20, "");
            this.ilCommands.Images.SetKeyName(21, "");
            this.ilCommands.Images.SetKeyName(22, "");
            this.ilCommands.Images.SetKeyName(23, "");
            this.ilCommands.Images.SetKeyName(24, "");
            this.ilCommands.Images.SetKeyName(25, "");
            this.ilCommands.Images.SetKeyName(26, "");
            // 
            // barBtnUpperCase
            // 
            this.barBtnUpperCase.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnUpperCase.Caption = "&Uppercase";
            this.barBtnUpperCase.GroupIndex = 1;
            this.barBtnUpperCase.Id = 28;
            this.barBtnUpperCase.ImageIndex = 19;
            this.barBtnUpperCase.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control);
            this.barBtnUpperCase.Name = "barBtnUpperCase";
            this.barBtnUpperCase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGroupItem_ItemClick);
            // 
            // barBtnSelectAll
            // 
            this.barBtnSelectAll.Caption = "Select &All\tCtrl+A";
            this.barBtnSelectAll.Id = 13;
            this.barBtnSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control);
            this.barBtnSelectAll.Name = "barBtnSelectAll";
            this.barBtnSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSelectAll_ItemClick);
            // 
            // barBtnCopy
            // 
            this.barBtnCopy.Caption = "&Copy\tCtrl+C";
            this.barBtnCopy.Id = 10;
            this.barBtnCopy.ImageIndex = 1;
            this.barBtnCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control);
            this.barBtnCopy.Name = "barBtnCopy";
            toolTipTitleItem1.Text = "#QMESSAGE 777";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.barBtnCopy.SuperTip = superToolTip1;
            this.barBtnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCopy_ItemClick);
            // 
            // barButtonItem31
            // 
            this.barButtonItem31.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem31.Id = 31;
            this.barButtonItem31.ImageIndex = 22;
            this.barButtonItem31.Name = "barButtonItem31";
            // 
            // barBtnCut
            // 
            this.barBtnCut.Caption = "Cu&t\tCtrl+X";
            this.barBtnCut.Id = 9;
            this.barBtnCut.ImageIndex = 2;
            this.barBtnCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control);
            this.barBtnCut.Name = "barBtnCut";
            toolTipTitleItem2.Text = "#QMESSAGE 778";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barBtnCut.SuperTip = superToolTip2;
            this.barBtnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCut_ItemClick);
            // 
            // barBtnPaste
            // 
            this.barBtnPaste.Caption = "&Paste\tCtrl+V";
            this.barBtnPaste.Id = 11;
            this.barBtnPaste.ImageIndex = 8;
            this.barBtnPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control);
            this.barBtnPaste.Name = "barBtnPaste";
            toolTipTitleItem3.Text = "#QMESSAGE 779";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.barBtnPaste.SuperTip = superToolTip3;
            this.barBtnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPaste_ItemClick);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Id = 12;
            this.barButtonItem12.ImageIndex = 13;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Id = 17;
            this.barButtonItem17.ImageIndex = 4;
            this.barButtonItem17.Name = "barButtonItem17";
            this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem17_ItemClick);
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem18.Id = 18;
            this.barButtonItem18.ImageIndex = 0;
            this.barButtonItem18.Name = "barButtonItem18";
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem18_ItemClick);
            // 
            // BarManager
            // 
            this.BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.LCCommandsBar,
            this.EditBar,
            this.bar2,
            this.bar3,
            this.bar4});
            this.BarManager.Controller = this.barAndDockingController1;
            this.BarManager.DockControls.Add(this.barDockControlTop);
            this.BarManager.DockControls.Add(this.barDockControlBottom);
            this.BarManager.DockControls.Add(this.barDockControlLeft);
            this.BarManager.DockControls.Add(this.barDockControlRight);
            this.BarManager.Form = this;
            this.BarManager.Images = this.ilCommands;
            this.BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnNewDocument,
            this.barBtnOpenFile,
            this.barButtonItem2,
            this.barBtnSaveFile,
            this.barBtnSaveAs,
            this.barButtonItem5,
            this.barBtnPrint,
            this.barSubItemFile,
            this.barBtnUndo,
            this.barBtnCut,
            this.barBtnCopy,
            this.barBtnPaste,
            this.barButtonItem12,
            this.barBtnSelectAll,
            this.barBtnFind,
            this.barBtnReplace,
            this.barSubItem1,
            this.barButtonItem17,
            this.barButtonItem18,
            this.barButtonItem19,
            this.barSubItem3,
            this.barButtonItem21,
            this.barButtonItem22,
            this.barSubItem23,
            this.barButtonItem24,
            this.barBtnIndent,
            this.barBtnUnIndent,
            this.barBtnLowerCase,
            this.barBtnUpperCase,
            this.barButtonItem29,
            this.barButtonItem30,
            this.barButtonItem31,
            this.barStaticItem2,
            this.barStaticItem1,
            this.barStCaretPosition,
            this.barToolbarsListItem1,
            this.barSubItem55,
            this.barButtonItem56,
            this.barButtonItem57,
            this.barButtonItem58,
            this.barButtonItem69,
            this.barButtonItem74,
            this.barSubItem13,
            this.barButtonItem93,
            this.barButtonItem20,
            this.barButtonItem23,
            this.barButtonItemReloadScript,
            this.barButtonItem97,
            this.barCmdCompile,
            this.barCmdCodeWizard,
            this.barBtnThemeEditor,
            this.barButtonItemCommandToScript,
            this.barBtnComment,
            this.barButtonItem1,
            this.bbInsertBoldCmd,
            this.bbInsItalicCmd,
            this.bbInsertUnderlineCmd,
            this.bbDelete,
            this.tbbUpList,
            this.recentnovb,
            this.barChkTextSelected,
            this.barBtnUncomment});
            this.BarManager.MainMenu = this.LCCommandsBar;
            this.BarManager.MaxItemId = 111;
            this.BarManager.StatusBar = this.bar2;
            this.BarManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ActionClick);
            // 
            // LCCommandsBar
            // 
            this.LCCommandsBar.BarName = "MainMenu";
            this.LCCommandsBar.DockCol = 0;
            this.LCCommandsBar.DockRow = 0;
            this.LCCommandsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.LCCommandsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3)});
            this.LCCommandsBar.OptionsBar.DrawDragBorder = false;
            this.LCCommandsBar.OptionsBar.MultiLine = true;
            this.LCCommandsBar.OptionsBar.UseWholeRow = true;
            this.LCCommandsBar.Text = "Commands";
            // 
            // barSubItemFile
            // 
            this.barSubItemFile.Caption = "&File";
            this.barSubItemFile.Id = 7;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnNewDocument, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnOpenFile, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnSaveFile, "", true, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnSaveAs, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnPrint, "", true, false, true, 0)});
            this.barSubItemFile.MenuBarWidth = 20;
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barBtnNewDocument
            // 
            this.barBtnNewDocument.Caption = "&New";
            this.barBtnNewDocument.Description = "Creates a new empty script document in the scripting editor.";
            this.barBtnNewDocument.Hint = "Creates a new empty script document in the scripting editor.";
            this.barBtnNewDocument.Id = 0;
            this.barBtnNewDocument.ImageIndex = 6;
            this.barBtnNewDocument.Name = "barBtnNewDocument";
            toolTipTitleItem4.Text = "#QMESSAGE 780";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.barBtnNewDocument.SuperTip = superToolTip4;
            this.barBtnNewDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearRtfButton_Click);
            // 
            // barBtnOpenFile
            // 
            this.barBtnOpenFile.Caption = "&Open File";
            this.barBtnOpenFile.Description = "Opens a document file into the scripting editor.";
            this.barBtnOpenFile.Hint = "Opens a document file into the scripting editor.";
            this.barBtnOpenFile.Id = 1;
            this.barBtnOpenFile.ImageIndex = 7;
            this.barBtnOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
            this.barBtnOpenFile.Name = "barBtnOpenFile";
            toolTipTitleItem5.Text = "#QMESSAGE 781";
            superToolTip5.Items.Add(toolTipTitleItem5);
            this.barBtnOpenFile.SuperTip = superToolTip5;
            this.barBtnOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barOpen_ItemClick);
            // 
            // barBtnSaveFile
            // 
            this.barBtnSaveFile.Caption = "&Save File";
            this.barBtnSaveFile.Description = "Saves the script currently residing in the editor to a file.";
            this.barBtnSaveFile.Hint = "Saves the script currently residing in the editor to a file.";
            this.barBtnSaveFile.Id = 3;
            this.barBtnSaveFile.Name = "barBtnSaveFile";
            toolTipTitleItem6.Text = "#QMESSAGE 782";
            superToolTip6.Items.Add(toolTipTitleItem6);
            this.barBtnSaveFile.SuperTip = superToolTip6;
            this.barBtnSaveFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSave_ItemClick);
            // 
            // barBtnSaveAs
            // 
            this.barBtnSaveAs.Caption = "Save File &As...";
            this.barBtnSaveAs.Description = "Saves the script currently residing in the editor to a new file name.";
            this.barBtnSaveAs.Id = 4;
            this.barBtnSaveAs.Name = "barBtnSaveAs";
            this.barBtnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSaveAs_ItemClick);
            // 
            // barBtnPrint
            // 
            this.barBtnPrint.Caption = "File Print";
            this.barBtnPrint.Description = "Prints the script currently residing in the editor.";
            this.barBtnPrint.Id = 6;
            this.barBtnPrint.Name = "barBtnPrint";
            this.barBtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrint_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "&Edit";
            this.barSubItem1.Id = 16;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnUndo, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnCut, "", true, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnCopy, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnPaste, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnFind, "", true, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnReplace, "", false, false, true, 0),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, this.barBtnComment, "", false, false, true, 0)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barBtnUndo
            // 
            this.barBtnUndo.Caption = "&Undo\tCtrl+Z";
            this.barBtnUndo.Id = 8;
            this.barBtnUndo.ImageIndex = 11;
            this.barBtnUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control);
            this.barBtnUndo.Name = "barBtnUndo";
            toolTipTitleItem7.Text = "#QMESSAGE 655";
            superToolTip7.Items.Add(toolTipTitleItem7);
            this.barBtnUndo.SuperTip = superToolTip7;
            this.barBtnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUndo_ItemClick);
            // 
            // barBtnFind
            // 
            this.barBtnFind.Caption = "&Find...";
            this.barBtnFind.Id = 14;
            this.barBtnFind.ImageIndex = 3;
            this.barBtnFind.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control);
            this.barBtnFind.Name = "barBtnFind";
            this.barBtnFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barFind_ItemClick);
            // 
            // barBtnReplace
            // 
            this.barBtnReplace.Caption = "&Replace...";
            this.barBtnReplace.Id = 15;
            this.barBtnReplace.ImageIndex = 14;
            this.barBtnReplace.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control);
            this.barBtnReplace.Name = "barBtnReplace";
            this.barBtnReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReplace_ItemClick);
            // 
            // barBtnComment
            // 
            this.barBtnComment.Caption = "&Comment";
            this.barBtnComment.Id = 109;
            this.barBtnComment.Name = "barBtnComment";
            this.barBtnComment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barToggleBookmark_ItemClick);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "&Tools";
            this.barSubItem3.Id = 20;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem97)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barSubItem13
            // 
            this.barSubItem13.Caption = "Options";
            this.barSubItem13.Id = 92;
            this.barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23)});
            this.barSubItem13.Name = "barSubItem13";
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = "Load Settings";
            this.barButtonItem20.Id = 94;
            this.barButtonItem20.Name = "barButtonItem20";
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem20_ItemClick);
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "Save Settings";
            this.barButtonItem23.Id = 95;
            this.barButtonItem23.Name = "barButtonItem23";
            this.barButtonItem23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem23_ItemClick);
            // 
            // barButtonItem97
            // 
            this.barButtonItem97.Id = 97;
            this.barButtonItem97.Name = "barButtonItem97";
            this.barButtonItem97.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem97_ItemClick);
            // 
            // EditBar
            // 
            this.EditBar.BarName = "Edit";
            this.EditBar.DockCol = 0;
            this.EditBar.DockRow = 1;
            this.EditBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.EditBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnNewDocument),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnOpenFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSaveFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUndo, true)});
            this.EditBar.Text = "Edit";
            // 
            // bar2
            // 
            this.bar2.BarName = "Status";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.FloatLocation = new System.Drawing.Point(86, 499);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStCaretPosition)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.DrawSizeGrip = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Status";
            // 
            // barStCaretPosition
            // 
            this.barStCaretPosition.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStCaretPosition.Caption = "Caret Position";
            this.barStCaretPosition.Id = 34;
            this.barStCaretPosition.Name = "barStCaretPosition";
            this.barStCaretPosition.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStCaretPosition.Width = 245;
            // 
            // bar3
            // 
            this.bar3.BarName = "Custom 3";
            this.bar3.DockCol = 2;
            this.bar3.DockRow = 1;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReloadScript),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.bar3.Offset = 258;
            this.bar3.Text = "Custom 3";
            // 
            // barButtonItemReloadScript
            // 
            this.barButtonItemReloadScript.Id = 96;
            this.barButtonItemReloadScript.Name = "barButtonItemReloadScript";
            toolTipTitleItem8.Text = "#QMESSAGE 656";
            toolTipItem1.LeftIndent = 6;
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem1);
            this.barButtonItemReloadScript.SuperTip = superToolTip8;
            this.barButtonItemReloadScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReloadScript_ItemClick);
            // 
            // bar4
            // 
            this.bar4.BarName = "Custom 4";
            this.bar4.DockCol = 1;
            this.bar4.DockRow = 1;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCmdCompile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCmdCodeWizard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnThemeEditor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCommandToScript)});
            this.bar4.Offset = 227;
            this.bar4.Text = "Custom 4";
            // 
            // barCmdCompile
            // 
            this.barCmdCompile.Caption = "&Compile";
            this.barCmdCompile.Id = 105;
            this.barCmdCompile.Name = "barCmdCompile";
            toolTipTitleItem9.Text = "#QMESSAGE 657";
            superToolTip9.Items.Add(toolTipTitleItem9);
            this.barCmdCompile.SuperTip = superToolTip9;
            this.barCmdCompile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRun_ItemClick);
            // 
            // barCmdCodeWizard
            // 
            this.barCmdCodeWizard.Caption = "&Code Wizard";
            this.barCmdCodeWizard.Id = 106;
            this.barCmdCodeWizard.Name = "barCmdCodeWizard";
            toolTipTitleItem10.Text = "#QMESSAGE 658";
            superToolTip10.Items.Add(toolTipTitleItem10);
            this.barCmdCodeWizard.SuperTip = superToolTip10;
            this.barCmdCodeWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCmdCodeWizard_ItemClick);
            // 
            // barBtnThemeEditor
            // 
            this.barBtnThemeEditor.Caption = "Theme &Editor";
            this.barBtnThemeEditor.Id = 107;
            this.barBtnThemeEditor.Name = "barBtnThemeEditor";
            toolTipTitleItem11.Text = "#QMESSAGE 783";
            superToolTip11.Items.Add(toolTipTitleItem11);
            this.barBtnThemeEditor.SuperTip = superToolTip11;
            this.barBtnThemeEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSetting_ItemClick);
            // 
            // barButtonItemCommandToScript
            // 
            this.barButtonItemCommandToScript.Id = 108;
            this.barButtonItemCommandToScript.Name = "barButtonItemCommandToScript";
            toolTipTitleItem12.Text = "#QMESSAGE 777";
            superToolTip12.Items.Add(toolTipTitleItem12);
            this.barButtonItemCommandToScript.SuperTip = superToolTip12;
            this.barButtonItemCommandToScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCommandToScript_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.ImageIndex = 12;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.ImageIndex = 9;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem19.Id = 19;
            this.barButtonItem19.Name = "barButtonItem19";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem19_ItemClick);
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem24.Id = 24;
            this.barButtonItem24.ImageIndex = 15;
            this.barButtonItem24.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control);
            this.barButtonItem24.Name = "barButtonItem24";
            this.barButtonItem24.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCheckItem_ItemClick);
            // 
            // barBtnIndent
            // 
            this.barBtnIndent.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnIndent.Caption = "In&dent";
            this.barBtnIndent.Id = 25;
            this.barBtnIndent.ImageIndex = 16;
            this.barBtnIndent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control);
            this.barBtnIndent.Name = "barBtnIndent";
            this.barBtnIndent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCheckItem_ItemClick);
            // 
            // barBtnUnIndent
            // 
            this.barBtnUnIndent.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnUnIndent.Caption = "Unin&dent";
            this.barBtnUnIndent.Id = 26;
            this.barBtnUnIndent.ImageIndex = 17;
            this.barBtnUnIndent.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control);
            this.barBtnUnIndent.Name = "barBtnUnIndent";
            this.barBtnUnIndent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCheckItem_ItemClick);
            // 
            // barBtnLowerCase
            // 
            this.barBtnLowerCase.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnLowerCase.Caption = "&Lowercase";
            this.barBtnLowerCase.GroupIndex = 1;
            this.barBtnLowerCase.Id = 27;
            this.barBtnLowerCase.ImageIndex = 18;
            this.barBtnLowerCase.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control);
            this.barBtnLowerCase.Name = "barBtnLowerCase";
            this.barBtnLowerCase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGroupItem_ItemClick);
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItem29.GroupIndex = 1;
            this.barButtonItem29.Id = 29;
            this.barButtonItem29.ImageIndex = 20;
            this.barButtonItem29.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control);
            this.barButtonItem29.Name = "barButtonItem29";
            this.barButtonItem29.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGroupItem_ItemClick);
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItem30.Id = 30;
            this.barButtonItem30.ImageIndex = 5;
            this.barButtonItem30.Name = "barButtonItem30";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barStaticItem2.Caption = "Caret Position";
            this.barStaticItem2.Id = 32;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.RightIndent = 2;
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.barStaticItem2.Width = 145;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barStaticItem1.Caption = "Caret Position";
            this.barStaticItem1.CategoryGuid = new System.Guid("e53287b0-56ad-4a33-8263-85ccc2b3c2ad");
            this.barStaticItem1.Id = 33;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.RightIndent = 2;
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.barStaticItem1.Width = 60;
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Id = 38;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            // 
            // barSubItem55
            // 
            this.barSubItem55.Id = 55;
            this.barSubItem55.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem74),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem56),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem57),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem58),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem69)});
            this.barSubItem55.Name = "barSubItem55";
            this.barSubItem55.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem74
            // 
            this.barButtonItem74.Id = 74;
            this.barButtonItem74.Name = "barButtonItem74";
            // 
            // barButtonItem56
            // 
            this.barButtonItem56.Id = 56;
            this.barButtonItem56.ImageIndex = 25;
            this.barButtonItem56.Name = "barButtonItem56";
            // 
            // barButtonItem57
            // 
            this.barButtonItem57.Id = 57;
            this.barButtonItem57.ImageIndex = 23;
            this.barButtonItem57.Name = "barButtonItem57";
            // 
            // barButtonItem58
            // 
            this.barButtonItem58.Id = 58;
            this.barButtonItem58.ImageIndex = 24;
            this.barButtonItem58.Name = "barButtonItem58";
            // 
            // barButtonItem69
            // 
            this.barButtonItem69.Id = 69;
            this.barButtonItem69.ImageIndex = 26;
            this.barButtonItem69.Name = "barButtonItem69";
            // 
            // barButtonItem93
            // 
            this.barButtonItem93.Id = 93;
            this.barButtonItem93.Name = "barButtonItem93";
            // 
            // ilDocuments
            // 
            this.ilDocuments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDocuments.ImageStream")));
            this.ilDocuments.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDocuments.Images.SetKeyName(0, "");
            this.ilDocuments.Images.SetKeyName(1, "");
            this.ilDocuments.Images.SetKeyName(2, "");
            this.ilDocuments.Images.SetKeyName(3, "");
            this.ilDocuments.Images.SetKeyName(4, "");
            this.ilDocuments.Images.SetKeyName(5, "");
            this.ilDocuments.Images.SetKeyName(6, "");
            this.ilDocuments.Images.SetKeyName(7, "");
            this.ilDocuments.Images.SetKeyName(8, "");
            this.ilDocuments.Images.SetKeyName(9, "");
            this.ilDocuments.Images.SetKeyName(10, "");
            this.ilDocuments.Images.SetKeyName(11, "");
            this.ilDocuments.Images.SetKeyName(12, "");
            this.ilDocuments.Images.SetKeyName(13, "");
            this.ilDocuments.Images.SetKeyName(14, "");
            this.ilDocuments.Images.SetKeyName(15, "");
            this.ilDocuments.Images.SetKeyName(16, "");
            this.ilDocuments.Images.SetKeyName(17, "");
            this.ilDocuments.Images.SetKeyName(18, "");
            this.ilDocuments.Images.SetKeyName(19, "");
            this.ilDocuments.Images.SetKeyName(20, "");
            this.ilDocuments.Images.SetKeyName(21, "");
            this.ilDocuments.Images.SetKeyName(22, "");
            this.ilDocuments.Images.SetKeyName(23, "");
            this.ilDocuments.Images.SetKeyName(24, "");
            this.ilDocuments.Images.SetKeyName(25, "");
            this.ilDocuments.Images.SetKeyName(26, "");
            // 
            // syntaxEdit
            // 
            this.syntaxEdit.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEdit.BorderStyle = QWhale.Common.EditBorderStyle.Flat;
            this.syntaxEdit.Font = new System.Drawing.Font("Verdana", 10F);
            this.syntaxEdit.Gutter.DrawLineBookmarks = true;
            this.syntaxEdit.Gutter.Options = ((QWhale.Editor.GutterOptions)((((QWhale.Editor.GutterOptions.DrawPlainLineIds | QWhale.Editor.GutterOptions.HighlightCurrentLine) 
            | QWhale.Editor.GutterOptions.DrawBreakpoints) 
            | QWhale.Editor.GutterOptions.DrawBookmarks)));
            this.syntaxEdit.HyperText.ShowHints = false;
            this.syntaxEdit.Lexer = this.csParser;
            this.syntaxEdit.Location = new System.Drawing.Point(12, 12);
            this.syntaxEdit.Name = "syntaxEdit";
            this.syntaxEdit.Outlining.AllowOutlining = true;
            this.syntaxEdit.Size = new System.Drawing.Size(861, 293);
            this.syntaxEdit.SyntaxPaint.Enabled = true;
            this.syntaxEdit.TabIndex = 7;
            this.syntaxEdit.ContextMenuRequested += new System.EventHandler(this.CodeField_ContextMenuRequested);
            this.syntaxEdit.SelectionChanged += new System.EventHandler(this.CodeField_SelectionChanged);
            this.syntaxEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CodeField_MouseMove);
            this.syntaxEdit.TextChanged += new System.EventHandler(this.syntaxEdit_TextChanged);
            // 
            // csParser
            // 
            this.csParser.DefaultState = 0;
            this.csParser.SyntaxOptions = ((QWhale.Syntax.SyntaxOptions)((((QWhale.Syntax.SyntaxOptions.EnableCommentValidation | QWhale.Syntax.SyntaxOptions.EnableFormatSupport) 
            | QWhale.Syntax.SyntaxOptions.EnableDirectiveValidation)
            | QWhale.Syntax.SyntaxOptions.EnableRegions))); 
            this.csParser.XmlScheme = ((string)(resources.GetObject("csParser.XmlScheme")));
            // 
            // LCMain
            // 
            this.LCMain.Controls.Add(this.lstDiagnostics);
            this.LCMain.Controls.Add(this.syntaxEdit);
            this.LCMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LCMain.Location = new System.Drawing.Point(0, 51);
            this.LCMain.Name = "LCMain";
            this.LCMain.Root = this.LCMainRoot;
            this.LCMain.Size = new System.Drawing.Size(885, 398);
            this.LCMain.TabIndex = 8;
            // 
            // lstDiagnostics
            // 
            this.lstDiagnostics.Location = new System.Drawing.Point(12, 331);
            this.lstDiagnostics.Name = "lstDiagnostics";
            this.lstDiagnostics.Size = new System.Drawing.Size(861, 55);
            this.lstDiagnostics.StyleController = this.LCMain;
            this.lstDiagnostics.TabIndex = 8;
            this.lstDiagnostics.DoubleClick += new System.EventHandler(this.lbDirective_DoubleClick);
            // 
            // LCMainRoot
            // 
            this.LCMainRoot.CustomizationFormText = "LCMainRoot";
            this.LCMainRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.LCMainRoot.GroupBordersVisible = false;
            this.LCMainRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCodeField,
            this.lciDirective,
            this.splitterItem2});
            this.LCMainRoot.Location = new System.Drawing.Point(0, 0);
            this.LCMainRoot.Name = "Root";
            this.LCMainRoot.Size = new System.Drawing.Size(885, 398);
            this.LCMainRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.LCMainRoot.TextVisible = false;
            // 
            // lciCodeField
            // 
            this.lciCodeField.Control = this.syntaxEdit;
            this.lciCodeField.CustomizationFormText = "lciCodeField";
            this.lciCodeField.Location = new System.Drawing.Point(0, 0);
            this.lciCodeField.Name = "lciCodeField";
            this.lciCodeField.Size = new System.Drawing.Size(865, 297);
            this.lciCodeField.Text = "lciCodeField";
            this.lciCodeField.TextSize = new System.Drawing.Size(0, 0);
            this.lciCodeField.TextToControlDistance = 0;
            this.lciCodeField.TextVisible = false;
            // 
            // lciDirective
            // 
            this.lciDirective.Control = this.lstDiagnostics;
            this.lciDirective.Location = new System.Drawing.Point(0, 303);
            this.lciDirective.Name = "lciDirective";
            this.lciDirective.ShowInCustomizationForm = false;
            this.lciDirective.Size = new System.Drawing.Size(865, 75);
            this.lciDirective.Text = "Directives";
            this.lciDirective.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciDirective.TextSize = new System.Drawing.Size(47, 13);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(0, 297);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(865, 6);
            // 
            // tmMouseMove
            // 
            this.tmMouseMove.Enabled = true;
            this.tmMouseMove.Interval = 1000;
            this.tmMouseMove.Tick += new System.EventHandler(this.tmMouseMove_Tick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Autoreload Scripts";
            this.barButtonItem1.Id = 110;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // frmScripting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(885, 477);
            this.Controls.Add(this.LCMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmScripting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scripting Editor";
            this.Load += new System.EventHandler(this.frmScripting_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmScription_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCMain)).EndInit();
            this.LCMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDiagnostics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCMainRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCodeField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDirective)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraBars.BarButtonItem barBtnComment;
        private DevExpress.XtraBars.BarButtonItem barCmdCompile;
        private DevExpress.XtraBars.BarButtonItem barCmdCodeWizard;
        // Items the editor code (.2, .4) reads that no menu link shows.
        private DevExpress.XtraBars.BarButtonItem bbInsertBoldCmd;
        private DevExpress.XtraBars.BarButtonItem bbInsItalicCmd;
        private DevExpress.XtraBars.BarButtonItem bbInsertUnderlineCmd;
        private DevExpress.XtraBars.BarButtonItem bbDelete;
        private DevExpress.XtraBars.BarButtonItem tbbUpList;
        private DevExpress.XtraBars.BarSubItem recentnovb;
        private DevExpress.XtraBars.BarButtonItem barChkTextSelected;
        private DevExpress.XtraBars.BarButtonItem barBtnUncomment;
    }
}
