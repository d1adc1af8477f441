/*
 * A dialog that shows one vertical-grid row per name passed in and lets the user pick a value for
 * each from a drop-down filled from a global table read through the workspace's data access. The
 * caller builds it with a workspace, then calls one of the InitData overloads before showing it.
 * Each overload fills the shared combo editor first and then adds the rows. OK and Cancel only set
 * the dialog result; dictionaryView is internal, so code in the same assembly can read the chosen
 * row values afterwards.
 */
namespace AldaVio
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using AldaVio.GlobalDataAccess;

    public class frmIncomingSignalTypes : XtraForm
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private RepositoryItemLookUpEdit riglueoptions;
        private BindingSource signalTypesBindingSource;
        private BindingSource dSGlobalBindingSource;
        private LayoutControlItem dictionaryViewItem;
        private SimpleButton btnCancel;
        private LayoutControlItem btnCancelItem;
        private SimpleButton btnOk;
        private LayoutControlItem btnOkItem;
        internal VGridControl dictionaryView;
        /// <summary>
        /// One editor instance shared by every row, so each item added in InitData appears in every
        /// row's drop-down.
        /// </summary>
        private RepositoryItemComboBox riCmbSingaltypes;
        private Workspace workspace;

        /// <summary>
        /// The workspace is dereferenced in InitData, so it must not be null once either overload
        /// is called.
        /// </summary>
        public frmIncomingSignalTypes(Workspace ws)
        {
            InitializeComponent();
            this.workspace = ws;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.dictionaryView = new VGridControl();
            this.riglueoptions = new RepositoryItemLookUpEdit();
            this.signalTypesBindingSource = new BindingSource(this.components);
            this.dSGlobalBindingSource = new BindingSource(this.components);
            this.riCmbSingaltypes = new RepositoryItemComboBox();
            this.Root = new LayoutControlGroup();
            this.dictionaryViewItem = new LayoutControlItem();
            this.btnCancelItem = new LayoutControlItem();
            this.btnOkItem = new LayoutControlItem();
            ((ISupportInitialize) this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize) this.dictionaryView).BeginInit();
            ((ISupportInitialize) this.riglueoptions).BeginInit();
            ((ISupportInitialize) this.signalTypesBindingSource).BeginInit();
            ((ISupportInitialize) this.dSGlobalBindingSource).BeginInit();
            ((ISupportInitialize) this.riCmbSingaltypes).BeginInit();
            ((ISupportInitialize) this.Root).BeginInit();
            ((ISupportInitialize) this.dictionaryViewItem).BeginInit();
            ((ISupportInitialize) this.btnCancelItem).BeginInit();
            ((ISupportInitialize) this.btnOkItem).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl1.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            this.layoutControl1.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.dictionaryView);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(0x163, 0x13c);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(7, 0x120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0xa5, 0x16);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xb7, 0x120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0xa6, 0x16);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.dictionaryView.Location = new Point(7, 7);
            this.dictionaryView.Name = "dictionaryView";
            this.dictionaryView.RepositoryItems.AddRange(new RepositoryItem[] { this.riglueoptions, this.riCmbSingaltypes });
            this.dictionaryView.Size = new Size(0x156, 270);
            this.dictionaryView.TabIndex = 4;
            this.riglueoptions.AutoHeight = false;
            this.riglueoptions.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.riglueoptions.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Type", "Type", 0x1e, DevExpress.Utils.FormatType.None, "", true, HorzAlignment.Near), new LookUpColumnInfo("Description", "Description", 0x3a, DevExpress.Utils.FormatType.None, "", true, HorzAlignment.Near) });
            this.riglueoptions.DataSource = this.signalTypesBindingSource;
            this.riglueoptions.DisplayMember = "Type";
            this.riglueoptions.Name = "riglueoptions";
            this.riglueoptions.TextEditStyle = TextEditStyles.Standard;
            this.riglueoptions.ValueMember = "Type";
            this.signalTypesBindingSource.DataMember = "SignalTypes";
            this.signalTypesBindingSource.DataSource = this.dSGlobalBindingSource;
            this.dSGlobalBindingSource.DataSource = typeof(DSGlobal);
            this.riCmbSingaltypes.AutoHeight = false;
            this.riCmbSingaltypes.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.riCmbSingaltypes.Name = "riCmbSingaltypes";
            this.Root.CustomizationFormText = "config";
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.dictionaryViewItem, this.btnCancelItem, this.btnOkItem });
            this.Root.Location = new Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new Size(0x163, 0x13c);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            this.dictionaryViewItem.Control = this.dictionaryView;
            this.dictionaryViewItem.CustomizationFormText = "dictionaryViewItem";
            this.dictionaryViewItem.Location = new Point(0, 0);
            this.dictionaryViewItem.Name = "dictionaryViewItem";
            this.dictionaryViewItem.Size = new Size(0x161, 0x119);
            this.dictionaryViewItem.Text = "dictionaryViewItem";
            this.dictionaryViewItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.dictionaryViewItem.TextSize = new Size(0, 0);
            this.dictionaryViewItem.TextToControlDistance = 0;
            this.dictionaryViewItem.TextVisible = false;
            this.btnCancelItem.Control = this.btnCancel;
            this.btnCancelItem.CustomizationFormText = "btnCancel";
            this.btnCancelItem.Location = new Point(0xb0, 0x119);
            this.btnCancelItem.Name = "btnCancel";
            this.btnCancelItem.Size = new Size(0xb1, 0x21);
            this.btnCancelItem.Text = "btnCancel";
            this.btnCancelItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.btnCancelItem.TextSize = new Size(0, 0);
            this.btnCancelItem.TextToControlDistance = 0;
            this.btnCancelItem.TextVisible = false;
            this.btnOkItem.Control = this.btnOk;
            this.btnOkItem.CustomizationFormText = "btnAdd";
            this.btnOkItem.Location = new Point(0, 0x119);
            this.btnOkItem.Name = "btnAdd";
            this.btnOkItem.Size = new Size(0xb0, 0x21);
            this.btnOkItem.Text = "btnOk";
            this.btnOkItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.btnOkItem.TextSize = new Size(0, 0);
            this.btnOkItem.TextToControlDistance = 0;
            this.btnOkItem.TextVisible = false;
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x163, 0x13c);
            base.Controls.Add(this.layoutControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmIncomingSignalTypes";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Signal Types";
            base.Load += new EventHandler(this.frmIncomingSignalTypes_Load);
            ((ISupportInitialize) this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize) this.dictionaryView).EndInit();
            ((ISupportInitialize) this.riglueoptions).EndInit();
            ((ISupportInitialize) this.signalTypesBindingSource).EndInit();
            ((ISupportInitialize) this.dSGlobalBindingSource).EndInit();
            ((ISupportInitialize) this.riCmbSingaltypes).EndInit();
            ((ISupportInitialize) this.Root).EndInit();
            ((ISupportInitialize) this.dictionaryViewItem).EndInit();
            ((ISupportInitialize) this.btnCancelItem).EndInit();
            ((ISupportInitialize) this.btnOkItem).EndInit();
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmIncomingSignalTypes_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitData(List<string> CommunitySignalTypes)
        {
            // When data access is not connected, nothing is added, and the dialog shows an empty
            // grid.
            if (Status.DataAccessIsConnected("frmIncomingSignalTypes_InitData"))
            {
                this.workspace.DataAccess.GlobalSignalTypesCollection.QueryReset();
                this.workspace.DataAccess.GlobalSignalTypesCollection.LoadAll();
                // The sort is set before enumerating, so drop-down items are added in ascending
                // Type order.
                this.workspace.DataAccess.GlobalSignalTypesCollection.Sort = "Type ASC";
                foreach (SignalTypes types in this.workspace.DataAccess.GlobalSignalTypesCollection)
                {
                    this.riCmbSingaltypes.Items.Add(types.Type.ToString());
                }
                foreach (string str in CommunitySignalTypes)
                {
                    // Name, caption and starting value all come from the same string; "A" yields a
                    // row captioned "A" with "A" preselected. Repeated names or repeated InitData
                    // calls add repeated rows and items.
                    EditorRow row = new EditorRow();
                    row.Name = str;
                    row.Properties.Caption = row.Name;
                    row.Properties.Value = str;
                    row.Properties.RowEdit = this.riCmbSingaltypes;
                    this.dictionaryView.Rows.Add(row);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitData(List<string> CommunitySignalTypes, bool isConnectors)
        {
            if (Status.DataAccessIsConnected("frmIncomingSignalTypes_InitData"))
            {
                this.workspace.DataAccess.GlobalConnectorsCollection.QueryReset();
                this.workspace.DataAccess.GlobalConnectorsCollection.LoadAll();
                this.workspace.DataAccess.GlobalConnectorsCollection.Sort = "Connector ASC";
                foreach (Connectors connectors in this.workspace.DataAccess.GlobalConnectorsCollection)
                {
                    this.riCmbSingaltypes.Items.Add(connectors.Connector.ToString());
                }
                foreach (string str in CommunitySignalTypes)
                {
                    EditorRow row = new EditorRow();
                    row.Name = str;
                    row.Properties.Caption = row.Name;
                    row.Properties.Value = str;
                    row.Properties.RowEdit = this.riCmbSingaltypes;
                    this.dictionaryView.Rows.Add(row);
                }
            }
        }
    }
}
