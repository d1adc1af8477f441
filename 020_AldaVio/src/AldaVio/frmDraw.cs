/*
 * Hosts a VectorDraw drawing surface in a form and routes its document events to the form's
 * handlers. The constructor picks the mouse logic from a project user setting and caches the
 * active document. It subscribes to grip selection, key, open, new-document, mouse-up and
 * action-end events, and connects a Utilities helper's status and progress events to the
 * workspace's status bar and command line. It then restores toolbar layout from a saved XML file
 * when one exists. Before the context menu opens, the grip selection decides which cable or insert
 * submenu is offered and whether the repeat-last-command item shows.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Delegates;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IGlobalDraw, IIsDirtySaveAndClose
    {
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        public Drawings DrawingsItem
        {
            get { return drawingsItem; }
            set { drawingsItem = value; }
        }

        public bool ForceDeletion
        {
            get { return forceDeletion; }
            set { forceDeletion = value; }
        }

        public bool SilentSave
        {
            get { return silentSave; }
            set { silentSave = value; }
        }

        public bool IgnoreGripSelModified
        {
            get { return ignoreGripSelModified; }
            set { ignoreGripSelModified = value; }
        }

        public bool FreezePropertyGridUpdate
        {
            get { return freezePropertyGridUpdate; }
            set { freezePropertyGridUpdate = value; }
        }

        public DateTime LastWriteTimeUtc
        {
            get { return lastWriteTimeUtc; }
            set { lastWriteTimeUtc = value; }
        }

        /// <summary>
        /// Reset to false at the end of the constructor, as is SilentSave.
        /// </summary>
        public bool SpaceBarIsEnterKey
        {
            get { return spaceBarIsEnterKey; }
            set { spaceBarIsEnterKey = value; }
        }

        public frmDraw(Workspace ws)
        {
            InitializeComponent();

            application = ws;
            // A setting that matches the resource value selects MechanicalCAD, and any other value
            // selects ClassicCAD2000. MouseLogic is set through the vdDocument type, so the choice
            // is not tied to this window's document.
            if (SettingsUtilities.GetProjectSetting(SettingsPaths.User, AldaVio.Properties.Resources.prjFrmDraw_User, AldaVio.Properties.Resources.prjFrmDraw_UserID) == AldaVio.Properties.Resources.prjFrmDraw_admin)
            {
                VectorDraw.Professional.vdObjects.vdDocument.MouseLogic = VectorDraw.Professional.vdObjects.vdDocument.MouseLogicEnum.MechanicalCAD;
            }
            else
            {
                VectorDraw.Professional.vdObjects.vdDocument.MouseLogic = VectorDraw.Professional.vdObjects.vdDocument.MouseLogicEnum.ClassicCAD2000;
            }

            // The window's document, cached for the bars and handlers (a new document sets it again).
            drawingDocument = vdScrollableControl1.BaseControl.ActiveDocument;
            // Grip selection changes on the control are routed to ActionLayoutActivated.
            vdScrollableControl1.BaseControl.GripSelectionModified += new GripSelectionModifiedEventHandler(ActionLayoutActivated);
            vdScrollableControl1.BaseControl.vdKeyDown += new KeyDownEventHandler(HandleCommandLineKeyDown);
            vdScrollableControl1.BaseControl.AfterOpenDocument += new AfterOpenDocumentEventHandler(OnOpenDrawing);
            vdScrollableControl1.BaseControl.AfterNewDocument += new AfterNewDocumentEventHandler(OnAfterNewDocument);
            vdScrollableControl1.BaseControl.vdMouseUp += new MouseUpEventHandler(OnVdMouseUp);
            vdScrollableControl1.BaseControl.ActionEnd += new ActionEndEventHandler(OnActionEnd);

            ContextMenu.BeforePopup += new CancelEventHandler(OnContextMenuBeforePopup);

            // The helper is built on the same workspace; its status messages go to the status bar
            // and its progress to the command line progress display.
            drawingUtilities = new Utilities(application);
            drawingUtilities.SBMessage += new WCGenericEventHandler(OnUtilitiesStatusMessage);
            drawingUtilities.Progress += new ProgressHandler(OnUtilitiesProgress);
            this.dynamicDrawHelper = new DynamicDrawHelper(this);

            waterMarkText = (string)Translate("");
            trialWaterMarkText = (string)Translate("");

            String xx = (string)GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix);
            // The saved toolbar layout sits under user\default.xml inside the per-user settings
            // folder for this version.
            string layoutFile = xx + @"\user\default.xml";
            // With no saved layout the bars keep their designer arrangement.
            if (File.Exists(layoutFile))
            {
                BarStates barStates = new BarStates();
                LoadBarStatesFromFile(barStates, layoutFile);
                barStates.SyncToBarManager(barManager1);
            }

            SpaceBarIsEnterKey = false;
            SilentSave = false;
        }

        /// <summary>
        /// Writes every finished action's name to the console, but acts only when the action is
        /// "Edit Insert Grips" and gripEditInsert holds an insert.
        /// </summary>
        private void OnActionEnd(object sender, string commandName)
        {
            Console.WriteLine(commandName);
            if (commandName != "Edit Insert Grips" || this.gripEditInsert == null)
                return;

            hle(gripEditInsert);
            hlf(gripEditInsert);
            UpdatePrimary(gripEditInsert);
            // Cleared so that later action ends do nothing until gripEditInsert is set again.
            gripEditInsert = null;
        }

        private void OnContextMenuBeforePopup(object sender, CancelEventArgs e)
        {
            vdXProperty prop = default(vdXProperty);

            // The dropdown is made visible first and is hidden again only when the selection does
            // not hold exactly one figure. Early returns leave it visible with whatever caption
            // and popup it had before.
            this.mnuAldaVioDropDown.Visibility = BarItemVisibility.Always;
            vdSelection ss = this.GetGripSelection(true);
            WCGenericEventArgs theEvent = new WCGenericEventArgs(nameof(ContextMenu), string.Empty, true);
            // Subscribers can set Cancel, which stops all further menu setup, including the repeat
            // item.
            RaiseQueryContextPopupMenuItems(this.application, this.ContextMenu, theEvent);
            if (theEvent.Cancel)
                return;
            if (ss == null)
                return;

            // Submenus are chosen only for a single selected figure; both zero and several figures
            // take the else branch.
            if (ss.Count == 1)
            {
                if (ss[0] is vdPolyline)
                {
                    bool isCable = true;
                    bool connectClose = false;
                    // With one selected figure this loop runs once.
                    foreach (vdFigure fig in ss)
                    {
                        // A missing Relationship property ends setup at once, so the repeat item
                        // keeps its previous state.
                        prop = (vdXProperty)((vdPrimary)fig).XProperties["Relationship"];
                        if (prop == null || prop.PropValue == null)
                            return;
                        // Only polylines whose Relationship text contains "AldaVio.CableBase" get
                        // the cable submenu.
                        if (!prop.PropValue.ToString().Contains("AldaVio.CableBase"))
                        {
                            isCable = false;
                            break;
                        }

                        // A missing or empty CableInfo skips parsing, so connectClose stays false
                        // and the connect-close item is shown.
                        prop = (vdXProperty)((vdPrimary)fig).XProperties["CableInfo"];
                        if (prop == null || prop.PropValue == null || string.IsNullOrEmpty(prop.PropValue.ToString()))
                            continue;

                        try
                        {
                            DrawCableInfo dci = new DrawCableInfo(prop.PropValue.ToString());
                            // One cable whose relationship is not OneToOne is enough to hide the
                            // item.
                            if (dci.CableRelationship != DrawCableInfo.CableRelationships.OneToOne)
                                connectClose = true;
                        }
                        catch
                        {
                            // CableInfo text that fails to parse is ignored, so it counts as
                            // OneToOne.
                            continue;
                        }
                    }

                    if (!isCable)
                        return;

                    // The item is hidden when any cable is not OneToOne, and shown only when every
                    // parsed cable is OneToOne.
                    if (connectClose)
                        this.mnuConnectClose.Visibility = BarItemVisibility.Never;
                    else
                        this.mnuConnectClose.Visibility = BarItemVisibility.Always;

                    // Binds the dropdown to the cable popup.
                    this.mnuAldaVioDropDown.Caption = (string)Translate("");
                    this.mnuAldaVioDropDown.DropDownControl = popAldaVioCable;
                }

                // Checked separately from the polyline case. An insert gets the insert popup only
                // when its Cable property text contains "System"; otherwise the dropdown stays
                // visible with its previous caption and popup.
                if (ss[0] is vdInsert)
                {
                    prop = (vdXProperty)((vdPrimary)ss[0]).XProperties["Cable"];
                    if (prop == null)
                        return;
                    if (prop.PropValue == null)
                        return;

                    if (prop.PropValue.ToString().Contains("System"))
                    {
                        this.mnuAldaVioDropDown.Caption = (string)Translate("");
                        this.mnuAldaVioDropDown.DropDownControl = popAldaVioInsert;
                    }
                }
            }
            else
            {
                // Detaching the popup keeps a stale cable or insert submenu from opening for a
                // multiple or empty selection.
                this.mnuAldaVioDropDown.Visibility = BarItemVisibility.Never;
                this.mnuAldaVioDropDown.DropDownControl = null;
            }

            // The repeat item is hidden when no command has run yet. When it is shown, its caption
            // is built from LastCommand.
            if (this.application.LastCommand == null)
            {
                this.mnuRepeatLastCommand.Visibility = BarItemVisibility.Never;
                return;
            }

            this.mnuRepeatLastCommand.Visibility = BarItemVisibility.Always;
            // The caption is Strings.Connect followed by LastCommand's text.
            this.mnuRepeatLastCommand.Caption = Strings.Connect + this.application.LastCommand.ToString();
        }

        private void OnVdMouseUp(MouseEventArgs e, ref bool cancel)
        {
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Passes the helper's max and val values straight to the command line progress display.
        /// </summary>
        private void OnUtilitiesProgress(object sender, ProgressEventArgs e)
        {
            this.application.MainForm.CommandLine.UpdateProgress(e.max, e.val);
        }

        /// <summary>
        /// Puts the helper's message value on the status bar.
        /// </summary>
        private void OnUtilitiesStatusMessage(object sender, WCGenericEventArgs e)
        {
            this.application.Commands.SetStatusBarText(e.Value);
        }

        private void OnAfterNewDocument(object sender)
        {
            // The raising document arrives as the sender.
            vdDocument doc = (vdDocument)sender;
            // Sent synchronously, so the command has run before the title and cache below are
            // updated.
            doc.SendCommandSynchronized("_.MouseLogic");
            string xx = this.GetDefaultName();
            this.Text = xx;
            // Caches the control's active document again, so the bars and handlers work on the new
            // document and not the one cached in the constructor.
            this.drawingDocument = this.vdScrollableControl1.BaseControl.ActiveDocument;
            ((AldaVio.frmMain)this.application.MainForm).CommandLine.UpdatePictureBox(true);
            // Framed text is switched on for both the control and its active document.
            vdScrollableControl1.BaseControl.vdFramedText = true;
            vdScrollableControl1.BaseControl.ActiveDocument.vdFramedTextAlways = true;
        }
    }
}
