/*
 * Declares the controls, binding sources and data fields of a DevExpress wizard form for entering
 * kits, and releases its component container when the form is disposed. The wizard pages, layout
 * controls, editors and buttons are only declared here. The workspace and collection fields hold
 * data shared by the form's members.
 */
using System.Collections.Generic;
using AldaVio.GlobalDataAccess;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraDataLayout;
using DevExpress.XtraLayout;
using DevExpress.XtraWizard;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace AldaVio
{
    public partial class frmNewKit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Container for non-visual components owned by the form; Dispose releases it together with
        /// everything added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Makes the debugger step over this method instead of into it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal (disposing is true) frees managed components, and the null
            // check covers a form that never created the container.
            if (disposing && !( components == null))
            {
                components.Dispose();
            }

            // The base call runs last so the form's own resources and child controls are released
            // after the components container.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Hosts the wizard pages declared below: the welcome page, wizardPage1, WizardPage3 and
        /// the completion page.
        /// </summary>
        private DevExpress.XtraWizard.WizardControl WizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage WelcomeWizardPage;
        private DevExpress.XtraWizard.WizardPage WizardPage3;
        private DevExpress.XtraWizard.CompletionWizardPage CompletionWizardPage;
        private DevExpress.XtraEditors.LabelControl labelControl_12;
        /// <summary>
        /// Data layout control whose items are arranged under the Root group.
        /// </summary>
        private DevExpress.XtraDataLayout.DataLayoutControl data_view;

        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private System.Windows.Forms.BindingSource kitBindingSource;
        private DevExpress.XtraEditors.LookUpEdit cmbKitEquipment;

        private DevExpress.XtraEditors.TextEdit txtKitName;
        private DevExpress.XtraEditors.TextEdit txtKitQty;
        private DevExpress.XtraEditors.TextEdit txtKitX;
        private DevExpress.XtraEditors.TextEdit txtKitY;
        private DevExpress.XtraEditors.TextEdit txtKitA;
        private DevExpress.XtraEditors.TextEdit txtKitPrice;
        private DevExpress.XtraEditors.TextEdit txtKitBrand;
        private DevExpress.XtraEditors.TextEdit txtKitModel;
        private DevExpress.XtraEditors.TextEdit txtKitDescription;
        private DevExpress.XtraEditors.TextEdit txtKitTitle;
        private DevExpress.XtraEditors.TextEdit txtKitNotes;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        /// <summary>
        /// Holds its items under layoutControlGroup1, separate from the Root group of data_view.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LookUpEdit cmbEquipmentType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private DevExpress.XtraEditors.SimpleButton btnAddKit;
        private DevExpress.XtraEditors.SimpleButton btnRemoveKit;
        private DevExpress.XtraEditors.ListBoxControl kitEquipmentListBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private System.Windows.Forms.BindingSource kitEquipmentBindingSource;
        private System.Windows.Forms.BindingSource KitsRelationsBindingSource;
        private System.Windows.Forms.BindingSource projectEquipmentBindingSource;
        private System.Windows.Forms.BindingSource projectKitsBindingSource;
        private System.Windows.Forms.BindingSource kitsBindingSource;
        /// <summary>
        /// Spin editor for a numeric value, declared alongside the plain text editor txtKitQty.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit speKitQty;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        /// <summary>
        /// Shows error icons and messages beside editors when validation reports a problem.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        /// <summary>
        /// Workspace object available to the form's members.
        /// </summary>
        private Workspace workspace;
        private Kits kits;
        private EquipmentCollection equipmentCollection;
        private KitsRelationsCollection kitsRelations;
        private KitsCollection kitCollection;
        /// <summary>
        /// Maps a string key to an Equipment object, with one entry per distinct key.
        /// Dictionary.Add throws on a repeated key, while the indexer replaces the stored entry.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Equipment> kitTempEquipments;
        /// <summary>
        /// A second KitsCollection, kept apart from kitCollection.
        /// </summary>
        private KitsCollection addedKitsCollection;
    }
}
