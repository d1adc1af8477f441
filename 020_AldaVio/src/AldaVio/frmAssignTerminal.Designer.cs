using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace AldaVio
{
    // Written anew: the designer part of this form was missing. Fields are those declared in
    // frmAssignTerminal.cs; only the controls the code uses are built, laid out plainly.
    public partial class frmAssignTerminal
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            systemsBindingSource = new BindingSource(components);
            inputsBindingSource = new BindingSource(components);
            outputsBindingSource = new BindingSource(components);
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
            layoutControlGroup1 = layoutControl1.Root;
            lookUpEdit1 = new LookUpEdit();
            lookUpEdit1.Properties.DataSource = systemsBindingSource;
            lookUpEdit1.Properties.DisplayMember = "Sysname";
            lookUpEdit1.Properties.ValueMember = "SysNameGUID";
            lookUpEdit1.EditValueChanged += new EventHandler(OnChange);
            checkEdit1 = new CheckEdit { Text = "Remember System" };
            checkEdit2 = new CheckEdit { Text = "Use Existing Ports" };
            checkEdit3 = new CheckEdit { Text = "Update Cables" };
            gridControl1 = new GridControl { DataSource = inputsBindingSource };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            gridControl2 = new GridControl { DataSource = outputsBindingSource };
            gridView2 = new GridView();
            gridControl2.MainView = gridView2;
            simpleButton1 = new SimpleButton { Text = "Insert" };
            simpleButton1.Click += new EventHandler(btnInsert_Click);
            simpleButton2 = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            layoutControlGroup2 = new LayoutControlGroup { Text = "Inputs" };
            layoutControlGroup3 = new LayoutControlGroup { Text = "Outputs" };
            layoutControlGroup1.AddItem("System", lookUpEdit1);
            layoutControlGroup1.AddItem("", checkEdit1);
            layoutControlGroup1.AddItem("", checkEdit2);
            layoutControlGroup1.AddItem("", checkEdit3);
            layoutControlGroup1.AddItem(layoutControlGroup2);
            layoutControlGroup1.AddItem(layoutControlGroup3);
            layoutControlGroup2.AddItem("", gridControl1);
            layoutControlGroup3.AddItem("", gridControl2);
            layoutControlGroup1.AddItem("", simpleButton1);
            layoutControlGroup1.AddItem("", simpleButton2);
            Controls.Add(layoutControl1);
            CancelButton = simpleButton2;
            ClientSize = new System.Drawing.Size(600, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Assign Terminal";
            Load += new EventHandler(frmAssignTerminal_Load);
        }
    }
}
