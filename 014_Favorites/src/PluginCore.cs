/*
 * Adds a favorites dock panel to the host workspace and an "Add to Favorites" right-click item
 * that writes selected drawing content to .dwg files in global, user and project folders. Load
 * finds or creates the panel by a fixed GUID, hosts the favorites control in it and subscribes
 * three workspace events, which Unload removes before disposing the control. Each time the context
 * menu is about to open, a fresh button is added to it; its click handler asks which folders to
 * use, creates them, and then writes either each selected block insert's contents to its own file
 * or the whole selection as one block, optionally after ModifySelection has cleared project-bound
 * data on copies. ExplodeAndWriteToFile and ModifySelection share one document selection named
 * "WriteSel", so each call empties what the previous one built. After a write run that is not
 * cancelled, the control's tree is refreshed.
 */
using System;
using System.IO;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using AldaVio;
using AldaVio.Interfaces;
using AldaVio.Delegates;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using VectorDraw.Serialize;
using System.Xml.Serialization;
using System.Drawing;

namespace Favorites
{
    /// <summary>
    /// Summary description for PluginCore.
    /// </summary>
    public class PluginCore : AldaVio.Interfaces.IPluginCore
    {
        /// <summary>
        /// Our master UserControl instance
        /// </summary>
        private ucFavorites myControl = null;
        

        /// <summary>
        /// We hold the reference to the DockPanel
        /// </summary>
        private DockPanel favoritesPanel = null;

        /// <summary>
        /// Our popup menu button item
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem buttonItem = null;
        /// <summary>
        /// Workspace handed to Load and kept for the menu, click and tab handlers; it is null until
        /// Load runs, so those handlers rely on Load having been called first.
        /// </summary>
        private AldaVio.Workspace workSpace = null;

        /// <summary>
        /// Unique GUID for the docking panel
        /// </summary>
        private System.Guid panelGuid;

        /// <summary>
        /// Provide a reference to the tool window
        /// </summary>
        public DockPanel FavoritesPanel
        {
            // Null until Load has found or created the panel.
            get { return favoritesPanel; }
        }

        /// <summary>
        /// The plugin runs only in the Professional, Lite and Viewer application modes; the
        /// identity argument is not consulted.
        /// </summary>
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id)
        {
            if (ws.AppMode == AppModes.Professional || ws.AppMode == AppModes.Lite || ws.AppMode == AppModes.Viewer)
                return true;
            else
                return false;
        }

        public void Load(IWorkspace ws)
        {
            // The concrete Workspace type is needed for its events and ActiveDrawing; an
            // IWorkspace of any other type makes this cast throw.
            workSpace = (Workspace)ws;

            // is there an existing Favorites dockpanel?
            DockManager mgr = ws.MainForm.TheDockManager;
            favoritesPanel = null;
            // A fixed GUID identifies the panel, so if the dock manager already holds a panel with
            // this ID it is reused and no second panel is added.
            panelGuid = new Guid("{88CE1010-F976-431c-AED2-C69AB7D868DD}");
            
            foreach (DockPanel p in mgr.Panels)
            {
                if (p.ID == panelGuid)
                {
                    favoritesPanel = p;
                    break;
                }
            }

            // No panel already? gotta make one..
            if (FavoritesPanel == null)
            {
                // A new panel is docked left, titled with the translated text, and given the GUID
                // so a later Load finds it; its Name "Favorites" is the key ShowFavorites looks it
                // up by.
                favoritesPanel = mgr.AddPanel(DockingStyle.Left);
                favoritesPanel.Text = AldaVio.Translation.xlate.TR("Favorites");
                favoritesPanel.ID = panelGuid;
                favoritesPanel.Name = "Favorites";
                // Magenta is passed as the transparency mask colour for the icon, and the index
                // the image list returns becomes the panel's image.
                int index = ws.MainForm.ilToolWindow.Images.Add(Favorites.Properties.Resources.asterisk, Color.Magenta);
                favoritesPanel.ImageIndex = index;
                // The panel is docked as a tab beside the project explorer panel ("dpProjectExplorer"), which the dock
                // manager is expected to hold under that name.
                favoritesPanel.DockAsTab(ws.MainForm.TheDockManager.Panels["dpProjectExplorer"]);
            }

            // Create our control
            myControl = new ucFavorites();
            // Assign our workspace
            myControl.WorkSpace = (Workspace)ws;

            // Add it to the panel
            favoritesPanel.Invoke(new MethodInvoker(AddControl));
            // The Invoke above runs AddControl on the thread that owns the panel; Fill then makes
            // the control occupy the whole panel.
            myControl.Dock = DockStyle.Fill;

            //Handlers
            ((Workspace)ws).ActiveDrawingQueryContextPopupMenuItems += new WCGenericEventHandler(PluginCore_ActiveDrawingQueryContextPopupMenuItems);
            ((Workspace)ws).CurrentProjectConnectionChanged += new WCCurrentProjectChangedDelegate(PluginCore_CurrentProjectConnectionChanged);
            ((Workspace)ws).MainForm.TheTabManager.SelectedPageChanged += new EventHandler(TheTabManager_SelectedPageChanged);
      
            // Initialization comes last, after the control has received its workspace and the
            // event handlers are hooked.
            myControl.InitializeControl();
        }

        /// <summary>
        /// Plugin is being unloaded
        /// Clean up
        /// </summary>
        /// <param name="ws"></param>
        public void Unload(IWorkspace ws)
        {
            ((Workspace)ws).CurrentProjectConnectionChanged -= PluginCore_CurrentProjectConnectionChanged;
            ((Workspace)ws).ActiveDrawingQueryContextPopupMenuItems -= PluginCore_ActiveDrawingQueryContextPopupMenuItems;
            ((Workspace)ws).MainForm.TheTabManager.SelectedPageChanged -= TheTabManager_SelectedPageChanged;

            // Only the control is hidden and disposed; the panel stays in the dock manager, where
            // the next Load finds it again by GUID.
            myControl.Hide();
            myControl.Dispose();
        }

        /// <summary>
        /// Adds our control to the dockpanel
        /// </summary>
        private void AddControl()
        {
            // Called through Invoke from Load, so the panel's Controls collection is changed on
            // its own thread.
            favoritesPanel.Controls.Add(myControl);
        }

        /// <summary>
        /// Fired when the right-click popup menu is about to be displayed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PluginCore_ActiveDrawingQueryContextPopupMenuItems(object sender, AldaVio.Delegates.WCGenericEventArgs e)
        {
            // The sender is expected to be the popup menu; a sender of another type makes the cast
            // throw, while a null sender just returns.
            PopupMenu existingMenu = (PopupMenu)sender;
            if (existingMenu == null)
                return;

            // A new button is created every time the menu is about to open, so any earlier link
            // with this caption is removed first and the menu carries only one; the loop breaks
            // after the first removal so the collection is not enumerated further after being
            // changed.
            const string bik = "Add to Favorites";
            foreach (BarItemLink orphan in existingMenu.ItemLinks)
            {
                BarItem bi = orphan.Item;
                if (bi.Caption == bik) 
                {
                    existingMenu.ItemLinks.Remove(orphan);
                    break;
                }
            }

            // Create our menu button
            buttonItem = new BarButtonItem(existingMenu.Manager, bik);
            buttonItem.Glyph = Favorites.Properties.Resources.asterisk;
            // buttonItem always refers to the most recently created button, and the click handler
            // is attached to each new one.
            existingMenu.ItemLinks.Add(buttonItem);
            buttonItem.ItemClick += new ItemClickEventHandler(AddToFavs_ItemClick);

            // With no grip-selected figure in the active drawing the button is still shown but
            // disabled; one or more selected figures leaves it enabled.
            vdSelection thisSelection = workSpace.ActiveDrawing.GetGripSelection();
            if (thisSelection.Count < 1)
            {
                buttonItem.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the right-click popup menu item click is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddToFavs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Prompt for output file names
            frmSelectSwitch ss = new frmSelectSwitch(workSpace);
            // Cancelling the dialog returns before any folder is created or file written.
            if (DialogResult.Cancel == ss.ShowDialog())
                return;

            // build our path strings
            string globalPath = ss.beGlobal.Text;
            string userPath = ss.beUser.Text;
            // projPath stays null when there is no active project; the project writes below are
            // guarded before it is used.
            string projPath = null;  
            if (Commands.IsActiveProject(workSpace, false))
            {
                projPath = ss.beProject.Text;
            }
            
            // Create if needed
            if (false == Directory.Exists(globalPath))
            {
                // Each chosen folder is created when missing; a failure shows the OS message and
                // abandons the whole operation, so nothing is written to any folder.
                try { Directory.CreateDirectory(globalPath); }
                catch (Exception err)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Global Favorites Directory creation failed. The OS says:\n" + err.Message);
                    return;
                }
            }
            
            if (false == Directory.Exists(userPath))
            {
                try { Directory.CreateDirectory(userPath); }
                catch (Exception err)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("User Favorites Directory creation failed. The OS says:\n" + err.Message);
                    return;
                }
            }

            if (Commands.IsActiveProject(workSpace, false))
            {
                if (false == Directory.Exists(projPath))
                {
                    try { Directory.CreateDirectory(projPath); }
                    catch (Exception err)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Project Favorites Directory creation failed. The OS says:\n" + err.Message);
                        return;
                    }
                }
            }

            // which drawing - which entities
            frmDraw dForm = (frmDraw)workSpace.ActiveDrawing.ActionControl.FindForm();
            // The active drawing's action control must sit on a frmDraw; if FindForm returns null
            // nothing is written.
            if (dForm == null)
                return;

            vdSelection selection = dForm.GetGripSelection(true);
            // ModifySelection works on clones placed in "WriteSel", so the user's figures are left
            // untouched; its result is only used in the whole-selection branch when stripping is
            // checked.
            vdSelection stripSel = ModifySelection(selection);
            // With ceSel unchecked, each selected block insert goes to its own file named after
            // its block and other figure types are skipped; with it checked, the whole selection
            // is written as one block under the name typed in the dialog.
            if (false == ss.ceSel.Checked)
            {
                foreach (vdFigure f in selection)
                {
                    if (!(f is vdInsert))
                        continue;

                    vdInsert ins = (vdInsert)f;
                    if (ins == null) continue;

                    // Adds .dwg file extension
                    string path = StripIllegalChars(ins.Block.Name);
                    // Example on Windows: a block named "Rack:A" yields "Rack_A.dwg", since ':' is
                    // replaced by '_' before the extension is added.
                    string fileName = string.Format("{0}.dwg", path);

                    string writePath = null;
                    if (ss.ceGlobal.Checked)
                    {
                        writePath = Path.Combine(globalPath, fileName);
                        // Yes breaks out and the existing file is overwritten; No asks for a new
                        // name and the loop checks that name again; Cancel returns from the
                        // handler, abandoning every remaining write and the tree refresh.
                        while (File.Exists(writePath))
                        {
                            DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                                string.Format("The file at {0}\nalready exists.\n\nOverwrite?",
                                    writePath),
                                "File Exists",
                                MessageBoxButtons.YesNoCancel);
                            if (answer == DialogResult.Cancel)
                                return;
                            if (answer != DialogResult.No)
                                break;
                            var frm = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", writePath);
                            if (DialogResult.Cancel == frm.ShowDialog())
                                return;
                            writePath = frm.EditValue;
                        }
                        // The block's own entities are written, not the insert, with the origin as
                        // base point.
                        ExplodeAndWriteToFile(ins, writePath);
                        workSpace.MainForm.CommandLine.AppendHistory(
                            string.Format("Added {0} to Global Favorites", writePath));
                    }
                    
                    // Same flow against the user folder; writePath is recomputed, so the global
                    // result does not carry over.
                    if(ss.ceUser.Checked)
                    {
                        writePath = Path.Combine(userPath, fileName);
                        while (File.Exists(writePath))
                        {
                            DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                                    string.Format("The file at {0}\nalready exists.\n\nOverwrite?",
                                        writePath),
                                    "File Exists",
                                     MessageBoxButtons.YesNoCancel);
                            if (answer == DialogResult.Cancel)
                                return;
                            if (answer != DialogResult.No)
                                break;
                            var frm = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", writePath);
                            if (DialogResult.Cancel == frm.ShowDialog())
                                return;
                            writePath = frm.EditValue;
                        }
                        ExplodeAndWriteToFile(ins, writePath);
                        workSpace.MainForm.CommandLine.AppendHistory(
                            string.Format("Added {0} to User Favorites", writePath));
                    }

                    // Without a project location, continue skips only the project write for this
                    // insert and moves on to the next one.
                    if (null == workSpace.CurrentProjectLocation)
                        continue;
                    if (ss.ceProject.Checked)
                    {
                        writePath = Path.Combine(projPath, fileName);
                        while (File.Exists(writePath))
                        {
                            DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                                    string.Format("The file at {0}\nalready exists.\n\nOverwrite?",
                                        writePath),
                                    "File Exists",
                                     MessageBoxButtons.YesNoCancel);
                            if (answer == DialogResult.Cancel)
                                return;
                            if (answer != DialogResult.No)
                                break;
                            var frm = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", writePath);
                            if (DialogResult.Cancel == frm.ShowDialog())
                                return;
                            writePath = frm.EditValue;
                        }
                        ExplodeAndWriteToFile(ins, writePath);
                        workSpace.MainForm.CommandLine.AppendHistory(
                            string.Format("Added {0} to Project Favorites", writePath));
                    }
                }
            }
            else
            {
                // The base point is the midpoint of the bounding box of the figures as
                // grip-selected, taken before the selection may be swapped for the stripped
                // copies.
                gPoint ip = selection.GetBoundingBox().MidPoint;
               

                // When stripping is checked, the cloned figures with project data cleared are
                // written instead of the originals.
                if (true == ss.ceStripProjectData.Checked)
                    selection = stripSel;

                // get file name
                string path = StripIllegalChars(ss.txtFileName.Text);
                // The name typed in the dialog is cleaned of invalid characters and given the .dwg
                // extension; the same file name is used for every chosen folder.
                string fileName = string.Format("{0}.dwg", path);

                string writePath = null;
                if (ss.ceGlobal.Checked)
                {
                    writePath = Path.Combine(globalPath, fileName);
                    while (File.Exists(writePath))
                    {
                        DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                            string.Format("The file at {0}\nalready exists.\n\nOverwrite?",
                                writePath),
                            "File Exists",
                            MessageBoxButtons.YesNoCancel);
                        if (answer == DialogResult.Cancel)
                            return;
                        if (answer != DialogResult.No)
                            break;
                        var frm = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", writePath);
                        if (DialogResult.Cancel == frm.ShowDialog())
                            return;
                        writePath = frm.EditValue;
                    }
                    // The selection is written as a block using the bounding-box midpoint as its
                    // base point.
                    workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(selection, ip, writePath);
                    workSpace.MainForm.CommandLine.AppendHistory(
                        string.Format("Added {0} to Global Favorites", writePath));
                    
                }

                if (ss.ceUser.Checked)
                {
                    writePath = Path.Combine(userPath, fileName);
                    while (File.Exists(writePath))
                    {
                        DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                                string.Format("The file at {0}\nalready exists.\n\nOverwrite?",
                                    writePath),
                                "File Exists",
                                 MessageBoxButtons.YesNoCancel);
                        if (answer == DialogResult.Cancel)
                            return;
                        if (answer != DialogResult.No)
                            break;
                        var frm = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", writePath);
                        if (DialogResult.Cancel == frm.ShowDialog())
                            return;
                        writePath = frm.EditValue;
                    }
                    workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(selection, ip, writePath);
                    workSpace.MainForm.CommandLine.AppendHistory(
                        string.Format("Added {0} to User Favorites", writePath));
                }

                // With no open project only the project write is skipped.
                if (null != workSpace.CurrentProjectLocation && ss.ceProject.Checked)
                {
                    writePath = Path.Combine(projPath, fileName);
                    while (File.Exists(writePath))
                    {
                        DialogResult answer = DevExpress.XtraEditors.XtraMessageBox.Show(
                                string.Format("The file at {0}\nalready exists.\n\nOverwrite?",
                                    writePath),
                                "File Exists",
                                 MessageBoxButtons.YesNoCancel);
                        if (answer == DialogResult.Cancel)
                            return;
                        if (answer != DialogResult.No)
                            break;
                        var frm = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", writePath);
                        if (DialogResult.Cancel == frm.ShowDialog())
                            return;
                        writePath = frm.EditValue;
                    }
                    workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(selection, ip, writePath);
                    workSpace.MainForm.CommandLine.AppendHistory(
                        string.Format("Added {0} to Project Favorites", writePath));
                }
            }
            // Reached only when no overwrite or rename dialog was cancelled, so the tree is
            // refreshed once after all writes.
            myControl.UpdateTree();
        }

        /// <summary>
        /// This function is used to remove any illegal characters from a string
        /// that is about to be written to the disk as a file name
        /// </summary>
        /// <param name="FileNameToFix"></param>
        /// <returns></returns>
        private static string StripIllegalChars(string FileNameToFix)
        {
            // Invalid file-name characters and then invalid path characters are each replaced by
            // '_'; example on Windows: "a<b" becomes "a_b". Because path separators are invalid
            // file-name characters, the result cannot reach into subfolders.
            char[] invalidFileChars = System.IO.Path.GetInvalidFileNameChars();
            for (int i = 0; i < invalidFileChars.Length; i++)
                FileNameToFix = FileNameToFix.Replace(invalidFileChars[i], '_');
            invalidFileChars = System.IO.Path.GetInvalidPathChars();
            for (int i = 0; i < invalidFileChars.Length; i++)
                FileNameToFix = FileNameToFix.Replace(invalidFileChars[i], '_');

            return FileNameToFix;
        }

        /// <summary>
        /// The current project connection has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PluginCore_CurrentProjectConnectionChanged(object sender, WCCurrentProjectChangedEventArgs e)
        {
            // Rebuilds the favorites tree whenever the project connection changes.
            myControl.UpdateTree();
        }

        /// <summary>
        /// Tab on the main form is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TheTabManager_SelectedPageChanged(object sender, EventArgs e)
        {
            // The control is enabled only while the active MDI child is a drawing form; with no
            // child, or a child of another type, it is disabled.
            if (workSpace.MainForm.ActiveMdiChild == null)
                myControl.Enabled = false;
            else
                myControl.Enabled = workSpace.MainForm.ActiveMdiChild is AldaVio.frmDraw;
        }

        #region Block Content Sterilization
        /// <summary>
        /// Explodes the given insert object and writes to the file name described by savePath
        /// </summary>
        /// <param name="ins"></param>
        /// <param name="savePath"></param>
        private void ExplodeAndWriteToFile(vdInsert ins, string savePath)
        {
            // The "WriteSel" selection in the insert's document is found or created and then
            // emptied, discarding whatever an earlier call, including ModifySelection, placed in
            // it; clones of the block's entities are added and written with the origin as base
            // point, so the file keeps the block's own coordinates.
            vdSelection selection = ins.Document.Selections.FindName("WriteSel");
            if (selection == null) selection = ins.Document.Selections.Add("WriteSel");
            selection.RemoveAll();
            foreach (vdFigure fig in ins.Block.Entities)
            {
                selection.AddItem((vdFigure)fig.Clone(workSpace.ActiveDrawing) , false);
            }
            workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(selection, new gPoint(0d, 0d) , savePath);
        }

        /// <summary>
        /// Clears features on a selection that are unusable outside of
        /// their document project.
        /// </summary>
        /// <param name="currentSelection"></param>
        private vdSelection ModifySelection(vdSelection currentSelection)
        {
            // Clones every figure into the shared "WriteSel" selection and then clears data on the
            // clones according to the entity type read from XData, matched by lower-cased prefix;
            // figures with no type string are left as cloned, except that inserts always get their
            // attributes reset.
            vdSelection selection = currentSelection.Document.Selections.FindName("WriteSel");
            if (selection == null) selection = currentSelection.Document.Selections.Add("WriteSel");
            selection.RemoveAll();
            foreach (vdFigure fig in currentSelection)
            {
                selection.AddItem((vdFigure)fig.Clone(workSpace.ActiveDrawing), false);
            }

            foreach(vdFigure fig in selection)
            {
                if (fig is vdText)
                {
                    string entityType = AldaVio.XDataFunctions.GetWCEntity_Type(fig);
                    
                    if (!string.IsNullOrEmpty(entityType))
                    {
                        // Example: a text typed "CABLE" lowercases to "cable" and matches; its
                        // text becomes the placeholder "Cable#", its tooltip is emptied and the
                        // association and four database references are cleared.
                        if ((entityType.ToLower().StartsWith("cable")))
                        {
                            vdText txt = (vdText)fig;
                            txt.TextString = "Cable#";           
                            txt.ToolTip = string.Empty;
                            XDataFunctions.SetWCASSOC(txt, string.Empty);
                            XDataFunctions.SetWCDB_REF_1(txt, string.Empty);
                            XDataFunctions.SetWCDB_REF_2(txt, string.Empty);
                            XDataFunctions.SetWCDB_REF_3(txt, string.Empty);
                            XDataFunctions.SetWCDB_REF_4(txt, string.Empty);
                        }
                    }
                }
                
                if (fig is vdPolyline)
                {
                    string entityType = AldaVio.XDataFunctions.GetWCEntity_Type(fig);
                    
                    if (!string.IsNullOrEmpty(entityType))
                    {
                        // Polylines typed with a "cable" or "multi" prefix lose their tooltip,
                        // association and the first three database references.
                        if ((entityType.ToLower().StartsWith("cable"))||
                            (entityType.ToLower().StartsWith("multi")))
                        {
                            vdPolyline pl = (vdPolyline)fig;
                            pl.ToolTip = string.Empty;
                            XDataFunctions.SetWCASSOC(pl, string.Empty);
                            XDataFunctions.SetWCDB_REF_1(pl, string.Empty);
                            XDataFunctions.SetWCDB_REF_2(pl, string.Empty);
                            XDataFunctions.SetWCDB_REF_3(pl, string.Empty);
                        }
                    }
                }

                if (fig is vdInsert)
                {
                    // Every insert, whatever its type, has five attributes set back to their own
                    // names as placeholders and Sheetref emptied; a Utilities instance is built
                    // for each insert.
                    Utilities utilities = new Utilities(workSpace);
                    utilities.SafeSetAttributeValue((vdInsert)fig, "SysName", "SysName");
                    utilities.SafeSetAttributeValue((vdInsert)fig, "Location", "Location");
                    utilities.SafeSetAttributeValue((vdInsert)fig, "Alias", "Alias");
                    utilities.SafeSetAttributeValue((vdInsert)fig, "IPAddress", "IPAddress");
                    utilities.SafeSetAttributeValue((vdInsert)fig, "SubNetMask", "SubNetMask");
                    utilities.SafeSetAttributeValue((vdInsert)fig, "Sheetref", string.Empty);

                    string entityType = AldaVio.XDataFunctions.GetWCEntity_Type(fig);
                    
                    if (!string.IsNullOrEmpty(entityType))
                    {
                        // None of these four prefixes is a prefix of another, so at most one of
                        // the following blocks runs for a given type.
                        if ((entityType.ToLower().StartsWith("equip")))
                        {
                            vdInsert ins = (vdInsert)fig;
                            ins.ToolTip = string.Empty;
                            XDataFunctions.SetWCASSOC(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_1(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_2(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_3(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_4(ins, string.Empty);
                        }
                        if ((entityType.ToLower().StartsWith("jack")))
                        {
                            vdInsert ins = (vdInsert)fig;
                            ins.ToolTip = string.Empty;
                            // Jack inserts pass null to the setters where the other types pass
                            // empty strings.
                            XDataFunctions.SetWCASSOC(ins, null);
                            XDataFunctions.SetWCDB_REF_1(ins, null);
                            XDataFunctions.SetWCDB_REF_2(ins, null);
                            XDataFunctions.SetWCDB_REF_3(ins, null);
                            XDataFunctions.SetWCDB_REF_4(ins, null);
                        }
                        if ((entityType.ToLower().StartsWith("pointer")))
                        {
                            // Pointer inserts keep their tooltip; only the association and the
                            // four references are cleared.
                            vdInsert ins = (vdInsert)fig;
                            XDataFunctions.SetWCASSOC(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_1(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_2(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_3(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_4(ins, string.Empty);
                        }
                        if ((entityType.ToLower().StartsWith("terminal")))
                        {
                            vdInsert ins = (vdInsert)fig;
                            ins.ToolTip = string.Empty;
                            XDataFunctions.SetWCASSOC(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_1(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_2(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_3(ins, string.Empty);
                            XDataFunctions.SetWCDB_REF_4(ins, string.Empty);
                        }
                    }

                }
            }
            // Returns the shared "WriteSel" selection itself, so a later call that reuses that
            // name empties it.
            return selection;
        }
        #endregion

        /// <summary>
        /// Shows the favorites panel
        /// </summary>
        /// <param name="ws">The workspace instance</param>
        public static void ShowFavorites(Workspace ws)
        {
            // Looked up by the Name "Favorites" set in Load, then made visible and shown.
            ws.MainForm.TheDockManager.Panels["Favorites"].Visibility = DockVisibility.Visible;
            ws.MainForm.TheDockManager.Panels["Favorites"].Show();
        }
    }
}
