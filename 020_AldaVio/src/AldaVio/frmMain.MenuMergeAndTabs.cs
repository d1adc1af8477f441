/*
 * Merges the toolbars of child bar managers into the main form's barManager1 and takes them apart
 * again, and handles the form's menu, skin, panel, tab and project commands. The two MergeSubMenu
 * overloads share the visibleBars dictionary, which holds each merged bar's visibility between a
 * merge and an unmerge. tabbedMdiManager_SelectedPageChanged chooses which bar list (_drawBars,
 * _viewBars, _modifyBars or none) goes into _proxyBarsToWorkWith, and that list is what the
 * unmerge overload hides. Bar item clicks that carry a CommandInfo tag go to _workspace.Commands.
 * Opening or closing a project goes through Commands and the ucProjectExplorer1 control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTabbedMdi;

using VectorDraw.Professional.vdObjects;

using AldaVio.CommonPaths;
using AldaVio.Interfaces;
using AldaVio.ProjectFileFunctions;

namespace AldaVio
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Merges each bar of b into the bar of the same name in barManager1. If no such bar
        /// exists, it creates one that copies the source bar's layout. Every destination bar ends
        /// up in proxyBarsToWorkWith, and its visibility is restored from visibleBars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeSubMenu(BarManager b, List<DevExpress.XtraBars.Bar> proxyBarsToWorkWith)
        {
            // Brings barManager1 to an initialized state with its links created before its Bars
            // are searched. BeginUpdate holds back layout changes until EndUpdate at the end.
            barManager1.ForceInitialize();
            barManager1.ForceLinkCreate();
            barManager1.BeginUpdate();

            DevExpress.XtraBars.Bar destBar;
            foreach (DevExpress.XtraBars.Bar sourceBar in b.Bars)
            {
                // Both names are compared upper-cased, so a bar named "Menu" or "standard" is
                // reset here and is never merged.
                if (sourceBar.BarName.ToUpper() == "MENU" || sourceBar.BarName.ToUpper() == "STANDARD")
                {
                    sourceBar.Reset();
                    continue;
                }


                destBar = null;

                // The search ignores case and stops at the first match, so "Draw" in the child
                // finds "DRAW" in barManager1.
                foreach (DevExpress.XtraBars.Bar b1 in barManager1.Bars)
                {
                    if (b1.BarName.ToLower() == sourceBar.BarName.ToLower())
                    {
                        destBar = b1;
                        break;
                    }
                }

                if (destBar == null)
                {
                    // Sets DockRow and DockCol first and then calls ApplyDockRowCol, so the new
                    // bar takes the source bar's dock position. Renaming and customization are
                    // turned off for it.
                    destBar = new DevExpress.XtraBars.Bar(barManager1, sourceBar.BarName);

                    destBar.Text = sourceBar.Text;
                    destBar.Offset = sourceBar.Offset;
                    destBar.FloatLocation = sourceBar.FloatLocation;
                    destBar.FloatSize = sourceBar.FloatSize;
                    destBar.OptionsBar.BarState = sourceBar.OptionsBar.BarState;
                    destBar.DockStyle = sourceBar.DockStyle;
                    destBar.DockRow = sourceBar.DockRow;
                    destBar.DockCol = sourceBar.DockCol;
                    destBar.ApplyDockRowCol();
                    destBar.CanDockStyle = sourceBar.CanDockStyle;
                    destBar.OptionsBar.AllowRename = false;
                    destBar.OptionsBar.DisableCustomization = true;
                    destBar.OptionsBar.Hidden = sourceBar.OptionsBar.Hidden;
                    destBar.Visible = sourceBar.Visible;

                    proxyBarsToWorkWith.Add(destBar);
                }
                else
                {
                    // A bar that is still in _projectBars moves from that list into
                    // proxyBarsToWorkWith, and a duplicate entry is not added.
                    if (_projectBars.Contains(destBar))
                    {
                        if (!proxyBarsToWorkWith.Contains(destBar))
                            proxyBarsToWorkWith.Add(destBar);
                        _projectBars.Remove(destBar);
                    }

                }

                // Visibility is recorded only the first time a bar is seen here, so a later merge
                // does not overwrite it. The unmerge overload is what refreshes the stored value.
                if (!visibleBars.ContainsKey(destBar))
                    visibleBars.Add(destBar, destBar.Visible);

                destBar.Merge(sourceBar);

                // Hides the source bar so that its items show only through the merged destination
                // bar.
                sourceBar.Visible = false;

                // Both branches restore the stored visibility and clear Hidden. The else branch
                // also adds the bar to the list.
                if (proxyBarsToWorkWith.Contains(destBar))
                {
                    if (visibleBars.ContainsKey(destBar))
                        destBar.Visible = visibleBars[destBar];
                    destBar.OptionsBar.Hidden = false;
                }
                else
                {
                    proxyBarsToWorkWith.Add(destBar);

                    if (visibleBars.ContainsKey(destBar))
                        destBar.Visible = visibleBars[destBar];
                    destBar.OptionsBar.Hidden = false;
                }

            }

            // Reapplies the stored visibility to every bar in the list, including bars that this
            // call did not merge.
            foreach (var bar in proxyBarsToWorkWith)
            {
                if (visibleBars.ContainsKey(bar))
                    bar.Visible = visibleBars[bar];
            }

            barManager1.EndUpdate();
        }

        /// <summary>
        /// Handles the manager's merge event by calling the one-argument MergeSubMenu with the
        /// child manager, and that overload unmerges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CurrentBarManager_MergeItems(object sender, DevExpress.XtraBars.BarManagerMergeEventArgs e)
        {
            MergeSubMenu(e.ChildManager);
        }

        /// <summary>
        /// Unmerges each child bar from the barManager1 bar of the same name, if there is one, and
        /// shows the child bar again. Each bar in _proxyBarsToWorkWith is then unmerged, its
        /// current visibility is saved into visibleBars, overwriting any earlier value, and it is
        /// hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeSubMenu(BarManager b)
        {
            DevExpress.XtraBars.Bar destBar;
            foreach (DevExpress.XtraBars.Bar sourceBar in b.Bars)
            {
                destBar = barManager1.Bars[sourceBar.BarName];
                if (destBar != null)
                    destBar.UnMerge();
                sourceBar.Visible = true;
            }

            if (_proxyBarsToWorkWith != null)
            {
                foreach (DevExpress.XtraBars.Bar bar in _proxyBarsToWorkWith)
                {
                    bar.UnMerge();
                    if (!visibleBars.ContainsKey(bar))
                        visibleBars.Add(bar, bar.Visible);
                    else
                        visibleBars[bar] = bar.Visible;
                    bar.Visible = false;
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barTabbedMdiItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barManager1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Items whose tag is null or is not a CommandInfo do nothing when clicked.
            if (e.Item.Tag == null)
                return;

            if (e.Item.Tag is CommandInfo)
            {
                CommandInfo CI = (CommandInfo)e.Item.Tag;

                if (CI == null)
                    return;

                // A command with no arguments goes through the bare CommandInfo router. A command
                // with arguments goes through CommandRouter with them, and its Args must be an object[].
                if (CI.Args == null)
                {
                    _workspace.Commands.CommandRouter(e.Item.Tag as CommandInfo);
                    return;
                }

                // The explicit cast throws InvalidCastException if Args is anything other than an
                // object[].
                object[] data = (object[])CI.Args;

                ((Commands)_workspace.Commands).CommandRouter(CI, data);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repositoryItemComboBoxSkins_Modified(object sender, System.EventArgs e)
        {
            // The skin name comes from barEditItem1's edit value, and the cast requires it to be a
            // string.
            defaultLookAndFeel1.LookAndFeel.SetSkinStyle((string)barEditItem1.EditValue);
        }


        /// <summary>
        /// Appends the name of every registered skin to the combo without clearing it first, so a
        /// second call lists each skin twice. It then selects the current skin of lf.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSkins(RepositoryItemComboBox repoSkinCombo, DevExpress.LookAndFeel.UserLookAndFeel lf)
        {
            foreach (SkinContainer skin in SkinManager.Default.Skins)
                repoSkinCombo.Items.Add(skin.SkinName);

            barEditItem1.EditValue = lf.SkinName;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tabbedMdiManager_SelectedPageChanged(object sender, System.EventArgs e)
        {

            // Only the null-page branch and the drawing-form branch clear or set the command line
            // input. The drawing tools are disabled only when the page is none of the known form
            // kinds.
            XtraTabbedMdiManager mngr = (XtraTabbedMdiManager)sender;

            if (mngr.SelectedPage == null)
            {
                _workspace.ActiveDrawing = null;
                CommandLine.ResetInput(true);
                return;
            }

            if (mngr.SelectedPage.MdiChild.Name == DrawingFormName)
            {
                frmDraw frm = (frmDraw)mngr.SelectedPage.MdiChild;

                // The active drawing is the active document of the form's scrollable VectorDraw
                // control, and the file name keeps only the name part of its path.
                _workspace.ActiveDrawing = (vdDocument)frm.vdScrollableControl1.BaseControl.ActiveDocument;
                CommandLine.SelectDocument(_workspace.ActiveDrawing);
                _workspace.ActiveFileName = Path.GetFileName(frm.vdScrollableControl1.BaseControl.ActiveDocument.FileName);

                SetDrawingToolsState(DrawingToolsState.Enabled);

                // The load timer starts only on the first drawing ever activated, not on later tab
                // switches, and not while the settings turned autosave off (SettingsChanged: empty).
                if (!_firstDrawingActivated && _autoSaveTime != "")
                {
                    _firstDrawingActivated = true;
                    // StartTime is computed from the _autoSaveTime setting, and timer2 is started
                    // once for the life of the form.
                    StartTime = this.ConvertSetTime(_autoSaveTime);
                    timer2.Start();
                }

                // This list is what the unmerge overload hides when the next child manager's bars
                // are taken apart.
                _proxyBarsToWorkWith = _drawBars;
                return;
            }

            _workspace.ActiveDrawing = null;
            _workspace.ActiveFileName = null;
            CommandLine.UpdatePictureBox(true);

            // The name is lower-cased before it is compared with SpecialFormName, while the
            // drawing form name is compared exactly as it is.
            if (mngr.SelectedPage.MdiChild.Name.ToLower() == SpecialFormName)
            {
                CommandLine.ResetInput(true);
                _proxyBarsToWorkWith = _viewBars;
                return;
            }

            // Grid forms get the modify bars, and the drawing tools keep whatever state they had
            // before.
            if (mngr.SelectedPage.MdiChild is AldaVio.GridFormBase.GridFormBase)
            {
                _proxyBarsToWorkWith = _modifyBars;
                return;
            }

            SetDrawingToolsState(DrawingToolsState.Disabled);
            _proxyBarsToWorkWith = null;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void normalTabMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barNormalTabbedItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barReservedItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }


        /// <summary>
        /// Shows only MenuName in a message box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMenuButton(string MenuName, string MenuDescription, System.Drawing.Bitmap Icon, bool ExportToToolbar)
        {

            System.Windows.Forms.MessageBox.Show(MenuName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barMenuButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the frmRatsNest dialog modally on the current workspace.
            frmRatsNest frm = new frmRatsNest(_workspace);
            frm.ShowDialog();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dockPanelTest_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            // Keeps the panel menu buttons in step whenever a dock panel is shown or hidden.
            this.UpdatePanelButtons();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barPanels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The cast throws if the clicked item is not a BarCheckItem.
            DevExpress.XtraBars.BarCheckItem mnu = (DevExpress.XtraBars.BarCheckItem)e.Item;

            if (mnu.Tag == null)
                return;

            // A string tag marks a menu entry with no panel. A checked item shows its panel; an
            // unchecked one sets its visibility to Visible.
            if (!(mnu.Tag is string))
            {
                // A tag that is neither null nor a string must be a DockPanel, or this cast
                // throws.
                DockPanel dp = (DockPanel)mnu.Tag;
                if (dp == null)
                    return;
                else if (mnu.Checked)
                    dp.Show();
                else
                    dp.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupMenuBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(SetupMenuText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OpenFile_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
            // The dialog allows one file, filtered by the project extension, and starts in the
            // project-open support folder.
            System.Windows.Forms.OpenFileDialog fb = new System.Windows.Forms.OpenFileDialog();
            fb.Filter = DataAccess.APPNAME + " Project Files (*" + Consts.FileExtension.Project + ") | *" + Consts.FileExtension.Project;
            fb.Multiselect = false;
            fb.InitialDirectory = Paths.GetSupportPath(Paths.ExportDirectory.OpenProjectFile);

            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // When the open does not succeed, CurrentProjectLocation is null, and the explorer
            // does not open anything.
            Commands.OpenProject(_workspace, fb.FileName);

            if (_workspace.CurrentProjectLocation != null)
            {
                // The explorer receives the full path built from the locator's ProjectPath and
                // FileName.
                ucProjectExplorer1.OpenProject(Path.Combine(((AldaVio.ProjectFileFunctions.ProjectLocatorFile)_workspace.CurrentProjectLocation).ProjectPath, ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)_workspace.CurrentProjectLocation).FileName));
            }

            // The recent-projects list is refreshed whether or not the open succeeded.
            ucProjectExplorer1.FillRecentProjects(GetMRUItems());

            // The combo names the opened project; after a failed open it is left as it was.
            if (_workspace.CurrentProjectLocation != null)
                ucProjectExplorer1.imcboCurrProj.EditValue = ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)_workspace.CurrentProjectLocation).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseCurrentProject(bool showWarnings)
        {
            // Clears the current-project combo before the explorer closes the project.
            // showWarnings is passed on unchanged.
            ucProjectExplorer1.imcboCurrProj.EditValue = null;
            ucProjectExplorer1.CloseProject(showWarnings);


        }

    }
}
