using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using AldaVio.Plugins;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class PluginManager
    {
        /// <summary>
        /// Three lists (loaded, unloaded and enumerated plug-ins) above one row of buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlGroup4 = new LayoutControlGroup();
            this.layoutControlGroup5 = new LayoutControlGroup();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.btnRescan = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new PictureBox();
            this.gridLoaded = new GridControl();
            this.gridViewLoaded = new GridView();
            this.gridViewLoaded2 = new GridView();
            this.gridUnloaded = new GridControl();
            this.gridViewUnloaded = new GridView();
            this.gridEnumerated = new GridControl();
            this.gridViewEnumerated = new GridView();
            this.bindingSourceLoaded = new BindingSource(this.components);
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.splitterItem1 = new SplitterItem();
            this.splitterItem2 = new SplitterItem();

            this.gridLoaded.MainView = this.gridViewLoaded;
            this.gridLoaded.ViewCollection.Add(this.gridViewLoaded2);
            this.gridUnloaded.MainView = this.gridViewUnloaded;
            this.gridEnumerated.MainView = this.gridViewEnumerated;

            this.simpleButton1.Text = xlate.TR("Load");
            this.simpleButton2.Text = xlate.TR("Unload");
            this.simpleButton3.Text = xlate.TR("Open");
            this.simpleButton4.Text = xlate.TR("Run Command");
            this.simpleButton5.Text = xlate.TR("Close");
            this.btnRescan.Text = xlate.TR("Install");
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;

            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup2.Text = xlate.TR("Loaded plug-ins");
            this.layoutControlGroup3.Text = xlate.TR("Unloaded plug-ins");
            this.layoutControlGroup5.Text = xlate.TR("Plug-in assemblies");
            this.layoutControlGroup4.TextVisible = false;
            this.layoutControlGroup1.AddItem(this.layoutControlGroup2);
            this.layoutControlGroup1.AddItem(this.splitterItem1);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup3);
            this.layoutControlGroup1.AddItem(this.splitterItem2);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup5);
            this.layoutControlGroup1.AddItem(this.layoutControlGroup4);
            this.layoutControlItem6 = NewItem(this.layoutControlGroup2, this.gridLoaded);
            this.layoutControlItem7 = NewItem(this.layoutControlGroup3, this.gridUnloaded);
            this.layoutControlItem10 = NewItem(this.layoutControlGroup5, this.gridEnumerated);
            this.layoutControlItem3 = NewItem(this.layoutControlGroup4, this.pictureBox1);
            this.layoutControlGroup4.AddItem(this.emptySpaceItem1);
            this.layoutControlItem1 = NewItem(this.layoutControlGroup4, this.simpleButton1);
            this.layoutControlItem2 = NewItem(this.layoutControlGroup4, this.simpleButton2);
            this.layoutControlItem4 = NewItem(this.layoutControlGroup4, this.simpleButton3);
            this.layoutControlItem5 = NewItem(this.layoutControlGroup4, this.simpleButton4);
            this.layoutControlItem9 = NewItem(this.layoutControlGroup4, this.btnRescan);
            this.layoutControlGroup4.AddItem(this.emptySpaceItem2);
            this.layoutControlItem8 = NewItem(this.layoutControlGroup4, this.simpleButton5);

            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.layoutControl1);
            this.Name = "PluginManager";
            this.Text = xlate.TR("Plug-in Manager");
            this.StartPosition = FormStartPosition.CenterParent;
        }

        static LayoutControlItem NewItem(LayoutControlGroup group, Control control)
        {
            LayoutControlItem item = new LayoutControlItem();
            item.Control = control;
            item.TextVisible = false;
            group.AddItem(item);
            return item;
        }

        static void PrepareForm(Form form)
        {
            form.SuspendLayout();
        }

        static void CompleteForm(Form form)
        {
            form.ResumeLayout(false);
            form.PerformLayout();
        }

        /// <summary>
        /// Gives each list one column per plug-in description field and wires the buttons and lists.
        /// </summary>
        private void SetupControls()
        {
            PropertyInfo[] fields = typeof(PluginInfo).GetProperties();
            AddColumns(gridViewLoaded, "loadedColumn", 17, fields);
            AddColumns(gridViewUnloaded, "unloadedColumn", 17, fields);
            AddColumns(gridViewEnumerated, "enumeratedColumn", 18, fields);

            simpleButton1.Click += btnLoad_Click;
            simpleButton2.Click += btnUnload_Click;
            simpleButton3.Click += btnOpenPlugin_Click;
            simpleButton4.Click += btnRunCommand_Click;
            simpleButton5.Click += btnClose_Click;
            btnRescan.Click += btnInstallPlugins_Click;
            gridLoaded.Click += gridControl_Click;
            gridUnloaded.Click += unloadedGridControl_Click;
            gridViewLoaded.FocusedRowChanged += gridView_FocusedRowChanged;
            gridViewEnumerated.FocusedRowChanged += popUpMenu_FocusedRowChanged;
            Load += PluginManager_Load;
        }

        /// <summary>
        /// Makes the columns prefix1..prefixN of a list, the first ones showing the description fields.
        /// </summary>
        void AddColumns(GridView view, string prefix, int count, PropertyInfo[] fields)
        {
            for (int i = 0; i < count; i++)
            {
                GridColumn column = new GridColumn();
                if (i < fields.Length)
                {
                    column.FieldName = fields[i].Name;
                    column.Caption = fields[i].Name;
                    column.Visible = true;
                }
                view.Columns.Add(column);
                GetType().GetField(prefix + (i + 1), BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, column);
            }
        }
    }
}
