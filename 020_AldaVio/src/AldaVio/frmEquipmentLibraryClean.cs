/*
 * Runs part of the equipment library form: it enables the library buttons, reacts when the current
 * equipment changes, and sets the form up on load. When the current equipment changes, the
 * caption, status bar and detail panels are refreshed. Load wires button editors for inputs and
 * outputs into the property grid and fills the signal-type and connector lookups. It then prepares
 * the preview and symbol VectorDraw documents with grid and axis hidden, and starts the preview
 * and load background workers according to mode and settings. Any change to the equipment list
 * marks the form dirty and enables saving, and isLoaded becomes true only as the last state change
 * of Load.
 */
using System;
using System.Windows.Forms;
using AldaVio.Translation;
using DevExpress.XtraEditors;
using AldaVio.GlobalDataAccess;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using System.ComponentModel;
using VectorDraw.Professional.vdCollections;
using AldaVio.CommonPaths;
using VectorDraw.Generics;
using VectorDraw.Actions;
using EntitySpaces.Core;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using AldaVio.Permissions.DAL;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class frmEquipmentLibrary : XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// The drawing library button is enabled only while a drawing is active, and the project
        /// library button only while a current project is found. Saving is always disabled and the
        /// filter is reset to its first entry, whatever the state.
        /// </summary>
        internal void UpdateLibraryButtons()
        {
            if (_application.ActiveDrawing != null)
            {
                btnDrawingLibrary.Enabled = true;
            }
            else
            {
                btnDrawingLibrary.Enabled = false;
            }

            if (GetCurrentProject(_application) != null)
            {
                btnProjectLibrary.Enabled = true;
            }
            else
            {
                btnProjectLibrary.Enabled = false;
            }

            btnSaveChanges.Enabled = false;
            comboBoxEditFilter.SelectedIndex = 0;
        }

        private void backgroundWorkerLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void contextMenuSignals_Opening(object sender, CancelEventArgs e)
        {
        }

        private void contextMenuLibrary_Opening(object sender, CancelEventArgs e) => PreparePopupMenu(popupMenuLibrary, this, _application);

        private void OnLibraryItemActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every list change sets isDirty and enables both save bar buttons, including the Reset
        /// that BindingSource.ResetBindings raises during Load. Nothing in this handler ever clears
        /// the flag.
        /// </summary>
        private void bindingSourceEquipment_ListChanged(object sender, ListChangedEventArgs e)
        {
            isDirty = true;
            barButtonSave.Enabled = isDirty;
            barButtonSaveClose.Enabled = isDirty;
        }

        /// <summary>
        /// Setting Handled after the shared skin painter draws the header stops the grid from also
        /// painting its default header over it.
        /// </summary>
        private void gridViewEquipment_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridSkinPainter.Instance.DrawColumnHeader(e);
            e.Handled = true;
        }

        /// <summary>
        /// Manufacturer headers use the default header drawing instead of the skin painter used for
        /// the equipment grid.
        /// </summary>
        private void gridViewManufacturers_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            DrawDefaultColumnHeader(e);
            e.Handled = true;
        }

        private void bindingSourceEquipment_CurrentChanged(object sender, EventArgs e)
        {
            // Details are cleared before any check, so if the new current row is not Equipment, or
            // lacks a symbol or manufacturer, the form is left showing no details rather than the
            // previous row's.
            ClearEquipmentDetails();
            Equipment equipment = bindingSourceEquipment.Current as Equipment;
            if (equipment == null)
            {
                return;
            }
            if (GetEquipmentSymbol(equipment) == null)
            {
                return;
            }
            if (GetManufacturer(equipment) == null)
            {
                return;
            }

            // The caption is built from a translated format filled with the manufacturer name, the
            // equipment name and the formatted row state of the entity.
            SetFormCaption(this, string.Format(xlate.TR(StringProtection.StringTable.Get(572434)), ((esManufacturers)GetManufacturer(equipment)).ManufacturerName, equipment.EquipmentName, FormatRowState(GetRowState(equipment.es))));

            string format = xlate.TR(StringProtection.StringTable.Get(572508));
            string name = equipment.EquipmentName.ToString();
            // The status text reports the equipment name with its input count and output count.
            int inputs = GetCollectionCount(equipment.InputsCollectionByFKEquip);
            string inputsText = inputs.ToString();
            int outputs = ((esEntityCollection)GetOutputsCollection(equipment)).Count;
            SetStatusText(string.Format(format, name, inputsText, outputs.ToString()));

            // Caption and status are updated either way, but the panels switch and Edit becomes
            // enabled only while the auto-filter check is on; details and preview are shown,
            // signals and connectors are hidden.
            if (!checkEditAutoFilter.Checked)
            {
                return;
            }
            ShowPanel(panelEquipmentDetails);
            HidePanel(panelSignals);
            HidePanel(panelConnectors);
            ShowPanel(panelPreview);
            btnEditEquipment.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e) => CloseForm(this);

        private void frmEquipmentLibrary_Load(object sender, EventArgs e)
        {
            // In New mode the equipment bindings are reset, then manufacturers and equipment are
            // loaded, with messages pumped between steps so the form stays responsive.
            if (EditMode == EquipmentEditModes.New)
            {
                bindingSourceEquipment.ResetBindings(true);
                LoadManufacturers();
                Application.DoEvents();
                LoadEquipment();
                ProcessPendingEvents();

                DisplayPropertyInfo displayInfo = new DisplayPropertyInfo(PresetModes.UserValues);
                // Clearing SelectedObject before assigning makes the grid rebuild its rows for the
                // new object.
                propertyGridEquipment.SelectedObject = null;
                propertyGridEquipment.SelectedObject = displayInfo;
                // The property-change handler is attached only after the object is in the grid, so
                // changes made while assigning it are not reported.
                displayInfo.PropertyChanged += new PropertyChangedEventHandler(displayPropertyInfo_PropertyChanged);
                ((BaseRow)GetChildRow(GetChildRows(propertyGridEquipment.Rows[StringProtection.StringTable.Get(572580)]), StringProtection.StringTable.Get(572610))).Properties.RowEdit = repositoryItemButtonEditInputs;
            }

            // Both button click handlers and the outputs editor are attached in every mode, while
            // the inputs row gets its button editor only in New mode.
            repositoryItemButtonEditInputs.ButtonClick += new ButtonPressedEventHandler(repositoryItemButtonEditInputs_ButtonClick);
            ((BaseRow)GetChildRow(GetChildRows(propertyGridEquipment.Rows[StringProtection.StringTable.Get(572658)]), StringProtection.StringTable.Get(572688))).Properties.RowEdit = repositoryItemButtonEditOutputs;
            repositoryItemButtonEditOutputs.ButtonClick += new ButtonPressedEventHandler(repositoryItemButtonEditOutputs_ButtonClick);
            LoadSignalTypesAndConnectors();
            ProcessPendingEvents();
            bindingSourceManufacturers.CurrentItemChanged += new EventHandler(bindingSourceManufacturers_CurrentItemChanged);

            if (libraryMode == LibraryOpenModes.Normal)
            {
                SetPanelVisible(panelSelection, true);
            }

            // Each VectorDraw control gets a document, the application defaults from the app data
            // directory, and hidden grid and axis.
            vdFramedControlPreview.EnsureDocument();
            ValidateDwg.EnsureAldaVioDefaults(vdFramedControlPreview.ActiveDocument, Paths.GetAppDataDir());
            SetDocumentGridVisible(vdFramedControlPreview.ActiveDocument, false);
            SetDocumentAxisVisible(GetActiveDocument(vdFramedControlPreview), false);

            EnsureControlDocument(vdFramedControlSymbol);
            ValidateDwg.EnsureAldaVioDefaults((vdDocument)GetActiveDocument(vdFramedControlSymbol), Paths.GetAppDataDir());
            SetDocumentGridVisible(GetActiveDocument(vdFramedControlSymbol), false);
            SetDocumentAxisVisible(GetActiveDocument(vdFramedControlSymbol), false);
            Application.DoEvents();

            // Non-normal library modes go straight into selection mode. Normal mode starts the
            // preview worker only if it is idle, because RunWorkerAsync throws
            // InvalidOperationException on a busy worker.
            if (libraryMode != LibraryOpenModes.Normal)
            {
                OnSelectModeActivated(null, null);
            }
            else if (!backgroundWorkerPreview.IsBusy)
            {
                backgroundWorkerPreview.RunWorkerAsync();
            }

            if (EditMode == EquipmentEditModes.New)
            {
                // This user setting defaults to "True", so the concept form is shown unless it has
                // been stored as false; bool.Parse throws on any other text.
                if (bool.Parse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, StringProtection.StringTable.Get(572716), true.ToString())))
                {
                    frmLibConcept concept = new frmLibConcept(_application);
                    ShowOwnedForm(concept, this);
                }
                UpdateEquipmentView(null, null);
                DisplayPropertyInfo selectedInfo = (DisplayPropertyInfo)propertyGridEquipment.SelectedObject;
                selectedInfo.CreationMode = CreationModes.FunctionalBlock;
            }
            else
            {
                // For existing equipment, the grid's current DisplayPropertyInfo is set to
                // FunctionalBlock and the preview document shows previewSymbolName.
                DisplayPropertyInfo selectedInfo = (DisplayPropertyInfo)propertyGridEquipment.SelectedObject;
                selectedInfo.CreationMode = CreationModes.FunctionalBlock;
                UpdatePreview((vdDocument)GetActiveDocument(vdFramedControlPreview), previewSymbolName);
            }
            ProcessPendingEvents();

            // The setting is parsed as a short, so non-numeric or out-of-range text throws. A
            // value of 0 skips background loading.
            int autoLoad = short.Parse(SettingsUtilities.GetProjectSetting(SettingsPaths.Application, StringProtection.StringTable.Get(572894), StringProtection.StringTable.Get(572936)));
            if (autoLoad != 0 && !backgroundWorkerLoad.IsBusy)
            {
                backgroundWorkerLoad.RunWorkerAsync();
            }

            NotifyHost(_application);
            ProcessPendingEvents();
            ApplyPermissions();
            // Grid focus and selection handlers are attached after all loading above, just before
            // the layout is restored and isLoaded is set.
            gridViewEquipment.FocusedRowChanged += new FocusedRowChangedEventHandler(gridViewEquipment_FocusedRowChanged);
            gridViewEquipment.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridViewEquipment_SelectionChanged);
            RestoreFormLayout(this);
            isLoaded = true;
            ProcessPendingEvents();
        }

        /// <summary>
        /// Loads every signal type and every connector through the global equipment connection,
        /// sorts each, and binds them to the grid lookups. Current-user permissions are applied to
        /// each collection after it is bound.
        /// </summary>
        private void LoadSignalTypesAndConnectors()
        {
            SignalTypesCollection signalTypes = new SignalTypesCollection();
            signalTypes.es.Connection.Name = (string)GetConnectionName(_application.GlobalEquipmentConnection);
            // QueryReset clears any previous query so LoadAll fetches the whole table.
            signalTypes.QueryReset();
            signalTypes.LoadAll();
            signalTypes.Sort = StringProtection.StringTable.Get(572942);
            // Setting DataSource to null first forces the lookup to rebind even if a collection
            // was bound before.
            repositoryItemLookUpSignalTypes.DataSource = null;
            repositoryItemLookUpSignalTypes.DataSource = signalTypes;
            ((PermissionsFunctions)GetPermissionsFunctions(_application.DataAccess)).SetPermissionsOnCollection((string)GetUserName(GetCurrentUser(_application)), signalTypes);

            ConnectorsCollection connectors = new ConnectorsCollection();
            connectors.es.Connection.Name = (string)GetConnectionName(_application.GlobalEquipmentConnection);
            connectors.QueryReset();
            connectors.LoadAll();
            connectors.Sort = StringProtection.StringTable.Get(572962);
            repositoryItemLookUpConnectors.DataSource = null;
            repositoryItemLookUpConnectors.DataSource = connectors;
            ((PermissionsFunctions)GetPermissionsFunctions(GetDataAccess(_application))).SetPermissionsOnCollection((string)GetUserName(GetCurrentUser(_application)), connectors);
        }
    }
}
