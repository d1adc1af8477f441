using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace AldaVio
{
    // Written anew for the control set declared in frmAutoBlock.cs (the one the code uses);
    // frmAutoBlock.Designer.cs holds the controls of another dialog and stays out of the build.
    public partial class frmAutoBlock
    {
        private SpinEdit spinHorizontalSpace;
        private SpinEdit spinVerticalSpace;
        private ComboBoxEdit cbeSysOffset;
        /// <summary>
        /// Despite its name, this spin box is laid out under the caption Max Columns, not text
        /// size.
        /// </summary>
        private SpinEdit TextSize;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
            layoutControlGroup1 = layoutControl1.Root;
            tabbedControlGroup1 = new TabbedControlGroup();
            layoutControlGroup2 = new LayoutControlGroup { Text = "Systems" };
            layoutControlGroup3 = new LayoutControlGroup { Text = "Signal Types" };
            layoutControlGroup4 = new LayoutControlGroup { Text = "Spacing" };
            layoutControlGroup5 = new LayoutControlGroup { Text = "Drawing" };
            lstAvailableSystems = new ListBoxControl();
            lstSelectedSystems = new ListBoxControl();
            cboLocation = new ComboBoxEdit();
            simpleButton2 = new SimpleButton { Text = "Select" };
            simpleButton2.Click += new EventHandler(btnSelectSystem_Click);
            simpleButton3 = new SimpleButton { Text = "Select All" };
            simpleButton3.Click += new EventHandler(btnSelectAllSystem_Click);
            simpleButton4 = new SimpleButton { Text = "Deselect All" };
            simpleButton4.Click += new EventHandler(btnDeselectAllSystem_Click);
            chkSignalTypes = new CheckedListBoxControl();
            chkAllSignalTypes = new CheckEdit { Text = "All Signal Types" };
            simpleButton5 = new SimpleButton { Text = "Select All" };
            simpleButton5.Click += new EventHandler(btnSelectAll_Click);
            simpleButton6 = new SimpleButton { Text = "Deselect All" };
            simpleButton6.Click += new EventHandler(btnDeselectAll_Click);
            rgNamingMode = new RadioGroup();
            foreach (string mode in new[] { "Functional Block", "Concept Low Detail", "Concept High Detail", "Mechanical Front Elevation", "Mechanical Plan View" })
                rgNamingMode.Properties.Items.Add(new RadioGroupItem(rgNamingMode.Properties.Items.Count, mode));
            rgNamingMode.SelectedIndexChanged += new EventHandler(rgNamingMode_SelectedIndexChanged);
            spinHorizontalSpace = new SpinEdit();
            spinVerticalSpace = new SpinEdit();
            cbeSysOffset = new ComboBoxEdit { Text = "0" };
            spinEdit5 = new SpinEdit();
            TextSize = new SpinEdit();
            buttonEdit1 = new ButtonEdit { Text = "0,0" };
            // Passed as BuildProjectSystemsInDrawing's PullFromProjectCablesDBOnly and SortDisplayOrder.
            checkEdit2 = new CheckEdit { Text = "Ports from the project's cables only" };
            checkEdit3 = new CheckEdit { Text = "Sort ports by display order" };
            progressBarControl1 = new ProgressBarControl();
            simpleButton7 = new SimpleButton { Text = "Create" };
            simpleButton7.Click += new EventHandler(btnCreate_Click);

            layoutControlGroup1.AddItem(tabbedControlGroup1);
            tabbedControlGroup1.TabPages.Add(layoutControlGroup2);
            tabbedControlGroup1.TabPages.Add(layoutControlGroup3);
            layoutControlGroup2.AddItem("Location", cboLocation);
            layoutControlGroup2.AddItem("Available", lstAvailableSystems);
            layoutControlGroup2.AddItem("", simpleButton2);
            layoutControlGroup2.AddItem("", simpleButton3);
            layoutControlGroup2.AddItem("", simpleButton4);
            layoutControlGroup2.AddItem("Selected", lstSelectedSystems);
            layoutControlGroup3.AddItem("", chkAllSignalTypes);
            layoutControlGroup3.AddItem("", chkSignalTypes);
            layoutControlGroup3.AddItem("", simpleButton5);
            layoutControlGroup3.AddItem("", simpleButton6);
            layoutControlGroup1.AddItem("Creation Mode", rgNamingMode);
            layoutControlGroup1.AddItem(layoutControlGroup4);
            layoutControlGroup4.AddItem("Horizontal Space", spinHorizontalSpace);
            layoutControlGroup4.AddItem("Vertical Space", spinVerticalSpace);
            layoutControlGroup4.AddItem("System Offset", cbeSysOffset);
            layoutControlGroup1.AddItem(layoutControlGroup5);
            layoutControlGroup5.AddItem("Grid Spacing", spinEdit5);
            layoutControlGroup5.AddItem("Max Columns", TextSize);
            layoutControlGroup5.AddItem("Insertion Point", buttonEdit1);
            layoutControlGroup5.AddItem("", checkEdit2);
            layoutControlGroup5.AddItem("", checkEdit3);
            layoutControlGroup1.AddItem("", progressBarControl1);
            layoutControlGroup1.AddItem("", simpleButton7);
            Controls.Add(layoutControl1);
            ClientSize = new System.Drawing.Size(520, 640);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Auto Block";
            Load += new EventHandler(frmAutoBlock_Load);
            Activated += new EventHandler(frmAutoBlock_Activated);
            FormClosing += new FormClosingEventHandler(frmAutoBlock_FormClosing);
        }
    }
}
