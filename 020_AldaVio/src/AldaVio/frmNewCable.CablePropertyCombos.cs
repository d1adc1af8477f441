/*
 * Lets the user build a new cable. Each drop-down refills itself from the database every time it
 * opens, and StoreCableProperties copies the entered values into the cable and gives it a number.
 * Manufacturer and cable type lists come from the global equipment connection, and the two system
 * lists come from the open project's connection, both named through the workspace kept by the
 * constructor. The chosen manufacturer decides which cable types are listed, and opening some
 * lists clears a dependent value. The Load handler creates the cable being edited, so it must run
 * before StoreCableProperties reads and writes that cable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using System.Data;
using System.Xml.Serialization;

using System.Linq;
using System.Xml.Schema;
using DevExpress.XtraBars;
using VectorDraw.Geometry;
using DevExpress.XtraEditors;
using VectorDraw.Actions;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using System.Windows.Forms;
 

using DevExpress.Utils.Menu;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;


namespace AldaVio
{
    public partial class frmNewCable : DevExpress.XtraEditors.XtraForm
    {

        #region Contructor

        /// <summary>
        /// Keeps the workspace for the popup handlers and StoreCableProperties, which read its
        /// connections and data access; the cable number list starts out empty.
        /// </summary>
        public frmNewCable(Workspace ws)
        {
            _cableNoInfos = new List<CableNoInfo>();

            //initialize form
            InitializeComponent();
            HookSystemHandlers();

            //keep current workspace in memeber
            _Workspace = ws;

            Icon = global::AldaVio.Properties.Resources.AldaVioForm;
        }

    #endregion

        #region Form Events

        /// <summary>
        /// Gives the form a fresh, unsaved cable each time it loads, replacing any cable set
        /// earlier through CableToWorkWith, then translates the form's captions.
        /// </summary>
        private void frmNewWire_Load(object sender, EventArgs e)
        {
            CableToWorkWith = new ProjectFile.DAL.Cables();
            Translation.xlate.xLateForm(this);
        }

        #endregion


        /// <summary>
        /// Rebuilds the manufacturer list on every opening so it matches the current global
        /// equipment data; clearing the cable type text first keeps a type from an earlier
        /// manufacturer from staying selected.
        /// </summary>
        private void OnCmbCableTypeManufacturer_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cboCableType.Text = null;
            cboCableTypeManufacturer.Properties.Items.Clear();
            GlobalDataAccess.ManufacturersCollection manufCol = new GlobalDataAccess.ManufacturersCollection();
            manufCol.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;
            manufCol.Query.Load();
            // Sorting by name after the load orders the list the user sees alphabetically.
            manufCol.Sort = GlobalDataAccess.ManufacturersMetadata.ColumnNames.ManufacturerName;
            foreach (GlobalDataAccess.Manufacturers manuf in manufCol)
                cboCableTypeManufacturer.Properties.Items.Add(manuf.ManufacturerName);
        }

        /// <summary>
        /// Copies every input into CableToWorkWith, then numbers it; the fields must be stored
        /// first because the number is built from the cable's own fields. Casting EditValue to
        /// string leaves an empty box as null.
        /// </summary>
        private void StoreCableProperties()
        {
            //store all cable properties in the newly created cable
            CableToWorkWith.CableType = (string)cboCableType.EditValue;
            CableToWorkWith.CableTypeManu = cboCableTypeManufacturer.Text;
            CableToWorkWith.Description = txtDescription.Text;
            CableToWorkWith.SignalClass = (string)cboSignalClass.EditValue;
            CableToWorkWith.SignalCode = (string)cboSignalCode.EditValue;
            // The destination system's box (DestinationSystem_SelectedIndexChanged reads it as one).
            CableToWorkWith.DestSys = (string)LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM.EditValue;
            CableToWorkWith.BrakedownElement = (string)cboBrakedownElement.EditValue;
            CableToWorkWith.Integrator = (string)cboIntegrator.EditValue;

            // Length is set only when the text parses as a whole number: "12" stores 12, while
            // "12.5" or an empty box leaves the cable's Length as it was.
            int length;
            if (int.TryParse(txtLength.Text, out length))
                CableToWorkWith.Length = length;

            CableToWorkWith.Sheet = txtSheet.Text;
            CableToWorkWith.SignalType = (string)EEFDECIFNEHDFAODEAFMOOJEOLKHBEPHGLMM.EditValue;
            CableToWorkWith.SRCAlias = txtSrcAlias.Text;
            CableToWorkWith.Fragment2 = txtFragment2.Text;
            CableToWorkWith.DestPin = (string)POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB.EditValue;
            CableToWorkWith.SRCPin = (string)EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ.EditValue;
            CableToWorkWith.SRCSys = (string)LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC.EditValue;
            CableToWorkWith.User1 = (string)cboUser1.EditValue;
            CableToWorkWith.User2 = txtUser2.Text;
            CableToWorkWith.User3 = txtUser3.Text;
            CableToWorkWith.Application = txtApplication.Text;
            CableToWorkWith.Fragment1 = txtFragment1.Text;

            // The helper works from the same workspace whose format collection is queried below.
            CableNumberHelper helper = new CableNumberHelper(_Workspace);

            ProjectFile.DAL.CableNoFormatMasterCollection formats = (ProjectFile.DAL.CableNoFormatMasterCollection)_Workspace.DataAccess.CableNoFormatMasterCollection;
            // Only formats flagged as selected are loaded, which is why the first row is the one
            // used.
            formats.Query.Where(formats.Query.SelectedFormat == true);
            formats.Query.Load();

            // The selected numbering format is loaded (as PreFlightMessage does), so formats[0] is
            // it. With none selected this index fails. Its masks are made (the cable keeps the
            // simple one) and the number is built from the cable's fields and the next free
            // sequence (a fresh one starts at 1); saving the cable is left to the caller.
            CableToWorkWith.CableMask = helper.EnsureRegex(formats[0], formats[0].CableNoFormatDetailCollectionByFKCableFormatMaster);
            CableToWorkWith.CableNo = helper.BuildCableNoString(CableToWorkWith, formats[0], null, helper.SequencePadding(formats[0]), "1", null);
        }

        /// <summary>
        /// Lists the cable types of the chosen manufacturer; with no manufacturer chosen the list
        /// is cleared and stays empty.
        /// </summary>
        private void OnCmbCableTypeName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cboCableType.Properties.Items.Clear();
            if (string.IsNullOrEmpty((string)cboCableTypeManufacturer.EditValue))
                return;

            GlobalDataAccess.ManufacturersCollection manufCol = new GlobalDataAccess.ManufacturersCollection();
            manufCol.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;
            GlobalDataAccess.CableTypesCollection typeCol = new GlobalDataAccess.CableTypesCollection();
            typeCol.es.Connection.Name = _Workspace.GlobalEquipmentConnection.Name;
            manufCol.Query.Where(manufCol.Query.ManufacturerName.Equal(cboCableTypeManufacturer.EditValue));
            // Load returns false when no manufacturer has that name, which guards the manufCol[0]
            // read below; if several share the name, only the first one's types are listed.
            if (!manufCol.Query.Load())
                return;

            // QueryReset clears any earlier query on the type collection before the manufacturer
            // filter is added.
            typeCol.QueryReset();
            typeCol.Query.Where(typeCol.Query.ManufacturerID.Equal(manufCol[0].ManufacturerID));
            typeCol.Query.Load();
            typeCol.Sort = GlobalDataAccess.CableTypesMetadata.ColumnNames.CableType;
            for (int i = 0; i < typeCol.Count; i++)
                cboCableType.Properties.Items.Add(typeCol[i].CableType);
        }

        /// <summary>
        /// Fills the box whose value is stored as SRCSys with the project's system names and clears
        /// the box stored as SRCPin, so a pin picked under an earlier system choice does not stay.
        /// </summary>
        private void OnCmbFunction_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ.EditValue = null;
            LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC.Properties.Items.Clear();

            ProjectFile.DAL.SystemsCollection sysCol = new ProjectFile.DAL.SystemsCollection();
            // Systems are read through the open project's connection and every row is
            // loaded, so entries with empty names are skipped below.
            sysCol.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;
            sysCol.LoadAll();
            sysCol.Sort = ProjectFile.DAL.SystemsMetadata.ColumnNames.Sysname;

            foreach (ProjectFile.DAL.Systems sy in sysCol)
            {
                if (string.IsNullOrEmpty(sy.Sysname))
                    continue;
                LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC.Properties.Items.Add(sy.Sysname);
            }
        }

        private void OnCmbWireType_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each time the destination system list opens, the signal code is reset. The list is
            // filled with the project's system names.
            cboSignalCode.EditValue = null;
            LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM.Properties.Items.Clear();

            ProjectFile.DAL.SystemsCollection sysCol = new ProjectFile.DAL.SystemsCollection();
            sysCol.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;
            sysCol.LoadAll();
            // This sorts by name so the list reads in order. Empty names are skipped.
            sysCol.Sort = ProjectFile.DAL.SystemsMetadata.ColumnNames.Sysname;

            foreach (ProjectFile.DAL.Systems sy in sysCol)
            {
                if (string.IsNullOrEmpty(sy.Sysname))
                    continue;
                LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM.Properties.Items.Add(sy.Sysname);
            }
        }



        #region Properties

        /// <summary>
        /// The cable the form edits, held in _editCable; Load replaces it with a new one, and
        /// StoreCableProperties fills it without saving.
        /// </summary>
        public ProjectFile.DAL.Cables CableToWorkWith
        {
            get { return _editCable; }
            set { _editCable = value; }
        }

        #endregion

    }
}
