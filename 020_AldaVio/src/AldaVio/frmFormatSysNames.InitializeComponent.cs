namespace AldaVio
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// The format lookup and the parts grid fill the form; the buttons stand at the bottom.
    /// </summary>
    public partial class frmFormatSysNames : XtraForm
    {
        private Dictionary<string, string> nameFormats = new Dictionary<string, string>();
        private Dictionary<string, string> systemFormats = new Dictionary<string, string>();
        private Dictionary<string, string> formatTokens = new Dictionary<string, string>();
        private Dictionary<string, string> fieldSamples = new Dictionary<string, string>();
        private string previousFormatName;
        private string previousFormatMask;
        private TextEdit txtComplexFormat = new TextEdit();
        private LabelControl lblSimpleFormat = new LabelControl();
        private LabelControl lblExample = new LabelControl();
        private LabelControl lblMatchedExample = new LabelControl();

        /// <summary>
        /// Docked controls added later sit further out. The fill grid goes in first and takes the
        /// space left, the menu strip goes in last and takes the top edge, and the buttons take the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEditFormat = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.bindingSource1 = new BindingSource(this.components);
            this.bindingSource2 = new BindingSource(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this.helpProvider1 = new HelpProvider();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem("New");
            this.toolStripMenuItem2 = new ToolStripMenuItem("Save");
            this.toolStripMenuItem3 = new ToolStripMenuItem("Import parameters");
            this.toolStripMenuItem4 = new ToolStripMenuItem("Close");
            this.lookUpEditFormat = new LookUpEdit { Dock = DockStyle.Top };
            this.gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.memoEdit1 = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.simpleButton1 = new SimpleButton { Text = "OK" };
            this.cancelButton = new SimpleButton { Text = "Cancel" };
            this.applyButton = new SimpleButton { Text = "Apply" };
            this.simpleButton2 = new SimpleButton { Text = "Validate" };
            this.simpleButton3 = new SimpleButton { Text = "Import" };
            FlowLayoutPanel labels = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 24 };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            labels.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.labelControl5 });
            buttons.Controls.AddRange(new Control[] { this.cancelButton, this.simpleButton1, this.applyButton, this.simpleButton2, this.simpleButton3 });
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.DataSource = this.bindingSource2;
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemComboBox1, this.repositoryItemComboBox2, this.repositoryItemComboBox3, this.repositoryItemButtonEditFormat });
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4 });
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsbNew_Click);
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbSave_Click);
            this.toolStripMenuItem3.Click += new System.EventHandler(this.importParametersToolStripMenuItem_Click);
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbClose_Click);
            this.lookUpEditFormat.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // Up adds a format, Down deletes the shown one (lookUpFormat_ButtonClick).
            this.lookUpEditFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down) });
            this.lookUpEditFormat.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpFormat_ButtonClick);
            this.repositoryItemButtonEditFormat.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditFormat_ButtonClick);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvFields_CustomRowCellEdit);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            this.simpleButton2.Click += new System.EventHandler(this.btnValidate_Click);
            this.simpleButton3.Click += new System.EventHandler(this.btnImport_Click);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(labels);
            this.Controls.Add(this.lookUpEditFormat);
            this.Controls.Add(buttons);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "frmFormatSysNames";
            this.Text = "Format sys-names";
            this.Load += new System.EventHandler(this.frmFormatSysNames_Load);
            this.Shown += new System.EventHandler(this.frmFormatSysNames_Shown);
        }
    }
}
