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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeSubMenu(BarManager b, List<DevExpress.XtraBars.Bar> proxyBarsToWorkWith)
        {
            // The proxy manager's bars and links must exist before lookups and Merge calls below,
            // and BeginUpdate defers relayout until EndUpdate at the end.
            ProxyBarManager.ForceInitialize();
            ProxyBarManager.ForceLinkCreate();
            ProxyBarManager.BeginUpdate();

            DevExpress.XtraBars.Bar destBar;
            foreach (DevExpress.XtraBars.Bar sourceBar in b.Bars)
            {
                // The child's MENU and STANDARD bars are never merged; they are reset instead. The
                // name comparison ignores case.
                if (sourceBar.BarName.ToUpper() == "MENU" || sourceBar.BarName.ToUpper() == "STANDARD")
                {
                    sourceBar.Reset();
                    continue;
                }


                destBar = null;

                // Match is case-insensitive, so a child bar "Edit" merges into a proxy bar "EDIT".
                foreach (DevExpress.XtraBars.Bar b1 in ProxyBarManager.Bars)
                {
                    if (b1.BarName.ToLower() == sourceBar.BarName.ToLower())
                    {
                        destBar = b1;
                        break;
                    }
                }

                if (destBar == null)
                {
                    // A new proxy bar copies the child bar's docking layout so it first appears
                    // where the child placed it. ApplyDockRowCol must follow DockRow and DockCol
                    // to take effect.
                    destBar = new DevExpress.XtraBars.Bar(ProxyBarManager, sourceBar.BarName);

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
                    // A bar that was set aside as unmerged is taken back into the working list
                    // exactly once and dropped from the unmerged set.
                    if (UnmergedProxyBars.Contains(destBar))
                    {
                        if (!proxyBarsToWorkWith.Contains(destBar))
                            proxyBarsToWorkWith.Add(destBar);
                        UnmergedProxyBars.Remove(destBar);
                    }

                }

                // The first visibility seen for a proxy bar is remembered. Merging can change
                // Visible, so the saved value is restored below.
                if (!BarVisible.ContainsKey(destBar))
                    BarVisible.Add(destBar, destBar.Visible);

                destBar.Merge(sourceBar);

                // The child's own bar is hidden so its items show only once, inside the proxy bar.
                sourceBar.Visible = false;

                // Both branches restore the saved visibility and unhide the bar. The else branch
                // also registers a bar that was found but not yet tracked.
                if (proxyBarsToWorkWith.Contains(destBar))
                {
                    if (BarVisible.ContainsKey(destBar))
                        destBar.Visible = BarVisible[destBar];
                    destBar.OptionsBar.Hidden = false;
                }
                else
                {
                    proxyBarsToWorkWith.Add(destBar);

                    if (BarVisible.ContainsKey(destBar))
                        destBar.Visible = BarVisible[destBar];
                    destBar.OptionsBar.Hidden = false;
                }

            }

            // Visibility is applied again after all merges, since merging a later bar could change
            // an earlier one.
            foreach (var bar in proxyBarsToWorkWith)
            {
                if (BarVisible.ContainsKey(bar))
                    bar.Visible = BarVisible[bar];
            }

            ProxyBarManager.EndUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CurrentBarManager_MergeItems(object sender, DevExpress.XtraBars.BarManagerMergeEventArgs e)
        {
            MergeSubMenu(e.ChildManager);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MergeSubMenu(BarManager b)
        {
            DevExpress.XtraBars.Bar destBar;
            foreach (DevExpress.XtraBars.Bar sourceBar in b.Bars)
            {
                // The indexer lookup can return null when the child has a bar with no proxy
                // counterpart, such as MENU or STANDARD that were never merged.
                destBar = ProxyBarManager.Bars[sourceBar.BarName];
                if (destBar != null)
                    destBar.UnMerge();
                sourceBar.Visible = true;
            }

            if (ProxyBarsToWorkWith != null)
            {
                foreach (DevExpress.XtraBars.Bar bar in ProxyBarsToWorkWith)
                {
                    bar.UnMerge();
                    if (!BarVisible.ContainsKey(bar))
                        BarVisible.Add(bar, bar.Visible);
                    else
                        BarVisible[bar] = bar.Visible;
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
            // Only items tagged with a CommandInfo run a command; other tags are ignored.
            if (e.Item.Tag == null)
                return;

            if (e.Item.Tag is CommandInfo)
            {
                CommandInfo CI = (CommandInfo)e.Item.Tag;

                if (CI == null)
                    return;

                // A command with no data is queued on DrawingData.Commands. A command with data
                // goes through CommandRouter, and its Data must be an object[] or the cast throws.
                if (CI.Data == null)
                {
                    DrawingData.Commands.Add(e.Item.Tag as CommandInfo);
                    return;
                }

                object[] data = (object[])CI.Data;

                ((Commands)DrawingData.Commands).CommandRouter(CI, data);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repositoryItemComboBoxSkins_Modified(object sender, System.EventArgs e)
        {
            defaultLookAndFeel1.LookAndFeel.SetSkinStyle((string)SkinPicker.EditValue);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSkins(RepositoryItemComboBox repoSkinCombo, DevExpress.LookAndFeel.UserLookAndFeel lf)
        {
            foreach (SkinContainer skin in SkinManager.Default.Skins)
                repoSkinCombo.Items.Add(skin.SkinName);

            SkinPicker.EditValue = lf.SkinName;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tabbedMdiManager_SelectedPageChanged(object sender, System.EventArgs e)
        {

            XtraTabbedMdiManager mngr = (XtraTabbedMdiManager)sender;

            if (mngr.SelectedPage == null)
            {
                DrawingData.ActiveDrawing = null;
                CommandLine.ResetInput(true);
                return;
            }

            // Drawing windows are matched by form name, then cast to frmDraw. A form with that
            // name of another type would throw here.
            if (mngr.SelectedPage.MdiChild.Name == DrawingFormName)
            {
                frmDraw frm = (frmDraw)mngr.SelectedPage.MdiChild;

                DrawingData.ActiveDrawing = (vdDocument)frm.vdScrollableControl1.BaseControl.ActiveDocument;
                DrawingData.ActiveFileName = Path.GetFileName(frm.vdScrollableControl1.BaseControl.ActiveDocument.FileName);

                SetDrawingToolsState(DrawingToolsState.Enabled);

                // The load timer starts only on the first drawing ever activated, not on later tab
                // switches.
                if (!FirstDrawingActivated)
                {
                    FirstDrawingActivated = true;
                    StartTime = this.ConvertSetTime(TimesetFromClickToView);
                    drawingLoadTimer.Start();
                }

                ProxyBarsToWorkWith = DrawingProxyBars;
                return;
            }

            DrawingData.ActiveDrawing = null;
            DrawingData.ActiveFileName = null;
            CommandLine.UpdatePictureBox(true);

            // The lowered name is compared to SpecialFormName, so this matches only if
            // SpecialFormName is itself lower case.
            if (mngr.SelectedPage.MdiChild.Name.ToLower() == SpecialFormName)
            {
                CommandLine.ResetInput(true);
                ProxyBarsToWorkWith = SpecialFormProxyBars;
                return;
            }

            if (mngr.SelectedPage.MdiChild is AldaVio.GridFormBase.GridFormBase)
            {
                ProxyBarsToWorkWith = GridProxyBars;
                return;
            }

            // Any other child disables the drawing tools and clears the working set, so the next
            // unmerge hides no proxy bars.
            SetDrawingToolsState(DrawingToolsState.Disabled);
            ProxyBarsToWorkWith = null;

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


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMenuButton(string MenuName, string MenuDescription, System.Drawing.Bitmap Icon, bool ExportToToolbar)
        {

            System.Windows.Forms.MessageBox.Show(MenuName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barMenuButtonItem8_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmRatsNest frm = new frmRatsNest(DrawingData);
            frm.ShowDialog();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dockPanelTest_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            this.setDockPanelVisibility();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void barPanels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarCheckItem mnu = (DevExpress.XtraBars.BarCheckItem)e.Item;

            if (mnu.Tag == null)
                return;

            // A string tag marks a menu entry with no panel. A checked item shows its panel; an
            // unchecked one calls SetPanelVisibility with Visible.
            if (!(mnu.Tag is string))
            {
                DockPanel dp = (DockPanel)mnu.Tag;
                if (dp == null)
                    return;
                else if (mnu.Checked)
                    dp.Show();
                else
                    SetPanelVisibility(dp, DevExpress.XtraBars.Docking.DockVisibility.Visible);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupMenuBarItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(SetupMenuText);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenFile_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
            System.Windows.Forms.OpenFileDialog fb = new System.Windows.Forms.OpenFileDialog();
            fb.Filter = Program.APPLICATION_NAME + " Project Files (*" + Consts.FileExtension.Project + ") | *" + Consts.FileExtension.Project;
            fb.Multiselect = false;
            fb.InitialDirectory = Paths.GetSupportPath(Paths.ExportDirectory.OpenProjectFile);

            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            DrawingData.OpenProjectLocator(fb.FileName);

            // A project opens only when the locator loaded one.
            if (DrawingData.CurrProject != null)
            {
                InitializeProject(((AldaVio.ProjectFileFunctions.ProjectLocatorFile)DrawingData.CurrProject).ProjectName, Path.Combine(((AldaVio.ProjectFileFunctions.ProjectLocatorFile)DrawingData.CurrProject).ProjectPath, ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)DrawingData.CurrProject).RootFileName));
            }

            ProjectManagerPanel.LoadProjectList(GetProjectList());

            // CurrProject is read here even when it is null, so a failed open throws at this line.
            ProjectManagerPanel.imcboCurrProj.EditValue = ((AldaVio.ProjectFileFunctions.ProjectLocatorFile)DrawingData.CurrProject).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseCurrentProject(bool showWarnings)
        {
            // The combo selection is cleared before the panel closes the project, so the combo no
            // longer names the closing project.
            ProjectManagerPanel.imcboCurrProj.EditValue = null;
            ProjectManagerPanel.CloseCurrentProject(showWarnings);


        }

    }
}
