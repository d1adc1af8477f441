using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace AldaVio
{
    public partial class frmNewEquipmentWizard
    {
        private System.ComponentModel.IContainer components;
        private Workspace m_app;
        // The equipment library that opened the wizard; the new item is shown there after Finish.
        private Form m_equipmentLibrary;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private LookUpEdit ctrlLookManufacturer;
        private TextEdit ctrlTextName;
        private TextEdit ctrlTextDescription;
        private TextEdit ctrlTextModel;
        private TextEdit ctrlTextAbbreviation;
        private ComboBoxEdit ctrlLookEquipmentType;
        private ComboBoxEdit ctrlLookCategory;
        private ButtonEdit ctrlButtonImagePath;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private BindingSource bsManufacturers;
        private BindingSource bsEquipment;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

        /// <summary>
        /// One page with the new equipment's fields (bound to bsEquipment) over the existing
        /// equipment of the chosen manufacturer, then the completion page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage { Text = "New Equipment" };
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage { Text = "Finish" };
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl { Dock = DockStyle.Fill };
            this.bsManufacturers = new BindingSource(this.components);
            this.bsEquipment = new BindingSource(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.ctrlLookManufacturer = new LookUpEdit();
            this.ctrlTextName = new TextEdit();
            this.ctrlTextDescription = new TextEdit();
            this.ctrlTextModel = new TextEdit();
            this.ctrlTextAbbreviation = new TextEdit();
            this.ctrlLookEquipmentType = new ComboBoxEdit();
            this.ctrlLookCategory = new ComboBoxEdit();
            this.ctrlButtonImagePath = new ButtonEdit();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.ctrlLookManufacturer.Properties.DisplayMember = "ManufacturerName";
            this.ctrlLookManufacturer.Properties.ValueMember = "ManuGUID";
            this.ctrlLookManufacturer.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Plus));
            this.ctrlLookManufacturer.Properties.ButtonClick += new ButtonPressedEventHandler(this.Manufacturer_ButtonClick);
            this.ctrlLookManufacturer.EditValueChanged += new System.EventHandler(this.LookupManufacturers_EditValueChanged);
            this.ctrlLookManufacturer.Validating += new System.ComponentModel.CancelEventHandler(this.BD_Validating);
            this.ctrlTextName.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "EquipmentName", true));
            this.ctrlTextName.Validating += new System.ComponentModel.CancelEventHandler(this.BC_Validating);
            this.ctrlTextDescription.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "EquipmentDescription", true));
            this.ctrlTextDescription.Validating += new System.ComponentModel.CancelEventHandler(this.BE_Validating);
            this.ctrlTextModel.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "Sku", true));
            this.ctrlTextModel.Validating += new System.ComponentModel.CancelEventHandler(this.BF_Validating);
            this.ctrlTextAbbreviation.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "Abbreviation", true));
            this.ctrlTextAbbreviation.Validating += new System.ComponentModel.CancelEventHandler(this.BI_Validating);
            this.ctrlLookEquipmentType.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "EquipmentType", true));
            this.ctrlLookCategory.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "Category", true));
            this.ctrlLookCategory.Validating += new System.ComponentModel.CancelEventHandler(this.BH_Validating);
            this.ctrlButtonImagePath.DataBindings.Add(new Binding("EditValue", this.bsEquipment, "ImagePath", true));
            this.ctrlButtonImagePath.Properties.ButtonClick += new ButtonPressedEventHandler(this.BJ_ButtonClick);
            this.ctrlButtonImagePath.Validating += new System.ComponentModel.CancelEventHandler(this.BJ_Validating);
            this.gridControl2.MainView = this.gridView2;
            this.gridView2.GridControl = this.gridControl2;
            this.layoutControl1.Root.AddItem("Manufacturer", this.ctrlLookManufacturer);
            this.layoutControl1.Root.AddItem("Name", this.ctrlTextName);
            this.layoutControl1.Root.AddItem("Description", this.ctrlTextDescription);
            this.layoutControl1.Root.AddItem("Model", this.ctrlTextModel);
            this.layoutControl1.Root.AddItem("Abbreviation", this.ctrlTextAbbreviation);
            this.layoutControl1.Root.AddItem("Equipment Type", this.ctrlLookEquipmentType);
            this.layoutControl1.Root.AddItem("Category", this.ctrlLookCategory);
            this.layoutControl1.Root.AddItem("Image", this.ctrlButtonImagePath);
            this.layoutControl1.Root.AddItem("Equipment of this Manufacturer", this.gridControl2);
            this.wizardPage1.Controls.Add(this.layoutControl1);
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] { this.wizardPage1, this.completionWizardPage1 });
            this.ClientSize = new System.Drawing.Size(520, 520);
            this.Controls.Add(this.wizardControl1);
            this.Name = "frmNewEquipmentWizard";
            this.Load += new System.EventHandler(this.frmNewEquipmentWizard_Load);
            this.ResumeLayout(false);
        }
    }
}
