/*
 * Puts the equipment library form into edit mode for one block and loads the equipment being
 * edited into its grids and property grid. PrepareEdit locks the file type and library tab and
 * picks tabs by EditMode. It then reloads the equipment record by GUID and reorders its inputs and
 * outputs so the ones passed in for editing come first. It disables the library-browsing controls
 * and builds the display properties shown in the property grid. SysInfoToEdit and EquipmentToEdit
 * must be set before the call; it returns false if the record can't be loaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Generics;
using VectorDraw.Professional.vdPrimaries;
using Microsoft.Win32;
using VectorDraw.Geometry;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using AldaVio.Interfaces;
using DevExpress.XtraPrinting;

namespace AldaVio
{
    /// <summary>
    /// A form that provides UI for the Equipment Library.
    /// </summary>
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged

    {

        #region Methods

        /// <summary>
        /// Loads a block set up to edit
        /// </summary>
        /// <returns>true if all successful</returns>
        public bool PrepareEdit()
        {

            // SysInfoToEdit is required before anything on the form is changed, so a missing value
            // fails here with an exception rather than returning false.
            if (SysInfoToEdit == null)
            {
                throw new NullReferenceException("");
            }

            // Editing always uses the first file type, and the user can't switch it or go back to
            // the library tab.
            rdFileType.SelectedIndex = 0;
            rdFileType.Enabled = false;
            tabPageLibrary.PageEnabled = false;

            #region Tabs

            // Only the two edit modes change the tabs; any other mode leaves tab selection and
            // visibility as they were.
            if (EditMode == EquipmentLibraryEditModes.EditBlockInPlace)
            {
                xtraTabControl1.SelectedTabPage = tabPageEditInPlace;
                tabPageEditInPlace.PageEnabled = true;
                tabPageBlockMapping.PageVisible = true;
            }
            else if (EditMode == EquipmentLibraryEditModes.EditBlockReference)
            {
                xtraTabControl1.SelectedTabPage = tabPageBlockReference;
                tabPageEditInPlace.PageVisible = false;
                tabPageBlockMapping.PageEnabled = false;
            }

            SetLayoutVisibility(layoutControlItemOK, LayoutVisibility.Always);

            #endregion

            #region Load Block

            // Clears any earlier query on the shared equipment entity before filtering on the GUID
            // of EquipmentToEdit, so no condition from a previous load carries over.
            _selectedEquipment.QueryReset();
            _selectedEquipment.Query.Where(_selectedEquipment.Query.EquipmentGUID == EquipmentToEdit.EquipmentGUID);
            if (!_selectedEquipment.Query.Load())
            {
                return false;
            }

            // The binding source is reset and moved to its first row so that Current below is the
            // equipment that was just loaded.
            equipmentBindingSource.ResetBindings(false);
            equipmentBindingSource.MoveFirst();
            equipmentCardsGridControl.DataSource = equipmentBindingSource;

            Equipment equipment = (Equipment)equipmentBindingSource.Current;

            if (equipment == null)
            {
                return false;
            }

            #endregion

            #region Inputs

            // Every input starts at DisplayOrder -1, which marks it as not yet placed.
            // AcceptChanges is called so these resets are not kept as pending edits on each
            // entity.
            foreach (Inputs inputy in equipment.InputsCollectionByFKEquip)
            {
                inputy.IsSelected = false;
                inputy.DisplayOrder = -1;
                inputy.AcceptChanges();
            }

            if (InputsToEdit != null)
            {
                int inputsCountDisplay = InputsToEdit.Count;
                // Inputs are matched by Name, and each one's position i in InputsToEdit becomes
                // its DisplayOrder. short.Parse throws OverflowException if i is above 32767.
                for (int i = 0; i <= InputsToEdit.Count - 1; i++)
                {
                    Boolean isFound = false;
                    // When no input has the name, the edited input is attached and the equipment
                    // updated, and the while loop runs the search again so the attached item gets
                    // its order on the next pass.
                    while (!isFound)
                    {
                        for (int j = 0; j <= equipment.InputsCollectionByFKEquip.Count - 1; j++)
                        {
                            if (equipment.InputsCollectionByFKEquip[j].Name == InputsToEdit[i].Name)
                            {
                                equipment.InputsCollectionByFKEquip[j].DisplayOrder = short.Parse(i.ToString());
                                isFound = true;
                                break;
                            }
                        }
                        if (!isFound)
                        {
                            equipment.InputsCollectionByFKEquip.AttachEntity(InputsToEdit[i]);
                            UpdateEquipment(equipment);
                        }
                    }
                }

                // inputs that are not on the edited list go to the end
                foreach (Inputs inputy in equipment.InputsCollectionByFKEquip)
                {
                    // Numbering continues from the count of edited items. Example: with
                    // InputsToEdit A, B and equipment inputs C, B, A, A gets 0 and B gets 1, and C
                    // is still -1, so it gets 2.
                    if (inputy.DisplayOrder == -1)
                    {
                        inputy.DisplayOrder = short.Parse((inputsCountDisplay++).ToString());
                    }
                }

                equipment.InputsCollectionByFKEquip.Sort = "";
            }

            // Both data sources are cleared before being set again, so the grid rebinds to the
            // reordered collection instead of keeping its earlier binding.
            gridControlInputs.DataSource = null;
            inputsBindingSource.DataSource = null;
            inputsBindingSource.DataSource = equipment.InputsCollectionByFKEquip;
            gridControlInputs.DataSource = inputsBindingSource;

            #endregion

            #region Outputs

            // Outputs go through the same reset as inputs: DisplayOrder -1 marks an output as not
            // yet placed, and the flag is accepted so it is not left as a pending change.
            foreach (Outputs equip in equipment.OutputsCollectionByFkEquipment)
            {
                equip.IsSelected = false;
                equip.DisplayOrder = -1;
                equip.AcceptChanges();
            }

            if (OutputsToEdit != null)
            {
                int outputsCountDisplay = OutputsToEdit.Count;
                // This mirrors the inputs pass, with OutputsToEdit positions as DisplayOrder
                // values and the same short conversion limit.
                for (int i = 0; i <= OutputsToEdit.Count - 1; i++)
                {
                    Boolean isFound = false;
                    // A missing output is attached and the equipment updated, then the name search
                    // repeats until it finds a match.
                    while (!isFound)
                    {
                        for (int j = 0; j <= equipment.OutputsCollectionByFkEquipment.Count - 1; j++)
                        {
                            if (equipment.OutputsCollectionByFkEquipment[j].Name == OutputsToEdit[i].Name)
                            {
                                equipment.OutputsCollectionByFkEquipment[j].DisplayOrder = short.Parse(i.ToString());
                                isFound = true;
                                break;
                            }
                        }
                        if (!isFound)
                        {
                            equipment.OutputsCollectionByFkEquipment.AttachEntity(OutputsToEdit[i]);
                            UpdateEquipment(equipment);
                        }
                    }
                }

                // outputs that are not on the edited list go to the end
                foreach (Outputs equip in equipment.OutputsCollectionByFkEquipment)
                {
                    if (equip.DisplayOrder == -1)
                    {
                        // Outputs left unplaced are numbered after the edited ones, in the order
                        // the collection holds them.
                        equip.DisplayOrder = short.Parse((outputsCountDisplay++).ToString());
                    }
                }

                equipment.OutputsCollectionByFkEquipment.Sort = "";
            }

            gridControlOutputs.DataSource = null;
            outputsBindingSource.DataSource = null;
            outputsBindingSource.DataSource = equipment.OutputsCollectionByFkEquipment;
            gridControlOutputs.DataSource = outputsBindingSource;

            #endregion

            #region Last Bits

            btnOK.Text = xlate.TR("OK");
            // In edit mode, browsing, community and local library controls are disabled or hidden
            // so only the loaded block can be worked on.
            EGIOHHHHMEICLPKLNBBNKHBPGJKPFGGPKJJC.Enabled = false;
            SetControlEnabled(HJBFELOEOJMGKEAPHEEEPJACGEDCEHKJDFLP, false);
            SetControlEnabled(EHKAAFGHFJFJAEJAKPLMMDCFGNIHPNIFDINN, false);
            SetControlEnabled(ICKMBOENDAOLAOAAHLGLFGEMELHCBEAGFJCD, false);
            FGFOCKAKAFFKOMMKIGMDMDIGAJMONIOLPEFC.Enabled = false;
            SetLayoutVisibility(layoutControlItemCommunity, LayoutVisibility.Never);
            SetControlEnabled(PAINMHPLLCPLMOEIJJINKDAEFILFEAPPDKMN, false);
            btnShowCommunity.Enabled = false;
            SetControlEnabled(btnShowLocal, false);
            SetControlEnabled(FCBHCAHFNPPGDEFNJIFFJHDMCPCCDCHIPKEM, false);
            SetControlEnabled(CHFOBGMLPIGHJMILAJPLBCAOLGBOKLMIPHDP, false);
            lblStatus.Visible = false;
            chkShowPreview.Checked = false;

            if (InputsToEdit != null)
            {
                // Selects the first rows of each pin grid, one row for each edited input or
                // output. Rows are chosen by position, not by name.
                for (int r = 0; r <= InputsToEdit.Count - 1; r++) gridViewPinsInput.SelectRow(r);
            }

            if (OutputsToEdit != null)
            {
                for (int r = 0; r <= OutputsToEdit.Count - 1; r++) gridViewPinsOutput.SelectRow(r);
            }

            #endregion

            #region Display Properties

            DisplayPropertyInfo tmpDic = null;
            DisplayPropertyInfo dic = null;

            // The equipment's own DisplayParams are parsed only when present, so a blank value
            // leaves tmpDic null.
            if (!String.IsNullOrEmpty(equipment.DisplayParams))
            {
                tmpDic = new DisplayPropertyInfo(equipment.DisplayParams);
            }

            // With a project open, the base display properties come from its saved
            // DefaultBorderTextVariables setting; without a project, the preset default values are
            // used.
            if (_application.CurrentProjectLocation != null)
            {
                string savedDisplays = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "DefaultBorderTextVariables", string.Empty, _application);
                dic = new DisplayPropertyInfo(savedDisplays);
            }
            else
            {
                dic = new DisplayPropertyInfo(PresetModes.DefaultValues);
            }

            if (tmpDic != null)
            {
                // Only the three shape settings are copied from the equipment, and every other
                // display property keeps the project or preset value.
                dic.ShapeMode = tmpDic.ShapeMode;
                dic.ShapePath = tmpDic.ShapePath;
                dic.StockShapeNumber = tmpDic.StockShapeNumber;
            }

            equipmentLibraryLookPropertyGrid.SelectedObject = dic;

            // The change handler is attached after the object is given to the property grid, so
            // setting up the grid doesn't raise propsGrid_PropertyChanged.
            dic.PropertyChanged += this.propsGrid_PropertyChanged;

            // Uses the colour button editor for this nested property grid row.
            equipmentLibraryLookPropertyGrid.Rows[""].ChildRows[""].Properties.RowEdit = repColorButtonEdit;

            #endregion

            return true;

        }

        #endregion

    }

}
