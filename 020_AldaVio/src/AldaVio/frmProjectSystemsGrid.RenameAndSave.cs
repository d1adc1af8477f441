/*
 * Handles the systems grid's commands for renaming a system, pushing system data into the cables
 * database and drawings, opening a drawing from a grid row, and saving. The propagating paths call
 * UpdateSystemInCablesDB for each system, then call UpdateSystemInAllDrawings once over a
 * SystemsCollection holding those systems. They join the text both calls return and show it in a
 * frmStatusReport dialog when it is not empty. Save and UpdateSelectedSystemsInDrawings share the
 * lbChanges list as a queue of Systems entities to propagate; both list the queued entries in a
 * yes/no prompt, and a No answer clears the queue. Database lookups run on the workspace's current
 * project connection.
 */
#pragma warning disable 108
namespace AldaVio
{
	public partial class frmProjectSystemsGrid : AldaVio.GridFormBase.GridFormBase, INeedsRefresh
	{
		#region Event Handlers

        /// <summary>
        /// Renames the system in the grid's current row after asking the user for the new name,
        /// which starts out as the current Sysname.
        /// </summary>
        void RenameSystem(object sender, System.EventArgs args) {
            AldaVio.ProjectFile.DAL.Systems e = (AldaVio.ProjectFile.DAL.Systems)bindingSource1.Current;
            if (e == null)
                return;
            InputBoxes.InputBoxes input = new InputBoxes.InputBoxes();
            string m = input.GetUserStringInput(e.Sysname, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(242438)) + e.Sysname, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(242470)) + e.Sysname, 50);
            // A null result means the input box was cancelled, so nothing is changed.
            if (m == null)
                return;
            AldaVio.ProjectFile.DAL.SystemsCollection o = new AldaVio.ProjectFile.DAL.SystemsCollection();
            o.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            // Loads any system whose name already equals the new one. If the user keeps the same
            // name, the current system itself matches, so that rename is rejected too.
            o.Query.Where(o.Query.Sysname == m);
            if (o.Query.Load())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(242526)));
                return;
            }
            System.Text.StringBuilder p = new System.Text.StringBuilder();
            AldaVio.ProjectFile.DAL.SystemsCollection s = new AldaVio.ProjectFile.DAL.SystemsCollection();
            // The updaters take a collection, so the single entity is wrapped in one.
            s.AttachEntity(e);
            // The entity still holds its old Sysname here, and the new name travels separately as
            // m. It is renamed and saved only after the cables database and drawings have been
            // updated.
            p.Append(utilities.UpdateSystemInCablesDB(e, true, m));
            p.Append(utilities.UpdateSystemInAllDrawings(s, m));
            if (string.IsNullOrEmpty(p.ToString()) == false)
            {
                frmStatusReport x = new frmStatusReport(workspace);
                x.StatusText = p.ToString();
                x.ShowDialog();
            }
            e.Sysname = m;
            e.Save();
            // Refreshing the currency manager makes the grid show the new name without reloading
            // the collection.
            bindingSource1.CurrencyManager.Refresh();
        }

        /// <summary>
        /// Reapplies the current row's system to the cables database and all drawings without
        /// renaming it, so null is passed where a new name would go.
        /// </summary>
        void UpdateCurrentSystemInDrawings(object sender, System.EventArgs args) {
            AldaVio.ProjectFile.DAL.Systems e = (AldaVio.ProjectFile.DAL.Systems)bindingSource1.Current;
            if (e == null)
                return;
            System.Text.StringBuilder p = new System.Text.StringBuilder();
            AldaVio.ProjectFile.DAL.SystemsCollection m = new AldaVio.ProjectFile.DAL.SystemsCollection();
            m.AttachEntity(e);
            p.Append(utilities.UpdateSystemInCablesDB(e, true, null));
            p.Append(utilities.UpdateSystemInAllDrawings(m, null));
            if (string.IsNullOrEmpty(p.ToString()) == false)
            {
                frmStatusReport o = new frmStatusReport(workspace);
                o.StatusText = p.ToString();
                o.ShowDialog();
            }
        }

        /// <summary>
        /// Handler with an empty body; raising an event wired to it has no effect.
        /// </summary>
        void IgnoreEvent(object sender, System.EventArgs args) {
        }

        /// <summary>
        /// Opens the drawing referenced by the focused grid row and zooms to the entity named in
        /// that row.
        /// </summary>
        void OpenDrawing(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs args) {
            DevExpress.XtraGrid.Views.Grid.GridView view = gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view == null)
                return;
            object o = view.GetFocusedRowCellValue(StringProtection.StringTable.Get(242614));
            if (o == null)
                return;
            
            System.Guid e;
			
			// A cell value that is not a Guid is treated like Guid.Empty, so the handler stops.
			if (o is System.Guid)
			{
				e = (System.Guid) o;
			}
			else
			{
				e = System.Guid.Empty;
			}
			if (e == System.Guid.Empty)
				return;
            string name = (string)view.GetFocusedRowCellValue(StringProtection.StringTable.Get(242636));
            if (string.IsNullOrEmpty(name))
                return;
            AldaVio.ProjectFile.DAL.DrawingsCollection m = new AldaVio.ProjectFile.DAL.DrawingsCollection();
            m.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            {
                AldaVio.ProjectFile.DAL.esDrawingsQuery query = m.Query;
                query.Where(query.DrawingGUID == e);
            }
            // The drawing is looked up by GUID, and when no row matches nothing is shown. Only the
            // first match, m[0], is used.
            if (!m.Query.Load())
                return;
            utilities.ZoomShowWCEntity(name, m[0]);
        }

		/// <summary>
		/// Commits the grid collection and then offers to propagate the queued system changes to
		/// cables and drawings.
		/// </summary>
		public override void Save()
		{
            this.Collection.Save();
            // IsDirty is read after Save, so both buttons turn off once the save has cleared the
            // pending edits.
            bbiSave.Enabled = this.Collection.IsDirty;
            bbiCancel.Enabled = this.Collection.IsDirty;
            // Only a SystemsCollection has system changes worth propagating. For any other
            // collection the queue is just discarded.
            if (!(this.Collection is AldaVio.ProjectFile.DAL.SystemsCollection))
            {
                lbChanges.Items.Clear();
                return;
            }

            if (lbChanges.Items.Count == 0)
                return;

            // Builds one line per queued system from its ToString so the user can review them in
            // the prompt.
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            AldaVio.ProjectFile.DAL.Systems e;
            for (int c = 0; c <= lbChanges.Items.Count - 1; c++)
            {
                e = (AldaVio.ProjectFile.DAL.Systems)lbChanges.Items[c];
                if (e == null)
                    continue;
                b.AppendLine(e.ToString());
            }

            System.Windows.Forms.DialogResult r = DevExpress.XtraEditors.XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(242664)) + b.ToString(), AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(243352)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
            if (r == System.Windows.Forms.DialogResult.No)
            {
                lbChanges.Items.Clear();
                return;
            }

            // A fresh Utilities instance is created so that its status and progress events can be
            // routed to this form's handlers for the duration of the batch.
            Utilities m = new Utilities(workspace);
            m.SBMessage += new AldaVio.Delegates.WCGenericEventHandler(myCommands_CmdLine);
            m.Progress += new ProgressHandler(myCommands_ProgressEvent);
            AldaVio.ProjectFile.DAL.SystemsCollection o = new AldaVio.ProjectFile.DAL.SystemsCollection();
            System.Text.StringBuilder p = new System.Text.StringBuilder();
            AldaVio.ProjectFile.DAL.Systems x;
            for (int s = 0; s <= lbChanges.Items.Count - 1; s++)
            {
                x = (AldaVio.ProjectFile.DAL.Systems)lbChanges.Items[s];
                if (x == null)
                    return;
                p.Append(m.UpdateSystemInCablesDB(x, true, null));
                // Every queued system is attached to one collection, so the drawings are updated
                // in a single call after the loop rather than once per system.
                o.AttachEntity(x);
            }
            p.Append(m.UpdateSystemInAllDrawings(o, null));
            if (string.IsNullOrEmpty(p.ToString()) == false)
            {
                frmStatusReport y = new frmStatusReport(workspace);
                y.StatusText = p.ToString();
                y.ShowDialog();
            }
            // Unsubscribing with new delegate instances works because delegates with the same
            // target and method compare equal.
            m.SBMessage -= new AldaVio.Delegates.WCGenericEventHandler(myCommands_CmdLine);
            m.Progress -= new ProgressHandler(myCommands_ProgressEvent);
            lbChanges.Items.Clear();
        }

        /// <summary>
        /// Queues the systems in the selected grid rows and propagates them the same way Save does.
        /// </summary>
        void UpdateSelectedSystemsInDrawings(object sender, System.EventArgs args) {
            lbChanges.Items.Clear();
            // Saving first commits pending grid edits before the systems are pushed to cables and
            // drawings.
            this.Collection.Save();
            bbiSave.Enabled = this.Collection.IsDirty;
            bbiCancel.Enabled = this.Collection.IsDirty;
            int[] rows = gridView1.GetSelectedRows();
            for (int i = 0; i < rows.Length; i++)
            {
                AldaVio.ProjectFile.DAL.Systems f = gridView1.GetRow(rows[i]) as AldaVio.ProjectFile.DAL.Systems;
                // Rows that are not Systems entities are skipped. The Contains check keeps a
                // system from being queued twice.
                if (f != null && !lbChanges.Items.Contains(f))
                    lbChanges.Items.Add(f);
            }
            if (lbChanges.Items.Count == 0)
                return;

            System.Text.StringBuilder m = new System.Text.StringBuilder();
            AldaVio.ProjectFile.DAL.Systems p;
            for (int o = 0; o <= lbChanges.Items.Count - 1; o++)
            {
                p = (AldaVio.ProjectFile.DAL.Systems)lbChanges.Items[o];
                if (p == null)
                    continue;
                m.AppendLine(p.ToString());
            }

            // The list of queued systems is inserted into the translated prompt through
            // string.Format.
            System.Windows.Forms.DialogResult r = DevExpress.XtraEditors.XtraMessageBox.Show(this, string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(243384)), m.ToString()), AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(244072)), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
            if (r == System.Windows.Forms.DialogResult.No)
            {
                lbChanges.Items.Clear();
                return;
            }

            Utilities x = new Utilities(workspace);
            x.SBMessage += new AldaVio.Delegates.WCGenericEventHandler(myCommands_CmdLine);
            x.Progress += new ProgressHandler(myCommands_ProgressEvent);
            AldaVio.ProjectFile.DAL.SystemsCollection y = new AldaVio.ProjectFile.DAL.SystemsCollection();
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            AldaVio.ProjectFile.DAL.Systems e;
            for (int c = 0; c <= lbChanges.Items.Count - 1; c++)
            {
                e = (AldaVio.ProjectFile.DAL.Systems)lbChanges.Items[c];
                if (e == null)
                    return;
                s.Append(x.UpdateSystemInCablesDB(e, true, null));
                y.AttachEntity(e);
            }
            s.Append(x.UpdateSystemInAllDrawings(y, null));
            if (string.IsNullOrEmpty(s.ToString()) == false)
            {
                frmStatusReport o = new frmStatusReport(workspace);
                o.StatusText = s.ToString();
                o.ShowDialog();
            }
            x.SBMessage -= new AldaVio.Delegates.WCGenericEventHandler(myCommands_CmdLine);
            x.Progress -= new ProgressHandler(myCommands_ProgressEvent);
            lbChanges.Items.Clear();
        }

        #endregion

		#region Overriden Functions

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the form's components container only when Dispose is called explicitly. The
			// base class disposal runs in both cases.
			if (disposing) 
			{
                if (this.components != null)
                    this.components.Dispose();
			}
            base.Dispose(disposing);
		}
        #endregion
    }
}
