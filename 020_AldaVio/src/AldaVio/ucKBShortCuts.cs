/*
 * Shows the workspace's command list in an editable grid where the user sets each command's
 * alternate command and shortcut. InitShortCuts merges every public static method of
 * AldaVio.Commands into the workspace list, binds that same list to the grid, and in User mode
 * hides the shortcut column and disables adding and removing. Cell edits set IsDirty. Each row
 * commit and the Save button rerun a duplicate check that marks errors on the entries and shows an
 * error count. A settings form calls GetSettings to bind and SaveSettings to sort and persist.
 * InitShortCuts must run first, because the handlers read Application and the bound list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using AldaVio.SettingsForm;

namespace AldaVio
{
    public class ucKBShortCuts : XtraUserControl, ISettingsControlPanel
    {
        private DevExpress.XtraGrid.GridControl grdShortCuts;
        private DevExpress.XtraGrid.Views.Grid.GridView grvShortCuts;
        /// <summary>
        /// Set only by InitShortCuts and null until then; the new-row, add and remove handlers all
        /// read it.
        /// </summary>
        internal Workspace Application;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn colCommandName;
        private DevExpress.XtraGrid.Columns.GridColumn colCommandAlt;
        private DevExpress.XtraGrid.Columns.GridColumn colShortCutAlt;
        private DevExpress.XtraGrid.Columns.GridColumn colMethodName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraEditors.SimpleButton cmdSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemSave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleLabelItem labelHint;
        private DevExpress.XtraEditors.SimpleButton cmdFocused;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemFocused;
        private DevExpress.XtraEditors.SimpleButton ClearShortCuts;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemClear;
        /// <summary>
        /// The designer gives this the CommandInfo type so the grid knows its columns;
        /// InitShortCuts replaces it with the workspace's List&lt;CommandInfo&gt;, which Sort and
        /// the duplicate check cast back.
        /// </summary>
        private System.Windows.Forms.BindingSource commandInfoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDescriptionMerged;

        public ucKBShortCuts()
        {
            InitializeComponent();
        }

        private void ucKBShortCuts_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A null workspace returns at once and leaves any earlier binding in place. The editing
        /// options are set again on every call because removing a row calls this method again.
        /// </summary>
        public void InitShortCuts(Workspace application)
        {
            #region verify

            if (application == null)
            {
                return;
            }

            #endregion

            Application = application;
            this.commandInfoBindingSource.DataSource = GetShortcutList(Application.Commands.CommandInfos);
            this.grvShortCuts.OptionsBehavior.Editable = true;
            this.grvShortCuts.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;

            // Outside User mode the grid stays fully editable, new rows included.
            if (application.AppMode != AppModes.User)
            {
                return;
            }

            // Read_Only is looked up and null-checked, but ShortCut and MethodName are indexed
            // directly, so those columns must exist.
            DevExpress.XtraGrid.Columns.GridColumn readOnlyColumn = this.grvShortCuts.Columns["Read_Only"];
            if (readOnlyColumn != null)
            {
                readOnlyColumn.Visible = false;
            }
            this.grvShortCuts.Columns["ShortCut"].Visible = false;
            this.grvShortCuts.Columns["MethodName"].OptionsColumn.ReadOnly = true;
            // In User mode there is no new-item row and both buttons are off, so users can only
            // edit cells in existing rows.
            this.grvShortCuts.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            this.cmdFocused.Enabled = false;
            this.ClearShortCuts.Enabled = false;
        }

        /// <summary>
        /// Set by any cell edit and cleared nowhere here; SaveSettings writes only while it is
        /// true.
        /// </summary>
        public bool IsDirty
        {
            get;
            set;
        }

        private void commandInfoBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {

        }

        private void grvShortCuts_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// This adds every public static method of AldaVio.Commands that is not already present,
        /// then sorts the list in place. The caller passes the workspace's own list, so that list
        /// grows and is reordered too. Contains depends on how CommandInfo defines equality.
        /// </summary>
        private List<CommandInfo> GetShortcutList(List<CommandInfo> commandInfosToMerge)
        {
            string appdir = AldaVio.CommonPaths.Paths.AppDir();
     
            List<CommandInfo> toreturn = new List<CommandInfo>();
            string classname = "AldaVio.Commands";
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            foreach (System.Reflection.MethodInfo method in assembly.GetType(classname).GetMethods())
            {
                // GetMethods without flags also returns inherited public instance methods such as
                // ToString; the IsStatic test drops them.
                if (method.IsStatic && method.IsPublic &&       //only public static memebers considered
                    method.MemberType == System.Reflection.MemberTypes.Method) //we only care about the methods!
                {
                    // Both constructor arguments are the method name, so a merged entry starts
                    // with no shortcut or alternate command.
                    CommandInfo cinf = new CommandInfo(method.Name, method.Name);
                    if (!commandInfosToMerge.Contains(cinf))
                        commandInfosToMerge.Add(cinf);
                }
            }
            foreach (CommandInfo cmd in commandInfosToMerge)
                Console.WriteLine(cmd.MethodName);

            CommandInfoComparer c = new CommandInfoComparer();
            commandInfosToMerge.Sort(c);
            foreach (CommandInfo cmd in commandInfosToMerge)
                Console.WriteLine(cmd.MethodName);

            return commandInfosToMerge;
        }

        /// <summary>
        /// Puts the shown command list in method name order; the list is a plain list, which takes
        /// no sort string, so it is sorted itself and shown again.
        /// </summary>
        public void Sort()
        {
            ((List<CommandInfo>)this.commandInfoBindingSource.DataSource).Sort(new CommandInfoComparer());
            // ResetBindings(false) tells the grid that the list's contents changed but its schema
            // did not.
            this.commandInfoBindingSource.ResetBindings(false);
            this.commandInfoBindingSource.EndEdit();
        }

        /// <summary>
        /// Clears every entry's errors, then compares each pair both ways, so each side of a clash
        /// is flagged and counted. For example, A and B both on one shortcut gives wrongs = 2, and
        /// three entries sharing one gives 6. Entries with the same MethodName are never compared.
        /// Empty shortcuts or alternates on the outer entry are not checked.
        /// </summary>
        private void ClearShortCutsClicked()
        {
            List<CommandInfo> tc = commandInfoBindingSource.DataSource as List<CommandInfo>;
            if (tc != null)
            {
              foreach (CommandInfo cInfo in tc)//loop through all commands
              {
                  cInfo.ClearErrors();//clear command errors
              }// now all commands are free from errors.
              
                //now check all commands for holding unique key combinations
              int wrongs=0;
              foreach (CommandInfo cInfo in tc)//loop through all commands   
              {
                  foreach (CommandInfo _cInfo in tc)//loop again (second loop)
                  {
                      if (cInfo.MethodName == _cInfo.MethodName)//skip the command itself
                      {
                          continue;
                      }
                      if (!string.IsNullOrEmpty(cInfo.ShortCut))//check if there is empty shortcut for first time
                      {
                          if (cInfo.ShortCut == _cInfo.ShortCut)//check second time
                          {
                              cInfo.SetColumnError("ShortCut", "Shortcut are same for " + _cInfo.MethodName);//set warning
                              // If an entry clashes on both fields, the later assignment leaves
                              // ErrorString as the command message, and wrongs counts both
                              // clashes.
                              cInfo.ErrorString = "Duplicate shortcut";
                              wrongs++;
                          }
                      }
                      if (!string.IsNullOrEmpty(cInfo.CommandAlt))
                      {
                          if (cInfo.CommandAlt == _cInfo.CommandAlt)//check if alt command is used twice
                          {
                              cInfo.SetColumnError("ShortcutAlt", "Command and shortcut are same" + _cInfo.MethodName);
                              cInfo.ErrorString = "Duplicate command";
                              wrongs++;
                          }
                      }
                  }
              }
              // The count replaces the starting hint text. It is formatted before translation, so
              // TR receives the text with the number already in it.
              labelHint.Text = AldaVio.Translation.xlate.TR(string.Format("Errors: {0}", wrongs.ToString()));
            }
            
        }

        /// <summary>
        /// Reruns the whole-list check on every row commit and refreshes so the new error marks
        /// show. e.Valid is left unchanged, so rows with duplicates are still accepted.
        /// </summary>
        private void grvShortCuts_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            ClearShortCutsClicked();
            grdShortCuts.Refresh();
        }

        private void UcKbShortCutsLoad(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only runs the check; writing to storage happens in SaveSettings.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            ClearShortCutsClicked();
        }

        private void GridView1InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // A newly started row is in the workspace command list straight away, so it appears
            // there even before it is filled in. The grid is bound to that list and has added the
            // row already; it is added here only when missing.
            CommandInfo info = grvShortCuts.GetRow(e.RowHandle) as CommandInfo;
            // GetRow returns null when the handle has no CommandInfo behind it, and then nothing
            // is added.
            if (info != null)
            {
                if (!Application.Commands.CommandInfos.Contains(info))
                    Application.Commands.CommandInfos.Add(info);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Disabled in User mode.
        /// </summary>
        private void cmdFocused_Click(object sender, EventArgs e)
        {
            frmShortCut shortCut = new frmShortCut(Application);
            // Any result other than Cancel refreshes the grid, since the dialog works on the same
            // workspace and may have changed its commands.
            if (shortCut.ShowDialog() != DialogResult.Cancel)
            {
                grdShortCuts.RefreshDataSource();
            }
        }

        private void ClearShortCuts_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(AldaVio.Translation.xlate.TR("Want to remove shortcut focused row?"), AldaVio.Translation.xlate.TR("Confirm"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // With no focused row, GetRow yields null and nothing is removed.
            CommandInfo info = this.grvShortCuts.GetRow(this.grvShortCuts.FocusedRowHandle) as CommandInfo;
            if (info == null)
            {
                return;
            }

            this.Application.Commands.UnRegisterCommand(info);
            // Rebinds the list and reapplies the merge, the editing options and the User mode
            // limits after the removal.
            InitShortCuts(Application);
        }

        /// <summary>
        /// ws is ignored and Workspace.Current is saved. IsDirty becomes true only through grid
        /// edits, which need the list bound, so the cast in Sort finds a list. Sorting first makes
        /// the stored order follow CommandInfoComparer.
        /// </summary>
        public void SaveSettings(Workspace ws)
        {
            if (IsDirty)
            {
                Sort();
                AldaVio.Workspace.Current.Commands.SaveCommandInfos();
            }
        }

        public void GetSettings(Workspace ws)
        {
            // ws is ignored, and the current workspace is bound instead.
            InitShortCuts(AldaVio.Workspace.Current);
        }

        public void RestoreDefaults(Workspace ws)
        {

        }

        /// <summary>
        /// components owns the binding source, so disposing it here releases the binding as well.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdShortCuts = new DevExpress.XtraGrid.GridControl();
            this.commandInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvShortCuts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCommandName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCommandAlt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShortCutAlt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMethodName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescriptionMerged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ClearShortCuts = new DevExpress.XtraEditors.SimpleButton();
            this.cmdFocused = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelHint = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemFocused = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemClear = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdShortCuts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvShortCuts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFocused)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemClear)).BeginInit();
            this.SuspendLayout();
            // 
            // grdShortCuts
            // 
            this.grdShortCuts.DataSource = this.commandInfoBindingSource;
            this.grdShortCuts.Location = new System.Drawing.Point(8, 8);
            this.grdShortCuts.MainView = this.grvShortCuts;
            this.grdShortCuts.Name = "grdShortCuts";
            this.grdShortCuts.Size = new System.Drawing.Size(617, 254);
            this.grdShortCuts.TabIndex = 0;
            this.grdShortCuts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvShortCuts});
            // 
            // commandInfoBindingSource
            // 
            this.commandInfoBindingSource.DataSource = typeof(CommandInfo);
            // 
            // grvShortCuts
            // 
            this.grvShortCuts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCommandName,
            this.colCommandAlt,
            this.colShortCutAlt,
            this.colMethodName,
            this.colDescription,
            this.colDescriptionMerged});
            this.grvShortCuts.GridControl = this.grdShortCuts;
            this.grvShortCuts.Name = "grvShortCuts";
            this.grvShortCuts.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.grvShortCuts.OptionsView.ShowAutoFilterRow = true;
            this.grvShortCuts.OptionsView.ShowGroupPanel = false;
            this.grvShortCuts.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvShortCuts_CellValueChanged);
            this.grvShortCuts.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.GridView1InitNewRow);
            this.grvShortCuts.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grvShortCuts_ValidateRow);
            // 
            // colCommandName
            // 
            this.colCommandName.Caption = "Command Name";
            this.colCommandName.FieldName = "MethodName";
            this.colCommandName.Name = "colCommandName";
            this.colCommandName.Visible = true;
            this.colCommandName.VisibleIndex = 0;
            this.colCommandName.Width = 112;
            // 
            // colCommandAlt
            // 
            this.colCommandAlt.Caption = "Command";
            this.colCommandAlt.FieldName = "CommandAlt";
            this.colCommandAlt.Name = "colCommandAlt";
            this.colCommandAlt.Visible = true;
            this.colCommandAlt.VisibleIndex = 1;
            this.colCommandAlt.Width = 99;
            // 
            // colShortCutAlt
            // 
            this.colShortCutAlt.Caption = "Shortcut";
            this.colShortCutAlt.FieldName = "ShortCut";
            this.colShortCutAlt.Name = "colShortCutAlt";
            this.colShortCutAlt.Visible = true;
            this.colShortCutAlt.VisibleIndex = 2;
            this.colShortCutAlt.Width = 99;
            // 
            // colMethodName
            // 
            this.colMethodName.Caption = "Check";
            this.colMethodName.FieldName = "MethodName";
            this.colMethodName.Name = "colMethodName";
            this.colMethodName.Visible = true;
            this.colMethodName.VisibleIndex = 3;
            this.colMethodName.Width = 99;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 99;
            // 
            // colDescriptionMerged
            // 
            this.colDescriptionMerged.Caption = "Merged Description";
            this.colDescriptionMerged.FieldName = "DescriptionMerged";
            this.colDescriptionMerged.Name = "colDescriptionMerged";
            this.colDescriptionMerged.Visible = true;
            this.colDescriptionMerged.VisibleIndex = 5;
            this.colDescriptionMerged.Width = 104;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ClearShortCuts);
            this.layoutControl.Controls.Add(this.cmdFocused);
            this.layoutControl.Controls.Add(this.cmdSave);
            this.layoutControl.Controls.Add(this.grdShortCuts);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(633, 296);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // ClearShortCuts
            // 
            this.ClearShortCuts.Location = new System.Drawing.Point(174, 266);
            this.ClearShortCuts.Name = "ClearShortCuts";
            this.ClearShortCuts.Size = new System.Drawing.Size(129, 22);
            this.ClearShortCuts.StyleController = this.layoutControl;
            this.ClearShortCuts.TabIndex = 5;
            this.ClearShortCuts.Text = "Remove Shortcut";
            this.ClearShortCuts.Click += new System.EventHandler(this.ClearShortCuts_Click);
            // 
            // cmdFocused
            // 
            this.cmdFocused.Location = new System.Drawing.Point(8, 266);
            this.cmdFocused.Name = "cmdFocused";
            this.cmdFocused.Size = new System.Drawing.Size(162, 22);
            this.cmdFocused.StyleController = this.layoutControl;
            this.cmdFocused.TabIndex = 2;
            this.cmdFocused.Text = "Add Shortcut";
            this.cmdFocused.Click += new System.EventHandler(this.cmdFocused_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(585, 266);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(40, 22);
            this.cmdSave.StyleController = this.layoutControl;
            this.cmdSave.TabIndex = 4;
            this.cmdSave.Text = "Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "Root";
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemGrid,
            this.layoutItemSave,
            this.labelHint,
            this.emptySpaceItem1,
            this.layoutItemFocused,
            this.layoutItemClear});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup.Size = new System.Drawing.Size(633, 296);
            this.layoutControlGroup.Text = "Root";
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.grdShortCuts;
            this.layoutItemGrid.CustomizationFormText = "layoutItemGrid";
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutItemGrid.Name = "layoutItemGrid";
            this.layoutItemGrid.Size = new System.Drawing.Size(621, 258);
            this.layoutItemGrid.Text = "layoutItemGrid";
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextToControlDistance = 0;
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemSave
            // 
            this.layoutItemSave.Control = this.cmdSave;
            this.layoutItemSave.CustomizationFormText = "layoutControlItem1";
            this.layoutItemSave.Location = new System.Drawing.Point(577, 258);
            this.layoutItemSave.Name = "layoutItemSave";
            this.layoutItemSave.Size = new System.Drawing.Size(44, 26);
            this.layoutItemSave.Text = "layoutItemSave";
            this.layoutItemSave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemSave.TextToControlDistance = 0;
            this.layoutItemSave.TextVisible = false;
            // 
            // labelHint
            // 
            this.labelHint.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.labelHint.AppearanceItemCaption.Options.UseForeColor = true;
            this.labelHint.AppearanceItemCaption.Options.UseTextOptions = true;
            this.labelHint.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelHint.CustomizationFormText = "simpleLabelItem1";
            this.labelHint.Location = new System.Drawing.Point(442, 258);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(135, 26);
            this.labelHint.Text = "use INSERT and  DELETE keys";
            this.labelHint.TextSize = new System.Drawing.Size(131, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(299, 258);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(143, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemFocused
            // 
            this.layoutItemFocused.Control = this.cmdFocused;
            this.layoutItemFocused.CustomizationFormText = "layoutItemFocused";
            this.layoutItemFocused.Location = new System.Drawing.Point(0, 258);
            this.layoutItemFocused.Name = "layoutItemFocused";
            this.layoutItemFocused.Size = new System.Drawing.Size(166, 26);
            this.layoutItemFocused.Text = "layoutItemFocused";
            this.layoutItemFocused.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemFocused.TextToControlDistance = 0;
            this.layoutItemFocused.TextVisible = false;
            // 
            // layoutItemClear
            // 
            this.layoutItemClear.Control = this.ClearShortCuts;
            this.layoutItemClear.CustomizationFormText = "layoutItemClear";
            this.layoutItemClear.Location = new System.Drawing.Point(166, 258);
            this.layoutItemClear.Name = "layoutItemClear";
            this.layoutItemClear.Size = new System.Drawing.Size(133, 26);
            this.layoutItemClear.Text = "layoutItemClear";
            this.layoutItemClear.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemClear.TextToControlDistance = 0;
            this.layoutItemClear.TextVisible = false;
            // 
            // ucKBShortCuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "ucKBShortCuts";
            this.Size = new System.Drawing.Size(633, 296);
            this.Load += new System.EventHandler(this.ucKBShortCuts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdShortCuts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvShortCuts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFocused)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemClear)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
