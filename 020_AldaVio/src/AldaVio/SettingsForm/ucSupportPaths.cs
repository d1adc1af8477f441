/*
 * A settings panel that shows seven folder paths in browse-button editors and stores them as named
 * support paths in CommonPaths.Paths. Through ISettingsControlPanel, GetSettings fills the boxes
 * from stored paths and SaveSettings writes each box back under the same key. RestoreDefaults
 * rebuilds the default support-path file and then reloads it, so the boxes show the defaults. The
 * only state the three methods share is the text of the seven boxes; any box's browse button fills
 * that box from a folder picker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace AldaVio.SettingsForm
{
    public class ucSupportPaths : DevExpress.XtraEditors.XtraUserControl, ISettingsControlPanel
    {
        /// <summary>
        /// Each path loaded by GetSettings is appended here. Nothing in this class clears it, so
        /// repeated loads keep extending it.
        /// </summary>
        private string val;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.SimpleLabelItem lblTitle;
        private DevExpress.XtraLayout.SimpleLabelItem lblSubtitle;
        private DevExpress.XtraEditors.ButtonEdit txtPath1;
        private DevExpress.XtraLayout.LayoutControlItem lciPath1;
        private DevExpress.XtraEditors.ButtonEdit txtPath4;
        private DevExpress.XtraEditors.ButtonEdit txtPath3;
        private DevExpress.XtraEditors.ButtonEdit txtPath2;
        private DevExpress.XtraLayout.LayoutControlItem lciPath2;
        private DevExpress.XtraLayout.LayoutControlItem lciPath3;
        private DevExpress.XtraLayout.LayoutControlItem lciPath4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleLabelItem lblNote;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ButtonEdit txtPath7;
        private DevExpress.XtraEditors.ButtonEdit txtPath6;
        private DevExpress.XtraEditors.ButtonEdit txtPath5;
        private DevExpress.XtraLayout.LayoutControlItem lciPath5;
        private DevExpress.XtraLayout.LayoutControlItem lciPath6;
        private DevExpress.XtraLayout.LayoutControlItem lciPath7;
        #region ISettingsControlPanel Members


        /// <summary>
        /// Each key is tied to one particular box, and the boxes are not written in number order (4
        /// before 3, then 6, 7, 5). When editing, keep each key next to its box. Each box is written
        /// under the key GetSettings reads it from.
        /// </summary>
        public void SaveSettings(Workspace ws)
        {
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787066), this.txtPath1.Text);
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787086), this.txtPath2.Text);
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787106), this.txtPath4.Text);
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787124), this.txtPath3.Text);
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787180), this.txtPath6.Text);
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787150), this.txtPath7.Text);
            CommonPaths.Paths.SetSupportPath(StringProtection.StringTable.Get(787202), this.txtPath5.Text);
        }

        /// <summary>
        /// This reads the same paths as SaveSettings, through the same ids. A change to one list
        /// must be mirrored in the other, or a box will load from one entry and save to another.
        /// </summary>
        public void GetSettings(Workspace ws)
        {
            // One variable is reused for all seven keys. Each block reads a value, appends it to
            // val and shows it in its box.
            String path = null;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787066));
            val += path;
            this.txtPath1.Text = path;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787086));
            val += path;
            this.txtPath2.Text = path;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787106));
            val += path;
            this.txtPath4.Text = path;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787124));
            val += path;
            this.txtPath3.Text = path;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787150));
            val += path;
            this.txtPath7.Text = path;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787180));
            val += path;
            this.txtPath6.Text = path;

            path = CommonPaths.Paths.GetSupportPath(StringProtection.StringTable.Get(787202));
            val += path;
            this.txtPath5.Text = path;
        }

        /// <summary>
        /// The default file must be rebuilt before GetSettings runs, or the reload would show the
        /// old values. Unsaved edits in the boxes are overwritten, and nothing is saved until
        /// SaveSettings is called.
        /// </summary>
        public void RestoreDefaults(Workspace ws)
        {
            WCCommonPaths.CommonPaths.createDefaultSupportPathFile();
            GetSettings(ws);
        }
        #endregion

        /// <summary>
        /// All seven ButtonEdit boxes share this handler through ButtonClick. The sender cast
        /// decides which box receives the chosen folder.
        /// </summary>
        private void btnBrowse_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            // With the new-folder button hidden, only existing folders can be picked.
            dlg.ShowNewFolderButton = false;
            ButtonEdit editor = (ButtonEdit)sender;
            dlg.Description = StringProtection.StringTable.Get(787246);
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            // On Cancel the box keeps its current text.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            editor.Text = dlg.SelectedPath;
        }

        public ucSupportPaths()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child editors are released through
            // the control tree by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout stacks the path rows 24 pixels apart, from y=40 for box 1 down to y=184 for
        /// box 7, with the note at y=208. Only boxes 1 to 4 shorten long text with path-style
        /// ellipses. The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout bracket the setup,
        /// so layout is calculated once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSupportPaths));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtPath7 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPath6 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPath5 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPath4 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPath3 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPath2 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtPath1 = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblTitle = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblSubtitle = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lciPath1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblNote = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciPath5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPath7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtPath7);
            this.layoutControl1.Controls.Add(this.txtPath6);
            this.layoutControl1.Controls.Add(this.txtPath5);
            this.layoutControl1.Controls.Add(this.txtPath4);
            this.layoutControl1.Controls.Add(this.txtPath3);
            this.layoutControl1.Controls.Add(this.txtPath2);
            this.layoutControl1.Controls.Add(this.txtPath1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringProtection.StringTable.Get(787288);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(626, 331);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringProtection.StringTable.Get(787320);
            // 
            // txtPath7
            // 
            this.txtPath7.Location = new System.Drawing.Point(156, 196);
            this.txtPath7.Name = StringProtection.StringTable.Get(787352);
            this.txtPath7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath7.Size = new System.Drawing.Size(458, 20);
            this.txtPath7.StyleController = this.layoutControl1;
            this.txtPath7.TabIndex = 10;
            this.txtPath7.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // txtPath6
            // 
            this.txtPath6.Location = new System.Drawing.Point(156, 172);
            this.txtPath6.Name = StringProtection.StringTable.Get(787390);
            this.txtPath6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath6.Size = new System.Drawing.Size(458, 20);
            this.txtPath6.StyleController = this.layoutControl1;
            this.txtPath6.TabIndex = 9;
            this.txtPath6.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // txtPath5
            // 
            this.txtPath5.Location = new System.Drawing.Point(156, 148);
            this.txtPath5.Name = StringProtection.StringTable.Get(787412);
            this.txtPath5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath5.Size = new System.Drawing.Size(458, 20);
            this.txtPath5.StyleController = this.layoutControl1;
            this.txtPath5.TabIndex = 8;
            this.txtPath5.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // txtPath4
            // 
            this.txtPath4.Location = new System.Drawing.Point(156, 124);
            this.txtPath4.Name = StringProtection.StringTable.Get(787438);
            this.txtPath4.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPath4.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.txtPath4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath4.Size = new System.Drawing.Size(458, 20);
            this.txtPath4.StyleController = this.layoutControl1;
            this.txtPath4.TabIndex = 7;
            this.txtPath4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // txtPath3
            // 
            this.txtPath3.Location = new System.Drawing.Point(156, 100);
            this.txtPath3.Name = StringProtection.StringTable.Get(787456);
            this.txtPath3.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPath3.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.txtPath3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath3.Size = new System.Drawing.Size(458, 20);
            this.txtPath3.StyleController = this.layoutControl1;
            this.txtPath3.TabIndex = 6;
            this.txtPath3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // txtPath2
            // 
            this.txtPath2.Location = new System.Drawing.Point(156, 76);
            this.txtPath2.Name = StringProtection.StringTable.Get(787472);
            this.txtPath2.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPath2.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.txtPath2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath2.Size = new System.Drawing.Size(458, 20);
            this.txtPath2.StyleController = this.layoutControl1;
            this.txtPath2.TabIndex = 5;
            this.txtPath2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // txtPath1
            // 
            this.txtPath1.Location = new System.Drawing.Point(156, 52);
            this.txtPath1.Name = StringProtection.StringTable.Get(787492);
            this.txtPath1.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPath1.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.txtPath1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPath1.Size = new System.Drawing.Size(458, 20);
            this.txtPath1.StyleController = this.layoutControl1;
            this.txtPath1.TabIndex = 4;
            this.txtPath1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBrowse_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringProtection.StringTable.Get(787512);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lblTitle,
            this.lblSubtitle,
            this.lciPath1,
            this.lciPath2,
            this.lciPath3,
            this.lciPath4,
            this.emptySpaceItem1,
            this.lblNote,
            this.emptySpaceItem2,
            this.lciPath5,
            this.lciPath6,
            this.lciPath7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringProtection.StringTable.Get(787554);
            this.layoutControlGroup1.Size = new System.Drawing.Size(626, 331);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = StringProtection.StringTable.Get(787566);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AppearanceItemCaption.Font = new System.Drawing.Font(StringProtection.StringTable.Get(787578), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.AppearanceItemCaption.Options.UseFont = true;
            this.lblTitle.CustomizationFormText = StringProtection.StringTable.Get(787594);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = StringProtection.StringTable.Get(787624);
            this.lblTitle.Size = new System.Drawing.Size(606, 23);
            this.lblTitle.Text = StringProtection.StringTable.Get(787660);
            this.lblTitle.TextSize = new System.Drawing.Size(140, 19);
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.CustomizationFormText = StringProtection.StringTable.Get(787690);
            this.lblSubtitle.Location = new System.Drawing.Point(29, 23);
            this.lblSubtitle.Name = StringProtection.StringTable.Get(787754);
            this.lblSubtitle.Size = new System.Drawing.Size(577, 17);
            this.lblSubtitle.Text = StringProtection.StringTable.Get(787790);
            this.lblSubtitle.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lblSubtitle.TextSize = new System.Drawing.Size(151, 13);
            // 
            // lciPath1
            // 
            this.lciPath1.Control = this.txtPath1;
            this.lciPath1.CustomizationFormText = StringProtection.StringTable.Get(787854);
            this.lciPath1.Location = new System.Drawing.Point(0, 40);
            this.lciPath1.Name = StringProtection.StringTable.Get(787888);
            this.lciPath1.Size = new System.Drawing.Size(606, 24);
            this.lciPath1.Text = StringProtection.StringTable.Get(787928);
            this.lciPath1.TextSize = new System.Drawing.Size(140, 13);
            // 
            // lciPath2
            // 
            this.lciPath2.Control = this.txtPath2;
            this.lciPath2.CustomizationFormText = StringProtection.StringTable.Get(787962);
            this.lciPath2.Location = new System.Drawing.Point(0, 64);
            this.lciPath2.Name = StringProtection.StringTable.Get(787996);
            this.lciPath2.Size = new System.Drawing.Size(606, 24);
            this.lciPath2.Text = StringProtection.StringTable.Get(788036);
            this.lciPath2.TextSize = new System.Drawing.Size(140, 13);
            // 
            // lciPath3
            // 
            this.lciPath3.Control = this.txtPath3;
            this.lciPath3.CustomizationFormText = StringProtection.StringTable.Get(788070);
            this.lciPath3.Location = new System.Drawing.Point(0, 88);
            this.lciPath3.Name = StringProtection.StringTable.Get(788116);
            this.lciPath3.Size = new System.Drawing.Size(606, 24);
            this.lciPath3.Text = StringProtection.StringTable.Get(788156);
            this.lciPath3.TextSize = new System.Drawing.Size(140, 13);
            // 
            // lciPath4
            // 
            this.lciPath4.Control = this.txtPath4;
            this.lciPath4.CustomizationFormText = StringProtection.StringTable.Get(788202);
            this.lciPath4.Location = new System.Drawing.Point(0, 112);
            this.lciPath4.Name = StringProtection.StringTable.Get(788232);
            this.lciPath4.Size = new System.Drawing.Size(606, 24);
            this.lciPath4.Text = StringProtection.StringTable.Get(788272);
            this.lciPath4.TextSize = new System.Drawing.Size(140, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringProtection.StringTable.Get(788302);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 23);
            this.emptySpaceItem1.Name = StringProtection.StringTable.Get(788336);
            this.emptySpaceItem1.Size = new System.Drawing.Size(29, 17);
            this.emptySpaceItem1.Text = StringProtection.StringTable.Get(788370);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lblNote
            // 
            this.lblNote.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblNote.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblNote.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblNote.CustomizationFormText = resources.GetString(StringProtection.StringTable.Get(788404));
            this.lblNote.Location = new System.Drawing.Point(39, 208);
            this.lblNote.Name = StringProtection.StringTable.Get(788484);
            this.lblNote.Size = new System.Drawing.Size(567, 103);
            this.lblNote.Text = resources.GetString(StringProtection.StringTable.Get(788520));
            this.lblNote.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lblNote.TextSize = new System.Drawing.Size(50, 20);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = StringProtection.StringTable.Get(788566);
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 208);
            this.emptySpaceItem2.Name = StringProtection.StringTable.Get(788600);
            this.emptySpaceItem2.Size = new System.Drawing.Size(39, 103);
            this.emptySpaceItem2.Text = StringProtection.StringTable.Get(788634);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciPath5
            // 
            this.lciPath5.Control = this.txtPath5;
            this.lciPath5.CustomizationFormText = StringProtection.StringTable.Get(788668);
            this.lciPath5.Location = new System.Drawing.Point(0, 136);
            this.lciPath5.Name = StringProtection.StringTable.Get(788706);
            this.lciPath5.Size = new System.Drawing.Size(606, 24);
            this.lciPath5.Text = StringProtection.StringTable.Get(788746);
            this.lciPath5.TextSize = new System.Drawing.Size(140, 13);
            // 
            // lciPath6
            // 
            this.lciPath6.Control = this.txtPath6;
            this.lciPath6.CustomizationFormText = StringProtection.StringTable.Get(788784);
            this.lciPath6.Location = new System.Drawing.Point(0, 160);
            this.lciPath6.Name = StringProtection.StringTable.Get(788802);
            this.lciPath6.Size = new System.Drawing.Size(606, 24);
            this.lciPath6.Text = StringProtection.StringTable.Get(788842);
            this.lciPath6.TextSize = new System.Drawing.Size(140, 13);
            // 
            // lciPath7
            // 
            this.lciPath7.Control = this.txtPath7;
            this.lciPath7.CustomizationFormText = StringProtection.StringTable.Get(788860);
            this.lciPath7.Location = new System.Drawing.Point(0, 184);
            this.lciPath7.Name = StringProtection.StringTable.Get(788920);
            this.lciPath7.Size = new System.Drawing.Size(606, 24);
            this.lciPath7.Text = StringProtection.StringTable.Get(788960);
            this.lciPath7.TextSize = new System.Drawing.Size(140, 13);
            // 
            // ucSupportPaths
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = StringProtection.StringTable.Get(789020);
            this.Size = new System.Drawing.Size(626, 331);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPath7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubtitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPath7)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
