/*
 * Copies an existing equipment record into a new one under a manufacturer and name picked in a
 * save dialog, then copies its input and output rows onto the new record. SaveEquipmentAs copies
 * every non-key column, cuts the manufacturer name to eight characters for ManufacturerID, and
 * saves. It then adds child rows pointing at the new equipment's GUID and saves again.
 * GetManufacturerAndName uses the same dialog only to read back the chosen values. Both methods
 * work through the workspace given to the constructor.
 */
using System;
using System.Collections.Generic;

using VectorDraw.Geometry;
using VectorDraw.Actions;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using VectorDraw.Serialize;
using VectorDraw.Generics;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;

using System.Windows.Forms;
using System.Threading;

using Timer = System.Windows.Forms.Timer;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using VectorDraw.Professional.vdPrimaries;
using DevExpress.XtraEditors;
using AldaVio.Controls;
using DevExpress.XtraRichEdit;
using EntitySpaces.Core;
using VectorDraw.Professional;
using DevExpress.XtraEditors.Controls;
using EntitySpaces.Loader;
using AldaVio;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using EntitySpaces.Interfaces;
using GlobalDAL;






namespace EquipmentLibrary
{
    class EquipmentLibrarySaver
    {


        /// <summary>
        /// Holds the record created by the last SaveEquipmentAs call; nothing else in this class
        /// reads it.
        /// </summary>
        private Equipment equipmentToSave = null;
        private Workspace ws;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public EquipmentLibrarySaver(Workspace w)
        {
            this.ws = w;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void SaveEquipmentAs(Equipment eq)
        {

            frmSaveEquipmentAs f = new frmSaveEquipmentAs(ws, eq);

            // The break at the end means the body runs at most once, so this works as an if on any
            // result other than Cancel.
            while (f.ShowDialog() != DialogResult.Cancel)
            {

                equipmentToSave = ws.DataAccess.GlobalEquipmentCollection.AddNew();

                // Key columns are skipped so the new row keeps its own key instead of taking the
                // source's.
                foreach (esColumnMetadata s in eq.es.Meta.Columns)
                {
                    if (s.IsInPrimaryKey)
                        continue;
                    equipmentToSave.SetColumn(s.PropertyName, eq.GetColumn(s.PropertyName));
                }

                Manufacturers manu = ws.DataAccess.GlobalManufacturersCollection.FindByPrimaryKey((Guid)f.lueManufacturers.EditValue);
                // Remove(8) keeps characters 0 to 7, so a twelve-character name is stored as its
                // first eight.
                if (manu.ManufacturerName.Length > 8)
                {
                    equipmentToSave.ManufacturerID = manu.ManufacturerName.Remove(8);
                }
                else
                    equipmentToSave.ManufacturerID = manu.ManufacturerName;

                equipmentToSave.FKManufacturer = manu.ManuGUID;
                equipmentToSave.EquipmentName = f.textEdit1.Text;
                // This first save happens before the child rows are copied, and the loops below
                // then read equipmentToSave.EquipmentGUID.
                ws.DataAccess.GlobalEquipmentCollection.Save();

                foreach (Inputs input in eq.InputsCollectionByFKEquip)
                {
                    Inputs inputToSave = equipmentToSave.InputsCollectionByFKEquip.AddNew();
                    foreach (esColumnMetadata s in input.es.Meta.Columns)
                    {
                        if (!s.IsInPrimaryKey)
                            inputToSave.SetColumn(s.PropertyName, input.GetColumn(s.PropertyName));

                        // This runs after the general copy, so the foreign key is overwritten and
                        // the new input points at the copy rather than at eq.
                        if (s.Name == InputsMetadata.ColumnNames.FKEquip)
                            inputToSave.SetColumn(s.PropertyName, equipmentToSave.EquipmentGUID);
                    }
                }

                foreach (Outputs output in eq.OutputsCollectionByFkEquipment)
                {
                    Outputs outputToSave = equipmentToSave.OutputsCollectionByFkEquipment.AddNew();
                    foreach (esColumnMetadata s in output.es.Meta.Columns)
                    {

                        if (!s.IsInPrimaryKey)
                            outputToSave.SetColumn(s.PropertyName, output.GetColumn(s.PropertyName));

                        // Same re-pointing as for inputs, so the output belongs to the new
                        // equipment.
                        if (s.Name == OutputsMetadata.ColumnNames.FkEquipment)
                            outputToSave.SetColumn(s.PropertyName, equipmentToSave.EquipmentGUID);
                    }
                }
                // The second save writes the input and output rows added to the new record's
                // collections.
                ws.DataAccess.GlobalEquipmentCollection.Save();
                // The warning appears only after both saves and shows the shortened value that was
                // stored.
                if (manu.ManufacturerName.Length > 8)
                    DevExpress.XtraEditors.XtraMessageBox.Show(ws.MainForm, string.Format(xlate.TR("Manufacturer name exceeded the maximum allowable characters, therefore only {0} characters is saved."), equipmentToSave.ManufacturerID));
                break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void GetManufacturerAndName(out string manuguid, out string eqname)
        {
            frmSaveEquipmentAs f = new frmSaveEquipmentAs(ws, null);

            // Same single-pass pattern; if the dialog is cancelled, both out parameters are null.
            while (f.ShowDialog() != DialogResult.Cancel)
            {

                // This reads the lookup's display text, not the EditValue GUID that
                // SaveEquipmentAs uses.
                manuguid = f.lueManufacturers.Text;
                eqname = f.textEdit1.Text;
                return;
            }
            manuguid = null;
            eqname = null;

        }
    }
}
