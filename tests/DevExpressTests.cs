using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>
    /// The DevExpress stand-in under Xvfb, with forms built the way the project's designer code builds them.
    /// (The project's own forms do not compile yet; once one does, these jobs move onto it.)
    /// </summary>
    public class DevExpressTests
    {
        // A form laid out like the project's designer forms: a layout control with editors and a button,
        // and a bar manager with one bar.
        class EditForm : XtraForm
        {
            public readonly BarManager barManager1;
            public readonly Bar bar1 = new Bar();
            public readonly BarButtonItem bbSave = new BarButtonItem();
            public readonly BarDockControl barDockControlTop = new BarDockControl();
            public readonly LayoutControl layoutControl1 = new LayoutControl();
            public readonly LayoutControlGroup layoutControlGroup1 = new LayoutControlGroup();
            public readonly LayoutControlItem layoutControlItem1 = new LayoutControlItem();
            public readonly LayoutControlItem layoutControlItem2 = new LayoutControlItem();
            public readonly TextEdit txtName = new TextEdit();
            public readonly SimpleButton btnApply = new SimpleButton();
            public string Saved, Applied;

            public EditForm()
            {
                barManager1 = new BarManager(new System.ComponentModel.Container());
                ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
                layoutControl1.SuspendLayout();
                barManager1.Bars.AddRange(new Bar[] { bar1 });
                barManager1.DockControls.Add(barDockControlTop);
                barManager1.Form = this;
                barManager1.Items.AddRange(new BarItem[] { bbSave });
                bar1.BarName = "Tools";
                bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(bbSave) });
                bbSave.Caption = "Save";
                bbSave.ItemClick += (s, e) => Saved = (string)txtName.EditValue;
                barDockControlTop.Dock = DockStyle.Top;
                layoutControl1.Controls.Add(txtName);
                layoutControl1.Controls.Add(btnApply);
                layoutControl1.Dock = DockStyle.Fill;
                layoutControl1.Root = layoutControlGroup1;
                txtName.Location = new System.Drawing.Point(60, 12);
                txtName.StyleController = layoutControl1;
                btnApply.Location = new System.Drawing.Point(12, 40);
                btnApply.Text = "Apply";
                btnApply.Click += (s, e) => Applied = txtName.Text;
                layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
                layoutControlItem1.Control = txtName;
                layoutControlItem1.Text = "Name";
                layoutControlItem2.Control = btnApply;
                layoutControlItem2.TextVisible = false;
                Controls.Add(layoutControl1);
                Controls.Add(barDockControlTop);
                ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
                layoutControl1.ResumeLayout(false);
            }
        }

        [Fact]
        public void BarItemAndButtonClicksRunTheFormHandlers()
        {
            using (EditForm f = new EditForm())
            {
                f.Show();
                Application.DoEvents();
                TextBox box = f.txtName.Controls.OfType<TextBox>().Single();
                box.Text = "Rack 12";

                ToolStrip strip = f.barDockControlTop.Controls.OfType<ToolStrip>().Single();
                strip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Save").PerformClick();
                f.btnApply.Controls.OfType<Button>().Single().PerformClick();

                Assert.Equal("Rack 12", f.Saved);
                Assert.Equal("Rack 12", f.Applied);
                Assert.True(f.txtName.Visible && f.btnApply.Visible && strip.Visible);
            }
        }

        [Fact]
        public void CellEditedInTheGridChangesTheBoundTable()
        {
            DataTable table = new DataTable("Cables");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Length", typeof(int));
            table.Rows.Add("C1", 10);
            table.Rows.Add("C2", 20);

            using (Form f = new Form())
            {
                GridControl grid = new GridControl { Dock = DockStyle.Fill };
                GridView view = new GridView();
                GridColumn colName = new GridColumn { FieldName = "Name", Caption = "Name", Visible = true, VisibleIndex = 0 };
                GridColumn colLength = new GridColumn { FieldName = "Length", Caption = "Length", Visible = true, VisibleIndex = 1 };
                view.Columns.AddRange(new[] { colName, colLength });
                grid.MainView = view;
                grid.DataSource = table;
                f.Controls.Add(grid);
                int changedRow = -1;
                view.CellValueChanged += (s, e) => changedRow = e.RowHandle;
                f.Show();
                Application.DoEvents();

                DataGridView dgv = grid.Controls.OfType<DataGridView>().Single();
                dgv.CurrentCell = dgv.Rows[1].Cells[1];
                Assert.Equal(1, view.FocusedRowHandle);
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "35";
                dgv.EndEdit();
                view.UpdateCurrentRow();

                Assert.Equal(35, table.Rows[1]["Length"]);
                Assert.Equal(1, changedRow);
                Assert.Equal(35, view.GetRowCellValue(1, colLength));
            }
        }

        [Fact]
        public void CellEditedInTheGridChangesTheBoundDalEntity()
        {
            AldaVio.ProjectFile.DAL.DrawingsCollection drawings = new AldaVio.ProjectFile.DAL.DrawingsCollection();
            drawings.AddNew().DrawingName = "Rack room";
            drawings.AddNew().DrawingName = "Stage";

            using (Form f = new Form())
            {
                GridControl grid = new GridControl { Dock = DockStyle.Fill };
                GridView view = new GridView();
                GridColumn colName = new GridColumn { FieldName = "DrawingName", Visible = true, VisibleIndex = 0 };
                view.Columns.Add(colName);
                grid.MainView = view;
                grid.DataSource = drawings;
                f.Controls.Add(grid);
                f.Show();
                Application.DoEvents();

                DataGridView dgv = grid.Controls.OfType<DataGridView>().Single();
                dgv.CurrentCell = dgv.Rows[1].Cells[0];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "Stage left";
                dgv.EndEdit();
                view.UpdateCurrentRow();

                Assert.Equal("Stage left", ((AldaVio.ProjectFile.DAL.Drawings)view.GetRow(1)).DrawingName);
                Assert.Equal("Rack room", ((AldaVio.ProjectFile.DAL.Drawings)view.GetRow(0)).DrawingName);
            }
        }
    }
}
