/*
 * Drives a wizard that builds one new kit record for a chosen manufacturer and attaches equipment
 * rows to it. The constructor creates the collections, and the load handler points them at the
 * workspace's global equipment connection, adds the new kit row and wires the wizard events.
 * Choosing a manufacturer reloads the equipment choices, while Add, Remove and Clear keep a
 * name-keyed dictionary in step with list box rows whose text carries quantity and name. Leaving
 * the first page forward runs checkOK, and Finish maps each row back to its dictionary entry,
 * associates it with the kit and saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using EntitySpaces.Core;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmNewKit : XtraForm
    {
        public frmNewKit(Workspace ws)
        {
            InitializeComponent();

            // The collections exist before load so the load handler can set their connection
            // names; the dictionary starts empty and is keyed by equipment name.
            equipmentCollection = new EquipmentCollection();
            kitsRelations = new KitsRelationsCollection();
            kitCollection = new KitsCollection();
            kitTempEquipments = new Dictionary<string, Equipment>();
            addedKitsCollection = new KitsCollection();

            workspace = ws;
            this.Icon = ws.ProgramIcon;
            this.Text = AldaVio.Translation.xlate.TR("New BOM User");
            AldaVio.Translation.xlate.xLateForm(this); // Note OK
        }
        
        void frmNewKit_OnLoad(object sender, EventArgs e)
        {
            // The wizard's paging, finish and cancel events reach the handlers below only once
            // this runs.
            this.WizardControl.SelectedPageChanging += new WizardPageChangingEventHandler(wizardControl1_SelectedPageChanging);
            this.WizardControl.FinishClick += new CancelEventHandler(wizardControl1_FinishClick);
            this.WizardControl.CancelClick += new CancelEventHandler(wizardControl1_CancelClick);
            // Every collection uses the connection name of the workspace's global equipment data,
            // so loads and the final save go to that store.
            equipmentCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            kitsRelations.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            kitCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
            // AddNew creates the one kit row this form edits; it becomes kitBindingSource's data
            // source below and is persisted only by the save at Finish.
            kits = kitCollection.AddNew();
            // QueryReset clears any earlier query so LoadAll loads every manufacturer rather than
            // a filtered set.
            workspace.DataAccess.GlobalManufacturersCollection.QueryReset();
            workspace.DataAccess.GlobalManufacturersCollection.LoadAll();
            this.manufacturersBindingSource.DataSource = workspace.DataAccess.GlobalManufacturersCollection;
            kitBindingSource.DataSource = kits;
            addedKitsCollection.es.Connection.Name = workspace.GlobalEquipmentConnection.Name;
        }

        void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            kits.BeginEdit();
            // The unboxing cast throws if EditValue is null or not a Guid.
            kits.FKManuID = (Guid)cmbEquipmentType.EditValue;
            kits.EndEdit();
            int i = 0;
            // Visits rows by index from 0 to Count - 1; an empty list goes straight to the save.
            while (i <= this.kitEquipmentListBox.Items.Count - 1)
            {
                // Each list entry is matched back to its dictionary entry by the text after the
                // first translated "of" and the space that follows it, which is the equipment name.
                // If no key matches, the dictionary indexer throws KeyNotFoundException and the
                // save below is never reached.
                String strEq = this.kitEquipmentListBox.Items[i].ToString().Substring(this.kitEquipmentListBox.Items[i].ToString().IndexOf(xlate.TR("of")) + xlate.TR("of").Length + 1);
                kitTempEquipments[strEq].BeginEdit();
                kits.AssociateEquipmentCollection(kitTempEquipments[strEq]);
                i += 1;
            }
            kitCollection.Save();
            this.Close();
        }

        void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // Setting DialogResult before closing lets a caller using ShowDialog see the
            // cancellation.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Validation blocks only a forward move off the first page; going back is never
            // stopped.
            if (
                ((e.PrevPage == this.wizardPage1)
                && (e.Direction == DevExpress.XtraWizard.Direction.Forward)))
            {
                if (!checkOK())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: name, description and notes (each
        /// with 50), then the manufacturer selection.
        /// </summary>
        bool checkOK()
        {
            if (!ValidateStringLength(this.txtKitName, 50))
            {
                return false;
            }
            if (!ValidateMaxLength(this.txtKitDescription, 50))
            {
                return false;
            }
            if (!ValidateMaxLength(this.txtKitNotes, 50))
            {
                return false;
            }
            return ValidateRequiredControl(this.cmbEquipmentType);
        }

        void buttonAdd_Click(object sender, EventArgs e)
        {
            projectEquipmentBindingSource.EndEdit();
            // The lookup searches only the equipment loaded for the current manufacturer; a null
            // result adds nothing.
            Equipment eq = equipmentCollection.FindByPrimaryKey((Guid)cmbKitEquipment.EditValue);
            Int32 qty = Convert.ToInt32(speKitQty.EditValue);
            if (eq == null)
            {
                return;
            }
            try
            {
                // Dictionary.Add throws ArgumentException for a name already present, so each
                // equipment name can be added once; the message is shown and no row is added.
                kitTempEquipments.Add(eq.EquipmentName, eq);
            }
            catch (ArgumentException ex)
            {
                XtraMessageBox.Show(this, ex.Message);
                return;
            }
            // With the untranslated format, a quantity of 3 and the name Pump give "3 units of
            // Pump"; at Finish, the text after "of" plus one space yields "Pump" again.
            kitEquipmentListBox.Items.Add(String.Format(AldaVio.Translation.xlate.TR("{0} units of "), qty.ToString()) + eq.EquipmentName);
        }

        void buttonRemove_Click(object sender, EventArgs e)
        {
            String eqName;
            // With no selection the index is -1 and nothing is removed.
            if (this.kitEquipmentListBox.SelectedIndex < 0)
            {
                return;
            }
            // Removal finds its key the same way, using the text after the translated "of". The
            // dictionary entry and the list row are removed together so the two stay aligned.
            eqName = this.kitEquipmentListBox.SelectedItem.ToString().Substring(this.kitEquipmentListBox.SelectedItem.ToString().IndexOf(xlate.TR("of")) + xlate.TR("of").Length + 1);
            kitTempEquipments.Remove(eqName);
            this.kitEquipmentListBox.Items.RemoveAt(this.kitEquipmentListBox.SelectedIndex);
        }

        void buttonClear_Click(object sender, EventArgs e)
        {
            // Both stores are emptied together so list rows and dictionary keys stay matched.
            kitTempEquipments.Clear();
            this.kitEquipmentListBox.Items.Clear();
        }

        void okBt_Click(object sender, EventArgs e)
        {
        }

        void cancelBt_Click(object sender, EventArgs e)
        {
        }

        void editType_EditValueChanged(object sender, EventArgs e)
        {
            // The query is reset and refiltered on the selected manufacturer's key before loading.
            equipmentCollection.QueryReset();
            equipmentCollection.Query.Where(equipmentCollection.Query.FKManufacturer == cmbEquipmentType.EditValue);
            equipmentCollection.Query.Load();
            // Setting DataSource to null and back makes the binding source rebind to the reloaded
            // collection.
            this.projectEquipmentBindingSource.DataSource = null;
            this.projectEquipmentBindingSource.DataSource = equipmentCollection;
        }

        bool ValidateRequiredControl(DevExpress.XtraEditors.BaseEdit control)
        {
            // A control fails when its Text is null or only whitespace and gets a critical error
            // mark; on success an empty message clears any earlier mark.
            if ((((Control)control).Text == null))
            {
                this.dxErrorProvider1.SetError(((Control)control), AldaVio.Translation.xlate.TR("This field is required."), ErrorType.Critical);
                return false;
            }
            else if (((((Control)control).Text).Trim().Length == 0))
            {
                this.dxErrorProvider1.SetError(((Control)control), AldaVio.Translation.xlate.TR("This field is required."), ErrorType.Critical);
                return false;
            }
            else
            {
                dxErrorProvider1.SetError(control, "");
            }
            return true;
        }
    }
}
