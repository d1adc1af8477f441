using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    partial class frmDraw
    {
        private IContainer components = null;

        internal wcControls.wcScrollableControl vdScrollableControl1;
        // The selection pane that Commands.RArray hides while the user picks points; no piece of this
        // window builds one, so it stands hidden.
        internal System.Windows.Forms.Control SelectionPaneControl { get; } = new System.Windows.Forms.Panel { Visible = false };
        internal Workspace application;
        internal DynamicDrawHelper dynamicDrawHelper;
        private BarManager barManager1;
        private Bar barDraw;
        private Bar barOsnap;
        private Bar barStatus;
        private BackgroundWorker backgroundWorker1;
        private new PopupMenu ContextMenu;
        private PopupMenu popAldaVioCable;
        private PopupMenu popAldaVioInsert;
        private Timer tmrCAB2;
        private Timer tmrUpdateCaption;

        // Context menu items: the AldaVio drop-down, connect-close and repeat-last-command.
        private BarButtonItem mnuAldaVioDropDown;
        private BarButtonItem mnuConnectClose;
        private BarButtonItem mnuRepeatLastCommand;

        // Osnap menu and its check items (the osnap bit each one shows is in UpdateOsnapButtons).
        private BarSubItem mnuOsnap;
        private BarCheckItem mnuOsnapAll;
        private BarCheckItem mnuOsnapExtension;
        private BarCheckItem mnuOsnapCenter;
        private BarCheckItem mnuOsnapDisabled;
        private BarCheckItem mnuOsnapEndpoint;
        private BarCheckItem mnuOsnapInsertion;
        private BarCheckItem mnuOsnapNearest;
        private BarCheckItem mnuOsnapMidpoint;
        private BarCheckItem mnuOsnapTangent;
        private BarCheckItem mnuOsnapNode;
        private BarCheckItem mnuOsnapNone;
        private BarCheckItem mnuOsnapPerpendicular;
        private BarCheckItem mnuOsnapQuadrant;
        private BarCheckItem mnuOsnapIntersection;

        // Grid, snap and polar check items.
        private BarCheckItem mnuGridShow;
        private BarCheckItem mnuGridAdaptive;
        private BarCheckItem mnuGridSnap;
        private BarCheckItem mnuGridPolar;

        // Coordinates display and the block picker.
        private BarStaticItem lblCoordinates;
        private BarEditItem barBlockPicker;
        private RepositoryItemComboBox repBlockList;

        // Form state.
        private vdDocument drawingDocument;
        private Utilities drawingUtilities;
        private frmMain _MainForm;
        private vdInsert gripEditInsert;
        private grTextStyle waterMarkTextStyle;
        private Drawings drawingsItem;
        private DateTime lastWriteTimeUtc;
        private string waterMarkText;
        private string trialWaterMarkText;
        private string progressMessage;
        private string MKFMMPHLLDAKGDFDECCPAPJCDKJKFKFPJBIG;
        private string activeViewportSetting;
        private bool isReadOnly;
        private bool forceDeletion;
        private bool silentSave;
        private bool ignoreGripSelModified;
        private bool freezePropertyGridUpdate;
        private bool spaceBarIsEnterKey;
        private bool formLoaded;
        private bool saveReplyReceived;
        private bool showPageLayoutState;
        private bool drawOsnapWireTag;
        private bool showCommandStateTracker;
        private bool applyingDefaults;
        // Set by Commands.CloseAllDrawings while the main form is torn down.
        public bool QuickQuit;
        private bool _applyDeletionAnswerToAll;
        private DialogResult _deletionAnswer;

        // WM_SETREDRAW, sent by BeginUpdate/EndUpdate.
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        // As user32's GetKeyState answers for the modifier keys (negative while held), read from
        // WinForms so it answers where user32 is missing.
        private static short GetKeyState(Keys key)
        {
            Keys modifier = key == Keys.ControlKey ? Keys.Control : key == Keys.ShiftKey ? Keys.Shift : key == Keys.Menu ? Keys.Alt : Keys.None;
            return (short)((Control.ModifierKeys & modifier) != 0 ? -1 : 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private BarButtonItem AddButton(BarCustomContainerItem menu, string caption, ItemClickEventHandler click)
        {
            BarButtonItem item = new BarButtonItem(barManager1, caption);
            item.ItemClick += click;
            menu.AddItem(item);
            return item;
        }

        private BarCheckItem AddCheck(BarCustomContainerItem menu, string caption, ItemClickEventHandler click)
        {
            BarCheckItem item = new BarCheckItem(barManager1);
            item.Caption = caption;
            item.ItemClick += click;
            menu.AddItem(item);
            return item;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.vdScrollableControl1 = new wcControls.wcScrollableControl();
            this.barManager1 = new BarManager(this.components);
            this.barDraw = new Bar(this.barManager1, "Draw");
            this.barOsnap = new Bar(this.barManager1, "Osnap");
            this.barStatus = new Bar(this.barManager1, "Status");
            this.backgroundWorker1 = new BackgroundWorker();
            this.ContextMenu = new PopupMenu(this.barManager1);
            this.popAldaVioCable = new PopupMenu(this.barManager1);
            this.popAldaVioInsert = new PopupMenu(this.barManager1);
            this.tmrCAB2 = new Timer(this.components);
            this.tmrUpdateCaption = new Timer(this.components);
            this.SuspendLayout();

            this.barManager1.Form = this;
            this.barStatus.DockStyle = BarDockStyle.Bottom;
            this.barManager1.StatusBar = this.barStatus;
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.tmrCAB2.Tick += new EventHandler(this.tmrCAB2_Tick);
            this.tmrUpdateCaption.Tick += new EventHandler(this.UpdateCaption);

            // Draw bar: commands, block picker and the drawing tools menus.
            BarSubItem commands = new BarSubItem(this.barManager1, "Commands");
            ItemClickEventHandler[] commandButtons = {
                commandButton01_ItemClick, commandButton02_ItemClick, commandButton03_ItemClick, commandButton04_ItemClick, commandButton05_ItemClick,
                commandButton06_ItemClick, commandButton07_ItemClick, commandButton08_ItemClick, commandButton09_ItemClick, commandButton10_ItemClick,
                commandButton11_ItemClick, commandButton12_ItemClick, commandButton13_ItemClick, commandButton14_ItemClick, commandButton15_ItemClick,
                commandButton16_ItemClick, commandButton17_ItemClick, commandButton18_ItemClick, commandButton19_ItemClick, commandButton20_ItemClick,
                commandButton21_ItemClick, commandButton22_ItemClick, commandButton23_ItemClick, commandButton24_ItemClick, commandButton25_ItemClick,
                commandButton26_ItemClick, commandButton27_ItemClick, commandButton28_ItemClick, commandButton29_ItemClick, commandButton30_ItemClick };
            for (int i = 0; i < commandButtons.Length; i++)
                AddButton(commands, "Command " + (i + 1), commandButtons[i]);
            ItemClickEventHandler[] barCommands = {
                barCommand1_ItemClick, barCommand2_ItemClick, barCommand3_ItemClick, barCommand4_ItemClick, barCommand5_ItemClick, barCommand6_ItemClick,
                barCommand7_ItemClick, barCommand8_ItemClick, barCommand9_ItemClick, barCommand10_ItemClick, barCommand11_ItemClick, barCommand12_ItemClick };
            for (int i = 0; i < barCommands.Length; i++)
                AddButton(commands, "Bar Command " + (i + 1), barCommands[i]);
            ItemClickEventHandler[] barButtons = {
                barButtonItem1_ItemClick, barButtonItem2_ItemClick, barButtonItem3_ItemClick, barButtonItem4_ItemClick, barButtonItem5_ItemClick,
                barButtonItem6_ItemClick, barButtonItem7_ItemClick, barButtonItem8_ItemClick, barButtonItem9_ItemClick };
            for (int i = 0; i < barButtons.Length; i++)
                AddButton(commands, "Button " + (i + 1), barButtons[i]);
            AddButton(commands, "Item", barItem_ItemClick);
            AddButton(commands, "Unused", barUnusedItem_ItemClick);
            AddButton(commands, "Unused Item", UnusedItemClick);
            AddButton(commands, "Show Message", ShowMessage_ItemClick);
            AddButton(commands, "Open Link", OpenLink_ItemClick);
            AddButton(commands, "Reverse Vertexes", itmReverseVertexes_ItemClick);
            AddButton(commands, "View Crystal", viewCrystal_ItemClick);
            this.barDraw.AddItem(commands);

            BarSubItem demap = new BarSubItem(this.barManager1, "Schematic");
            AddButton(demap, "Draw Test Shapes", DEMAPdrawTestShapesItem_ItemClick);
            AddButton(demap, "Include Notes", DEMAPincludeNotesItem_ItemClick);
            AddButton(demap, "Include Labels", DEMAPincludeLabelsItem_ItemClick);
            AddButton(demap, "Include Keynotes", DEMAPincludeKeynosesItem_ItemClick);
            AddButton(demap, "Display All Data", DEMAPdisplayAllDataItem_ItemClick);
            AddButton(demap, "Print Schematic", DEMAPprintSchematicItem_ItemClick);
            AddButton(demap, "Show Schematic Data", DEMAPshowSchematicDataItem_ItemClick);
            AddButton(demap, "Include Signed By", DEMAPincludeSignedByItem_ItemClick);
            AddButton(demap, "Refresh Command", DEMAPrefreshCommandItem_ItemClick);
            AddButton(demap, "Edit Border", DEMAPeditBorderItem_ItemClick);
            AddButton(demap, "Edit Title Block", DEMAPeditTitleBlockItem_ItemClick);
            this.barDraw.AddItem(demap);

            this.repBlockList = new RepositoryItemComboBox();
            this.barManager1.RepositoryItems.Add(this.repBlockList);
            this.barBlockPicker = new BarEditItem(this.barManager1, this.repBlockList);
            this.barBlockPicker.Caption = "Block";
            this.barBlockPicker.Width = 150;
            this.barDraw.AddItem(this.barBlockPicker);
            BarButtonItem insertBlock = new BarButtonItem(this.barManager1, "Insert Block");
            insertBlock.ItemClick += new ItemClickEventHandler(this.InsertBlock_ItemClick);
            this.barDraw.AddItem(insertBlock);

            // Osnap bar.
            this.mnuOsnap = new BarSubItem(this.barManager1, "Osnap");
            BarSubItem osnap = this.mnuOsnap;
            this.mnuOsnapEndpoint = AddCheck(osnap, "Endpoint", itmOsnapEndpoint_ItemClick);
            this.mnuOsnapMidpoint = AddCheck(osnap, "Midpoint", itmOsnapMidpoint_ItemClick);
            this.mnuOsnapCenter = AddCheck(osnap, "Center", itmOsnapCenter_ItemClick);
            this.mnuOsnapInsertion = AddCheck(osnap, "Insertion", barOsnapInsertion_ItemClick);
            this.mnuOsnapPerpendicular = AddCheck(osnap, "Perpendicular", barOsnapPerpendicular_ItemClick);
            this.mnuOsnapTangent = AddCheck(osnap, "Tangent", barOsnapTangent_ItemClick);
            this.mnuOsnapNearest = AddCheck(osnap, "Nearest", barOsnapNearest_ItemClick);
            this.mnuOsnapNode = AddCheck(osnap, "Node", barOsnapNode_ItemClick);
            this.mnuOsnapQuadrant = AddCheck(osnap, "Quadrant", barOsnapQuadrant_ItemClick);
            this.mnuOsnapIntersection = AddCheck(osnap, "Intersection", barOsnapIntersection_ItemClick);
            this.mnuOsnapExtension = AddCheck(osnap, "Extension", barOsnapExtension_ItemClick);
            this.mnuOsnapAll = AddCheck(osnap, "All", barOsnapAll_ItemClick);
            this.mnuOsnapNone = AddCheck(osnap, "None", itmOsnapNone_ItemClick);
            this.mnuOsnapDisabled = AddCheck(osnap, "Disabled", barOsnapDisabled_ItemClick);
            AddButton(osnap, "Show Osnaps", itmShowOscnaps_ItemClick);
            AddButton(osnap, "Apparent Intersection", itmOsnapApparentIntersection_ItemClick);
            AddButton(osnap, "Osnap Perpendicular", itmOsnapPerpendicular_ItemClick);
            AddButton(osnap, "Osnap Quadrant", itmOsnapQuadrant_ItemClick);
            this.barOsnap.AddItem(osnap);

            BarSubItem grid = new BarSubItem(this.barManager1, "Grid");
            this.mnuGridShow = AddCheck(grid, "Show Grid", gridShow_ItemClick);
            this.mnuGridAdaptive = AddCheck(grid, "Adaptive Grid", gridAdaptive_ItemClick);
            this.mnuGridSnap = AddCheck(grid, "Snap", gridSnap_ItemClick);
            this.mnuGridPolar = AddCheck(grid, "Polar", gridPolar_ItemClick);
            this.barOsnap.AddItem(grid);

            this.lblCoordinates = new BarStaticItem(this.barManager1, "");
            this.barStatus.AddItem(this.lblCoordinates);

            // Context menu of the drawing.
            this.mnuAldaVioDropDown = new BarButtonItem(this.barManager1, "AldaVio");
            this.mnuAldaVioDropDown.ButtonStyle = BarButtonStyle.DropDown;
            this.mnuAldaVioDropDown.ActAsDropDown = true;
            this.mnuConnectClose = new BarButtonItem(this.barManager1, "Connect Close");
            this.mnuRepeatLastCommand = new BarButtonItem(this.barManager1, "Repeat Last Command");
            this.mnuRepeatLastCommand.ItemClick += new ItemClickEventHandler(this.RepeatLastCommand_ItemClick);
            this.ContextMenu.ItemLinks.Add(this.mnuAldaVioDropDown);
            this.ContextMenu.ItemLinks.Add(this.mnuConnectClose);
            this.ContextMenu.ItemLinks.Add(this.mnuRepeatLastCommand);

            this.vdScrollableControl1.Dock = DockStyle.Fill;
            this.vdScrollableControl1.Name = "vdScrollableControl1";
            this.barManager1.SetPopupContextMenu(this.vdScrollableControl1.BaseControl, this.ContextMenu);

            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.vdScrollableControl1);
            this.Name = "frmDraw";
            this.Text = "Drawing";
            this.Load += new EventHandler(this.frmDraw_Load);
            this.Load += new EventHandler(this.OnFormLoad);
            this.FormClosing += new FormClosingEventHandler(this.frmDraw_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ShutDownDrawing);
            this.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
            this.ResumeLayout(false);
        }
    }
}
