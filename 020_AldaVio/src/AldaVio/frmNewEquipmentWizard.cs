/*
 * Creates one new equipment record for a chosen manufacturer through a wizard dialog. The
 * constructor points two equipment collections at the global equipment connection. Load wires
 * validation, finish and cancel to the wizard's events, binds the empty record to the editors and
 * fills the manufacturer lookup. Each forward page move validates the name, description, model,
 * manufacturer and category fields, and checks the name for duplicates under that manufacturer.
 * Finish copies the manufacturer's ID onto the record and saves it through the same collection
 * that the manufacturer lookup keeps loaded for the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraWizard;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Actions;
using AldaVio.GlobalDataAccess;
using System.Drawing;
using DevExpress.XtraPrinting;
using AldaVio.Translation;
using DevExpress.Utils;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Components;
using AldaVio.Properties;
using DevExpress.Data.Filtering;

namespace AldaVio
{
    public partial class frmNewEquipmentWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The single record the editors bind to and that Finish saves.
        /// </summary>
        private AldaVio.GlobalDataAccess.Equipment m_thisEquipmentRecord = new AldaVio.GlobalDataAccess.Equipment();
        /// <summary>
        /// Holds the selected manufacturer's equipment for the grid, and is also the collection the
        /// new record is attached to and saved through.
        /// </summary>
        private AldaVio.GlobalDataAccess.EquipmentCollection m_equipmentCollection = new AldaVio.GlobalDataAccess.EquipmentCollection();
        /// <summary>
        /// Used only for the duplicate-name query in valName.
        /// </summary>
        private AldaVio.GlobalDataAccess.EquipmentCollection m_equipmentNameCheck = new AldaVio.GlobalDataAccess.EquipmentCollection();
        /// <summary>
        /// Guid.Empty lets the user pick a manufacturer; any other value is preselected and locked
        /// in Load.
        /// </summary>
        private Guid m_PKManufacturer = Guid.Empty;
        /// <summary>
        /// Chains with Guid.Empty, so the manufacturer lookup stays editable.
        /// </summary>
        public frmNewEquipmentWizard(Workspace ws) : this(ws, Guid.Empty)
        {
        }
        public frmNewEquipmentWizard(Workspace ws, Guid pkManufacturer)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.app;
            this.Text = xlate.TR("NEW EQUIPMENT");
            m_app = ws;
            m_PKManufacturer = pkManufacturer;
            // The connections are set before the translation, whose captions already reach the
            // manufacturer box's change handler (it loads through m_equipmentCollection).
            m_equipmentCollection.es.Connection.Name = m_app.GlobalEquipmentConnection.Name;
            m_equipmentNameCheck.es.Connection.Name = m_app.GlobalEquipmentConnection.Name;
            xlate.xLateForm(this);
        }
        private void frmNewEquipmentWizard_Load(object sender, EventArgs e)
        {
            // validation
            wizardControl1.SelectedPageChanging += new WizardPageChangingEventHandler(wizardControl1_SelectedPageChanging);

            // finish
            wizardControl1.FinishClick += new CancelEventHandler(btnOk_Click);

            // cancel
            wizardControl1.CancelClick += new CancelEventHandler(wizardControl1_CancelClick);

            // Values typed into the editors flow into m_thisEquipmentRecord through this binding
            // source; Finish commits them with EndEdit.
            bsEquipment.DataSource = m_thisEquipmentRecord;
            // QueryReset clears any earlier filter on the shared collection, so LoadAll returns
            // every manufacturer.
            m_app.DataAccess.GlobalManufacturersCollection.QueryReset();
            m_app.DataAccess.GlobalManufacturersCollection.LoadAll();
            m_app.DataAccess.GlobalManufacturersCollection.Sort = "ManufacturerID ASC";
            // Clearing to null first makes the binding refresh even when the same collection
            // instance is assigned again.
            bsManufacturers.DataSource = null;
            bsManufacturers.DataSource = m_app.DataAccess.GlobalManufacturersCollection;
            ctrlLookManufacturer.Properties.DataSource = null;
            ctrlLookManufacturer.Properties.DataSource = bsManufacturers;
            // Initializing now lets the EditValue set below match a loaded row straight away.
            ctrlLookManufacturer.ForceInitialize();

            if (m_PKManufacturer != Guid.Empty)
            {
                ctrlLookManufacturer.EditValue = m_PKManufacturer;
                // With a fixed manufacturer, the first two columns are hidden and the box is
                // disabled, so the user cannot change it.
                ctrlLookManufacturer.Properties.Columns[0].Visible = false;
                ctrlLookManufacturer.Properties.Columns[1].Visible = false;
                ctrlLookManufacturer.Enabled = false;
            }

            this.StartPosition = FormStartPosition.CenterParent;
            ctrlLookManufacturer.Properties.NullText = xlate.TR("Select a manufacturer");
            ctrlLookEquipmentType.Properties.NullText = xlate.TR("Select an equipment type");
            ctrlLookManufacturer.Select();
        }
        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Moving back skips validation, so the user can return to earlier pages with errors
            // still open.
            if (e.Direction != Direction.Forward)
                return;


            if (!ValidatePage())
                e.Cancel = true;
            return;
        }
        /// <summary>
        /// Checks every field on each forward move, whatever the page, and stops at the first
        /// failure, so only that control shows an error.
        /// </summary>
        private bool ValidatePage()
        {
            if (!valName(ctrlTextName, 50))
                return false;

            if (!ValidateTextBase(ctrlTextDescription, 50))
                return false;

            if (!ValidateTextBase(ctrlTextModel, 50))
                return false;

            if (!valNotBlank(ctrlLookManufacturer))
                return false;

            if (!valNotBlank(ctrlTextModel))
                return false;

            return valNotBlank(ctrlLookCategory);
        }
        private bool valNotBlank(BaseEdit c)
        {
            // Trimming makes a whitespace-only entry count as blank; an empty message clears any
            // earlier error on the control.
            if (c.Text == null || c.Text.Trim().Length == 0)
            {
                dxErrorProvider1.SetError(c, xlate.TR("This field can not be blank."), ErrorType.Critical);
                return false;
            }

            dxErrorProvider1.SetError(c, "");
            return true;
        }
        private bool valName(BaseEdit c, int maxlength)
        {
            if (c.Text == null || c.Text.Trim().Length == 0)
            {
                dxErrorProvider1.SetError(c, xlate.TR("Name can not be blank."), ErrorType.Critical);
                return false;
            }
            // Length is measured on the untrimmed text: 49 characters plus two trailing spaces
            // (51) fails here, though the query below uses the 49-character trimmed name.
            if (c.Text.Length > maxlength)
            {
                dxErrorProvider1.SetError(c, string.Format(xlate.TR("Name must be {0} characters or less."), maxlength.ToString()), ErrorType.Critical);
                return false;
            }
            // The duplicate query filters by manufacturer, so with none chosen the check returns
            // false before querying.
            if (ctrlLookManufacturer.EditValue == null)
                return false;

            m_equipmentNameCheck.QueryReset();
            // Matching on both trimmed name and manufacturer allows the same name under a
            // different manufacturer.
            m_equipmentNameCheck.Query.Where(m_equipmentNameCheck.Query.EquipmentName == c.Text.Trim(), m_equipmentNameCheck.Query.FKManufacturer == (Guid)ctrlLookManufacturer.EditValue);

            // Try to load our record
            if (!m_equipmentNameCheck.Query.Load())
            {
                dxErrorProvider1.SetError(c, "");
                m_equipmentNameCheck.QueryReset();
                return true;
            }

            // Loaded okay
            // There is a duplicate name so set the error
            dxErrorProvider1.SetError(c, xlate.TR("There is already an equipment named '{0}' in the database."), ErrorType.Critical);
            return false;
        }
        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // Sets the dialog result to Cancel before closing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            return;
        }
        private void btnOk_Click(object sender, CancelEventArgs e)
        {
            Guid pkManufacturer = (Guid)ctrlLookManufacturer.EditValue;
            // A fresh collection on the equipment connection reloads the chosen manufacturer to
            // read its ManufacturerID.
            GlobalDataAccess.ManufacturersCollection q = new GlobalDataAccess.ManufacturersCollection();
            q.es.Connection.Name = m_app.GlobalEquipmentConnection.Name;
            q.Query.Where(q.Query.ManuGUID == pkManufacturer);

            // If the manufacturer is not found, a message is shown and nothing is saved.
            if (!q.Query.Load())
            {
                XtraMessageBox.Show(this, xlate.TR("The selected manufacturer could not be found."));
                return;
            }

            string manufacturerID = q[0].ManufacturerID;
            m_thisEquipmentRecord.FKManufacturer = (Guid)ctrlLookManufacturer.EditValue;
            m_thisEquipmentRecord.ManufacturerID = manufacturerID;
            // EndEdit pushes pending editor values into the record before AddNew and the save.
            bsEquipment.EndEdit();
            m_thisEquipmentRecord.AddNew();

            try
            {
                // On any save failure the message is shown and the wizard closes without retrying.
                m_equipmentCollection.AttachEntity(m_thisEquipmentRecord);
                m_equipmentCollection.Save();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message);
                this.Close();
                return;
            }

            // If the library form is set, the new record's EquipmentGUID is used to find the item
            // there.
            if (m_equipmentLibrary is frmEquipmentLibrary)
            {
                frmEquipmentLibrary therl = (frmEquipmentLibrary)m_equipmentLibrary;
                therl.FindItem(m_thisEquipmentRecord.EquipmentGUID);
            }

            this.Close();
            return;
        }
        /// <summary>
        /// Runs whenever the manufacturer changes, including the preselection in Load, and reloads
        /// the grid with that manufacturer's existing equipment.
        /// </summary>
        private void LookupManufacturers_EditValueChanged(object sender, EventArgs e)
        {
            m_equipmentCollection.QueryReset();
            m_equipmentCollection.Query.Where(m_equipmentCollection.Query.FKManufacturer == ctrlLookManufacturer.EditValue);
            m_equipmentCollection.Query.Load();
            // Clearing to null first makes the grid rebind to the same, now reloaded, collection.
            gridControl2.DataSource = null;
            gridControl2.DataSource = m_equipmentCollection;
        }
    }
}
