/*
 * Handles two jobs for the system-name formatting form. The first imports naming-format records
 * from another project's database into the current project. The second answers editor events that
 * add or delete format masters and keep token cells in step. The import registers a temporary
 * EntitySpaces connection under a name, points the collections at it by that name, and unregisters
 * it at the end. The other handlers work on the current project's connection and on the shared
 * collections held by `_ws.DataAccess`, and they read the form's `formatTokens` map.
 */
namespace AldaVio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;

    using EntitySpaces.Interfaces;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.ProjectFileFunctions;
    using AldaVio.Translation;

    public partial class frmFormatSysNames : DevExpress.XtraEditors.XtraForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The user must confirm before any file is chosen; answering No leaves both projects
            // untouched.
            if (DialogResult.No == XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(227184)), xlate.TR(StringProtection.StringTable.Get(227376)), MessageBoxButtons.YesNo))
                return;

            // Only one project locator file can be picked, and cancelling the dialog ends the
            // import with nothing changed.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringProtection.StringTable.Get(227446);
            dialog.Multiselect = false;
            dialog.Title = xlate.TR(StringProtection.StringTable.Get(227526));
            if (dialog.ShowDialog() == DialogResult.Cancel)
                return;

            // A null result from `Load` means the chosen file could not be read as a project
            // locator, so the user is told and the import stops.
            ProjectLocatorFile projectFile = ProjectLocatorFile.Load(dialog.FileName);
            if (projectFile == null)
            {
                XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(227562)));
                return;
            }
            // Importing a project into itself is refused by comparing full paths, since syncing a
            // database with itself would add nothing.
            if (projectFile.FullName == _ws.CurrentProjectLocation.FullName)
            {
                XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(227630)));
                return;
            }

            // The new connection is added to the global EntitySpaces connection list so that
            // collections can select it by `Name` alone. It is removed again at the end of the
            // method.
            esConnectionElement newCon = new esConnectionElement();
            string connectionString = null;
            if (projectFile.UseFileBasedDatabase)
            {
                // A file-based project builds its connection string by formatting the combined
                // `DatabasePath` and `DatabaseFileName` into a template.
                connectionString = string.Format(StringProtection.StringTable.Get(227700), System.IO.Path.Combine(projectFile.DatabasePath, projectFile.DatabaseFileName));
                newCon.Name = StringProtection.StringTable.Get(227728);
                newCon.ConnectionString = connectionString;
                newCon.Provider = StringProtection.StringTable.Get(227752);
                newCon.ProviderClass = StringProtection.StringTable.Get(227812);
                newCon.SqlAccessType = esSqlAccessType.DynamicSQL;
                newCon.ProviderMetadataKey = StringProtection.StringTable.Get(227840);
                esConfigSettings.ConnectionInfo.Connections.Add(newCon);
            }
            else
            {
                // A server-based project reuses the locator's stored connection string as it is,
                // and only this branch sets `DatabaseVersion`.
                connectionString = projectFile.ConnectionString;
                newCon.Name = StringProtection.StringTable.Get(227858);
                newCon.ConnectionString = connectionString;
                newCon.Provider = StringProtection.StringTable.Get(227882);
                newCon.ProviderClass = StringProtection.StringTable.Get(227946);
                newCon.SqlAccessType = esSqlAccessType.DynamicSQL;
                newCon.DatabaseVersion = StringProtection.StringTable.Get(227974);
                newCon.ProviderMetadataKey = StringProtection.StringTable.Get(227986);
                esConfigSettings.ConnectionInfo.Connections.Add(newCon);
            }

            // Each import collection is bound to the temporary connection and each current-project
            // collection to `_ws.CurrentProjectConnection` before `LoadAll`. The connection name
            // must be set before loading, or the default connection would be read.
            SysNameFormatMasterCollection masterCollection = new SysNameFormatMasterCollection();
            masterCollection.es.Connection.Name = newCon.Name;
            masterCollection.LoadAll();

            SysNameFormatMasterCollection oldMastercollection = new SysNameFormatMasterCollection();
            oldMastercollection.es.Connection.Name = _ws.CurrentProjectConnection.Name;
            oldMastercollection.LoadAll();

            SysNameFormatDetailCollection detailCollection = new SysNameFormatDetailCollection();
            detailCollection.es.Connection.Name = newCon.Name;
            detailCollection.LoadAll();

            SysNameFormatDetailCollection oldDetailcollection = new SysNameFormatDetailCollection();
            oldDetailcollection.es.Connection.Name = _ws.CurrentProjectConnection.Name;
            oldDetailcollection.LoadAll();

            // One-way sync from the imported project's records into this project's collection;
            // RecordsAddedHere counts only records new to this project.
            SyncStats masterCollectionStats = oldMastercollection.Sync(masterCollection, SyncDirection.Import, ConflictDirective.Fail, null, null);
            // `ConflictDirective.Fail` is passed for the detail records as for the masters, so
            // conflicting records are handled the same way at both levels.
            SyncStats detailCollectionStats = oldDetailcollection.Sync(detailCollection, SyncDirection.Import, ConflictDirective.Fail, null, null);

            // The cable-number masters and details are read from the imported project in the same
            // way as the system-name formats.
            CableNoFormatMasterCollection cablemasterCollection = new CableNoFormatMasterCollection();
            cablemasterCollection.es.Connection.Name = newCon.Name;
            cablemasterCollection.LoadAll();

            CableNoFormatDetailCollection cabledetailCollection = new CableNoFormatDetailCollection();
            cabledetailCollection.es.Connection.Name = newCon.Name;
            cabledetailCollection.LoadAll();

            CableNoFormatDetailCollection cableOlddetailCollection = new CableNoFormatDetailCollection();
            cableOlddetailCollection.es.Connection.Name = _ws.CurrentProjectConnection.Name;
            cableOlddetailCollection.LoadAll();

            // The cable master sync targets the shared
            // `_ws.DataAccess.CableNoFormatMasterCollection` rather than a freshly loaded copy.
            // The cable details, by contrast, sync into a collection loaded just above.
            SyncStats dmasterCableCollectionStats = _ws.DataAccess.CableNoFormatMasterCollection.Sync(cablemasterCollection, SyncDirection.Import, ConflictDirective.Fail, null, null);
            SyncStats detailcableCollectionStats = cableOlddetailCollection.Sync(cabledetailCollection, SyncDirection.Import, ConflictDirective.Fail, null, null);

            // The summary reports only the `RecordsAddedHere` counts. For example, 3 new masters
            // and 12 new details fill the two placeholders of the first translated line.
            StringBuilder syncMessage = new StringBuilder();
            syncMessage.AppendLine(string.Format(xlate.TR(StringProtection.StringTable.Get(228032)), masterCollectionStats.RecordsAddedHere.ToString(), detailCollectionStats.RecordsAddedHere.ToString()));
            syncMessage.AppendLine();
            syncMessage.AppendLine(string.Format(xlate.TR(StringProtection.StringTable.Get(228140)), dmasterCableCollectionStats.RecordsAddedHere.ToString(), detailcableCollectionStats.RecordsAddedHere.ToString()));
            syncMessage.AppendLine();
            syncMessage.Append(xlate.TR(StringProtection.StringTable.Get(228258)));
            XtraMessageBox.Show(this, syncMessage.ToString());

            // Unregisters the temporary connection so it does not stay in the global list after
            // the import.
            esConfigSettings.ConnectionInfo.Connections.Remove(newCon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lookUpFormat_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Up button adds a new format master and the Down button deletes the selected one.
            // Any other button kind is ignored.
            if (e.Button.Kind == ButtonPredefines.Up)
            {
                InputBoxes.InputBoxes newFormul = new InputBoxes.InputBoxes();
                string newFormulaName = newFormul.InputBox(StringProtection.StringTable.Get(228422), StringProtection.StringTable.Get(228460));
                // A null name means the input box was cancelled; the mask prompt below is handled
                // the same way.
                if (newFormulaName == null)
                    return;

                // A direct query against the current project's database rejects a name that
                // already exists. `Query.Load` returns true when at least one matching row was
                // found.
                SysNameFormatMasterCollection collection = new SysNameFormatMasterCollection();
                collection.es.Connection.Name = _ws.CurrentProjectConnection.Name;
                collection.Query.Where(collection.Query.FormatName.Equal(newFormulaName));
                if (collection.Query.Load())
                {
                    XtraMessageBox.Show(this, xlate.TR(StringProtection.StringTable.Get(228484)));
                    return;
                }

                string newFormula = newFormul.InputBox(StringProtection.StringTable.Get(228576), StringProtection.StringTable.Get(228628));
                if ((System.Object)newFormula == null) return;

                SysNameFormatMaster updatedformula = _ws.DataAccess.ProjectSysNameFormatMasterCollection.AddNew();
                updatedformula.FormatName = newFormulaName;
                updatedformula.FormatMaskComplex = newFormula;
                // The record is saved through the shared collection, which is then reloaded so
                // that lookups bound to it show the new entry.
                updatedformula.Save();
                _ws.DataAccess.ProjectSysNameFormatMasterCollection.LoadAll();
                return;
            }

            if (e.Button.Kind != ButtonPredefines.Down)
                return;

            // The confirmation text includes the lookup's visible text, so the user sees which
            // format is about to be removed.
            if (XtraMessageBox.Show(this, String.Format(xlate.TR(StringProtection.StringTable.Get(228652)), this.lookUpEditFormat.Text), xlate.TR(StringProtection.StringTable.Get(228750)), MessageBoxButtons.YesNo) == DialogResult.No) return;
            // `EditValue` must hold a `Guid` primary key of an entry in the shared collection; the
            // cast fails on an empty editor.
            SysNameFormatMaster newMaster = _ws.DataAccess.ProjectSysNameFormatMasterCollection.FindByPrimaryKey((Guid)this.lookUpEditFormat.EditValue);
            newMaster.MarkAsDeleted();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // A change in this one column copies the matching `formatTokens` entry, keyed by the
            // new value's text, into a second column of the same row.
            if (e.Column.Name == StringProtection.StringTable.Get(228780))
            {
                this.gridView1.SetRowCellValue(e.RowHandle, StringProtection.StringTable.Get(228800), this.formatTokens[e.Value.ToString()]);
                return;
            }

            // A change in any other column refreshes the shown format and rebuilds the example
            // text.
            this.ShowFormat();
            this.createExample();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Nothing happens when the focused row's checked cell is null or empty.
            if (string.IsNullOrEmpty(Convert.ToString(this.gridView1.GetFocusedRowCellValue(StringProtection.StringTable.Get(228816)))))
                return;

            // Nothing happens when the focused cell's value is not a key of `formatTokens`, so the
            // lookup below is only reached for known keys.
            if (!this.formatTokens.ContainsKey(Convert.ToString(this.gridView1.GetFocusedRowCellValue(StringProtection.StringTable.Get(228830)))))
                return;

            // The token written into the focused row is looked up by the display text of the
            // column, not by its raw value.
            this.gridView1.SetRowCellValue(this.gridView1.FocusedRowHandle, StringProtection.StringTable.Get(228844), this.formatTokens[this.gridView1.GetFocusedRowCellDisplayText(StringProtection.StringTable.Get(228860)).ToString()]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmFormatSysNames_Shown(object sender, System.EventArgs e)
        {
        }
    }
}
