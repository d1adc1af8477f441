/*
 * Builds and runs equipment queries for the library form's grid. The query reads from the local or
 * the global equipment connection, depending on a checkbox, joins in manufacturer names and
 * filters by a search term. LoadLibrary loads GetLibrary's query into equipmentCollection and
 * binds it through bindingSource1 to gridControl1. RefreshData reloads either equipment or
 * manufacturers, depending on the show-all and local-library checkboxes. The delete handlers check
 * permissions and ask for confirmation before removing data, then refresh button states and the
 * preview.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using EntitySpaces.Interfaces;
namespace AldaVio
{
    using AldaVio.HelperClasses;
    using AldaVio.Interfaces;

    public partial class frmEquipmentLibrary : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        #region Methods

        /// <summary>
        /// Builds the query without running it; the caller loads it. Both queries are pointed at
        /// the same named connection, so the left join runs against one database.
        /// </summary>
        private AldaVio.GlobalDataAccess.EquipmentQuery GetLibrary(string searchString)
        {
            AldaVio.GlobalDataAccess.ManufacturersQuery eqMan = new AldaVio.GlobalDataAccess.ManufacturersQuery("eqMan");
            AldaVio.GlobalDataAccess.EquipmentQuery eq = new AldaVio.GlobalDataAccess.EquipmentQuery("Eq");

            if(chkLocalLibrary.Checked)
            {
                eqMan.es.Connection.Name = _application.LocalEquipmentConnection.Name;
                eq.es.Connection.Name = _application.LocalEquipmentConnection.Name;
            }
            else
            {
                eqMan.es.Connection.Name = _application.GlobalEquipmentConnection.Name;
                eq.es.Connection.Name = _application.GlobalEquipmentConnection.Name;
            }

            // The Or conjunction makes the several Like conditions passed to Where act as
            // alternatives, so a row matches when any one field matches.
            eqMan.es.DefaultConjunction = esConjunction.Or;
            eq.es.DefaultConjunction = esConjunction.Or;

            // Selects the manufacturer name next to every equipment column. The left join keeps
            // equipment that has no matching manufacturer, and results are sorted by manufacturer,
            // then by equipment name.
            eq.Select(eqMan.ManufacturerName, eq);
            eq.LeftJoin(eqMan).On(eqMan.ManuGUID == eq.FKManufacturer);
            eq.OrderBy(eqMan.ManufacturerName.Ascending, eq.EquipmentName.Ascending);

            // With no search term, the global library returns every row, while the local library
            // is narrowed by a fixed equipment-name condition.
            if(string.IsNullOrEmpty(searchString))
            {
                if(chkLocalLibrary.Checked)
                    eq.Where(eq.EquipmentName == "<unreadable>");
            }
            else
            {
                // Only a leading wildcard is added, so "Pump" matches "Centrifugal Pump" but not
                // "Pump A". The description condition uses the term exactly as given.
                eq.Where(eqMan.ManufacturerName.Like("%" + searchString),
                         eq.EquipmentName.Like("%" + searchString),
                         eq.EquipmentDescription.Like(searchString),
                         eq.Synonyms.Like("%" + searchString),
                         eq.VTags.Like("%" + searchString),
                         eq.VspecificTags.Like("%" + searchString));
            }

            return eq;
        }

        void LoadLibrary(string searchString)
        {
            // Clearing DataSource before assigning the same collection again makes the binding
            // source drop the old list and rebind from scratch.
            equipmentCollection.Load(GetLibrary(searchString));
            bindingSource1.DataSource = null;
            bindingSource1.DataSource = equipmentCollection;
            gridControl1.DataSource = bindingSource1;
            SetupGridColumns();
            UpdateButtonStates();
        }

        /// <summary>
        /// Clears the search box before reloading. If neither checkbox is checked, nothing is
        /// reloaded, but localization, button states and the preview still run.
        /// </summary>
        private void RefreshData(object sender, EventArgs e)
        {
            txtSearch.EditValue = null;

            if(chkShowAll.Checked)
            {
                // QueryReset drops the conditions left from any earlier query before a new one is
                // built.
                equipmentCollection.QueryReset();
                if(filterByEquipmentName)
                {
                    equipmentCollection.Query.Where(equipmentCollection.Query.EquipmentName == "<unreadable>");
                    equipmentCollection.Query.Load();
                }
                else
                {
                    // Loads the whole library through GetLibrary(null). ResetBindings(false) tells
                    // bound controls that the list contents changed, not its schema.
                    equipmentCollection.Load(GetLibrary(null));
                    bindingSource1.ResetBindings(false);
                }
            }
            else if(chkLocalLibrary.Checked)
            {
                // In the local library without show-all, manufacturers are reloaded rather than
                // equipment.
                manufacturerCollection.QueryReset();
                manufacturerCollection.LoadAll();
                manufacturerCollection.Sort = "<unreadable>";
                bindingSource1.ResetBindings(false);
            }

            // Localization always targets equipmentCollection, whichever branch ran above.
            _application.DataAccess.Localizer.Localize(_application.Settings.Culture, equipmentCollection);
            UpdateButtonStates();
            UpdatePreview(_application.ActiveDrawing);
        }

        /// <summary>
        /// Deletes the row current in bindingSource1. It returns without a message when there is no
        /// current equipment or it has no GUID, and it stops if the user answers No.
        /// </summary>
        private void DeleteClick(object sender, EventArgs e)
        {
            if(!_application.DataAccess.PermsCollection.VerifyPermission(_application, "Equipment Library"))
            {
                XtraMessageBox.Show("<unreadable>");
                return;
            }

            var c = bindingSource1.Current as AldaVio.GlobalDataAccess.Equipment;
            if(c == null)
                return;

            Guid? equipmentGUID = c.EquipmentGUID;
            if(!equipmentGUID.HasValue)
                return;

            if(DialogResult.No == XtraMessageBox.Show(this, Translation.xlate.TR("Delete ") + c.EquipmentName, "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            using(HourGlass h = new HourGlass())
            {
                //Set it to be deleted from the db
                c.MarkAsDeleted();
                // Save persists the deletion marked on the line above. The grid is refreshed
                // afterwards so the removed row disappears.
                c.Save();
                gridControl1.RefreshDataSource();
                UpdateButtonStates();
                if(chkShowPreview.Checked)
                    UpdatePreview(_application.ActiveDrawing);
            }
        }

        /// <summary>
        /// On the file-libraries tab only gridViewFiles gets a new row; otherwise gridView2 and
        /// then gridView1 each get one.
        /// </summary>
        private void NewClick(object sender, ItemClickEventArgs e)
        {
            if(xtraTabControl1.SelectedTabPage == tpFileLibraries)
            {
                AddNewRow(gridViewFiles);
                return;
            }

            AddNewRow(gridView2);
            AddNewRow(gridView1);
        }

        /// <summary>
        /// Edits only when gridView1 or gridView2 has focus; any other focused view is ignored.
        /// </summary>
        private void EditClick(object sender, ItemClickEventArgs e)
        {
            if(this.gridView1.IsFocusedView)
            {
                EditRow(this.gridView1);
                return;
            }
            if(this.gridView2.IsFocusedView)
            {
                EditRow(this.gridView2);
                return;
            }
        }

        /// <summary>
        /// Both permission checks must pass before anything is deleted. Each view is offered for
        /// deletion only if it has rows, and ReloadData runs afterwards even if the user declined.
        /// </summary>
        private void DeleteItems(object sender, EventArgs e)
        {
            if(!_application.DataAccess.PermsCollection.VerifyPermission(_application, "<unreadable>"))
            {
                XtraMessageBox.Show("<unreadable>");
                return;
            }

            if(!_application.DataAccess.PermsCollection.VerifyPermission(_application, "<unreadable>"))
            {
                XtraMessageBox.Show("<unreadable>");
                return;
            }

            if(gridView2.RowCount > 0)
                DeleteSelectedRows(gridView2, Translation.xlate.TR("<unreadable>") + gridView2.GetSelectedRows().Length.ToString());

            if(gridView1.RowCount > 0)
                DeleteSelectedRows(gridView1, Translation.xlate.TR("<unreadable>") + gridView1.GetSelectedRows().Length.ToString());

            ReloadData(null, null);
        }

        /// <summary>
        /// Only a Yes answer proceeds. An exception from the deletion is shown as a message, and
        /// the finally block refreshes the view in either case.
        /// </summary>
        private void DeleteSelectedRows(GridView view, string message)
        {
            if(DialogResult.Yes != XtraMessageBox.Show(message + view.GetSelectedRows().Length.ToString(), Translation.xlate.TR("Delete Item"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            try
            {
                view.DeleteSelectedRows();
            }
            catch(Exception ex)
            {
                XtraMessageBox.Show(Translation.xlate.TR("There was an error deleting the selected item " + ex.Message));
            }
            finally
            {
                view.RefreshData();
            }
        }
        #endregion
    }
}
