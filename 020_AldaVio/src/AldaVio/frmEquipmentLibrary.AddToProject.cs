/*
 * Copies a library equipment item into the active project, and marks library rows that the project
 * already holds. The add handler runs checks in order: workspace mode, authorization,
 * CanAddEquipment, selection and manufacturer. It then ensures the manufacturer exists in the
 * project and rejects an item whose GUID is already there. A dialog maps each distinct port type
 * to a project type before the item and its inputs and outputs are copied and saved. Status
 * messages go through SetStatus, whose timer puts the ready caption back after the given delay.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using AldaVio.Interfaces;
using AldaVio.Translation;
using XlateR = AldaVio.Translation.xlate;
using AldaVio.GlobalDataAccess;

using EntitySpaces.Interfaces;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        #region private methods

        /// <summary>
        /// Copies the selected library equipment, with its manufacturer and ports, into the active project.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAddToProject_Click(object sender, EventArgs e)
        {
            String message;

            if ((int)_application.AppMode == (int)WorkspaceMode.Global)
            {
                message = xlate.TR(strings.CantDeleteEquipmentFromLibraryTableUseEquipmentImporter);
                DevExpress.XtraEditors.XtraMessageBox.Show(this, message, xlate.TR("שגיאה"));
                return;
            }

            if (!GlobalOperations.Authorization.AthorizeCollection(_application.DataAccess, _application, "EquipmentMangment"))
            {
                MessageBox.Show(strings.YouDontHaveAuthorization);
                return;
            }

            if (!CanAddEquipment())
                return;

            Equipment equip = _BS_DetailsList.Current as Equipment;
            if (equip == null)
                return;

            Manufacturers manu = equip.UpToManufacturersByFKManufacturer;
            // An item without a manufacturer is not added, as in the global library's add.
            if (manu == null)
            {
                SetStatus(xlate.TR(StringProtection.StringTable.Get(576562)), 3000);
                return;
            }
            ManufacturersCollection manrow = new ManufacturersCollection();
            // Pointing the collection at the project connection makes both the name lookup and the
            // later Save run against the project database, not the library.
            manrow.es.Connection.Name = _application.ActiveProject.ConnectionName;
            manrow.Query.Where(manrow.Query.ManufacturerName == manu.ManufacturerName);
            if (!manrow.Query.Load())
            {
                //The manufacturer is not in the project yet. Add it.
                manrow.AttachEntity(manu);
                // The entity came from the library, so marking every column as Added makes Save
                // insert it as a new project row rather than update one.
                manu.MarkAllColumnsAsDirty(DataRowState.Added);
                manrow.Save();
            }

            _equipmentCollection.QueryReset();
            _equipmentCollection.Query.Where(_equipmentCollection.Query.EquipmentGUID == equip.EquipmentGUID);
            if (_equipmentCollection.Query.Load())
            {
                XtraMessageBox.Show(this, xlate.TR("הציוד כבר קיים בפרויקט"));
                return;
            }

            frmIncomingSignalTypes f = new frmIncomingSignalTypes(_application);

            // Collects each distinct port type across inputs and outputs, in order of first
            // appearance; e.g. inputs A, B, A and outputs B, C give A, B, C.
            List<string> templist = new List<string>();
            foreach (Inputs item in equip.InputsCollectionByFKEquip)
            {
                bool f1 = true;
                foreach (string s in templist)
                {
                    if (s == item.Type)
                    {
                        f1 = false;
                    }
                }

                if (true == f1)
                {
                    templist.Add(item.Type);
                }

            }
            foreach (Outputs item in equip.OutputsCollectionByFkEquipment)  //Outputs 
            {
                bool f1 = true;
                foreach (string s in templist)
                {
                    if (s == item.Type)
                    {
                        f1 = false;
                    }
                }
                if (true == f1)
                {
                    templist.Add(item.Type);
                }

            }

            f.InitData(templist);
            // Cancelling here leaves the project unchanged, since nothing about the equipment has
            // been saved yet; only a missing manufacturer may already have been inserted.
            if (DialogResult.Cancel == f.ShowDialog())
            {
                return;
            }

            Equipment newEquip = _equipmentCollection.AddNew();
            // Every column is copied, so the project copy keeps the library item's EquipmentGUID,
            // which is the value the GUID lookup above and LibireryGridRefresh match on.
            foreach (esColumnMetadata column in equip.es.Meta.Columns)
            {
                newEquip.SetColumn(column.PropertyName, equip.GetColumn(column.PropertyName));
            }
            // manrow holds the project's manufacturer row, either loaded by name or the one just
            // attached, so the foreign key points at the project's manufacturer.
            newEquip.FKManufacturer = (manrow[0]).ManuGUID;
            newEquip.Save();
            newEquip.Collection.Save();

            foreach (Inputs input in equip.InputsCollectionByFKEquip)
            {
                Inputs newInput = newEquip.InputsCollectionByFKEquip.AddNew();
                newInput.FKEquip = newEquip.EquipmentGUID;
                foreach (esColumnMetadata column in input.es.Meta.Columns)
                {
                    // GUID columns are skipped so the FKEquip just set, and the port's own GUID
                    // columns, are not overwritten by the library values.
                    if (column.Type.ToLower() != ColumnTypes.Guid.ToString())
                    {
                        newInput.SetColumn(column.PropertyName, input.GetColumn(column.PropertyName));
                    }
                }
                // Each dialog row is keyed by the library type name; only the project copy gets
                // the mapped type, the library port keeps its own.
                newInput.Type = f.dictionaryView.Rows[input.Type].Properties.Value.ToString();
            }
            // Ports are saved only after the equipment row exists, so their foreign key refers to
            // a saved row.
            newEquip.InputsCollectionByFKEquip.Save();

            foreach (Outputs output in equip.OutputsCollectionByFkEquipment)
            {
                Outputs newOutput = newEquip.OutputsCollectionByFkEquipment.AddNew();
                newOutput.FkEquipment = newEquip.EquipmentGUID;
                foreach (esColumnMetadata column in output.es.Meta.Columns)
                {
                    if (column.Type.ToLower() != ColumnTypes.Guid.ToString())
                    {
                        newOutput.SetColumn(column.PropertyName, output.GetColumn(column.PropertyName));
                    }
                }
                // Outputs use the same dialog rows as inputs, because their types were collected
                // into the same list.
                newOutput.Type = f.dictionaryView.Rows[output.Type].Properties.Value.ToString();
            }
            newEquip.OutputsCollectionByFkEquipment.Save();
            newEquip.Collection.Save();

            SetStatus(xlate.TR("ה- ציוד נשמר") + equip.EquipmentName, 3000);
        }

        /// <summary>
        /// Marks the library equipment that already exists in the project.
        /// </summary>
        void LibireryGridRefresh()
        {
            // With the box checked, the highlight is only removed and no rows are marked.
            if (chkShowRedLine.Checked)
            {
                gridControlEquipmentLibrary.MainView.FormatConditions.Clear();
                return;
            }

            _equipmentCollection.QueryReset();
            _equipmentCollection.LoadAll();

            // A library row is marked when the project collection, freshly loaded in full,
            // contains an item with the same primary key; rows without a GUID are skipped.
            foreach (Equipment equip in _equipmentCollection2)
            {
                if (!equip.EquipmentGUID.HasValue)
                    continue;

                Equipment equ = _equipmentCollection.FindByPrimaryKey(equip.EquipmentGUID.Value) as Equipment;
                if (equ != null)
                {
                    equip.HasNoWCCommand = true;
                }
            }

            // Rows whose HasNoWCCommand equals true get the pale yellow background, drawn at alpha
            // 150, across the whole row.
            StyleFormatCondition cond = new StyleFormatCondition(FormatConditionEnum.Equal, gridVEquipment.Columns[EquipmentMetadata.ColumnNames.HasNoWCCommand], null, true);
            cond.ApplyToRow = true;
            cond.Appearance.BackColor = System.Drawing.Color.FromArgb(150, 255, 255, 138);
            gridControlEquipmentLibrary.MainView.FormatConditions.Add(cond);
        }

        void SetStatus(string text, int time)
        {
            // The timer keeps the caption up for time milliseconds, and its first tick clears it;
            // a new call replaces the text and the interval.
            timer.Enabled = true;
            timer.Interval = time;
            barStatus.Caption = text;
        }
        void SetStatus(string text)
        {
            this.SetStatus(text, 3000);
        }
        void timer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each SetStatus message reset only once.
            timer.Enabled = false;
            barStatus.Caption = xlate.TR("מוכן");
        }
        #endregion private method
    }
}
