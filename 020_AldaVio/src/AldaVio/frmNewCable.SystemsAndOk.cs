/*
 * Event handlers for a cable-entry dialog. Choosing a source or destination system looks up the
 * matching Systems row through the workspace's current project connection and fills the related
 * fields. The ellipsis buttons open the system-name assignment dialog. Validating the cable number
 * looks for an existing cable with the same Fragment1 and asks the user whether to keep it. OK
 * builds a new Cables entity, stores the form's values and closes with an OK result.
 */
using System;

namespace AldaVio
{
    public partial class frmNewCable : DevExpress.XtraEditors.XtraForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SourceSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips all work when the check returns true.
            if (StringProtection.StringTable.IsIntact(2700))
            {
                return;
            }
            // Clears the dependent fields first, so a name with no matching system leaves them
            // blank instead of showing the previously selected system's values.
            EFGKODNJAFHBHOGABHFIDNFHLPFCEJANJNNJ.Text = null;
            txtSrcAlias.Text = null;
            POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB.Text = null;
            var systemsToWorkWith = new AldaVio.ProjectFile.DAL.SystemsCollection();
            // Binds the query to the workspace's current project connection, so the lookup reads
            // the project that is open.
            systemsToWorkWith.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;
            systemsToWorkWith.Query.Where(systemsToWorkWith.Query.Sysname == LEIOFBILEDDGBFGDFMJMJLLAAMHLCDAFOOMC.Text);
            // A false result from Load means no row was loaded, and the fields stay cleared.
            if (!systemsToWorkWith.Query.Load())
            {
                return;
            }
            // Only the first loaded row is used; any other systems with the same name are ignored.
            txtSrcAlias.Text = systemsToWorkWith[0].Alias;
            POACGKKJNJPMLLCCCEPFNEGMADDEIPHCHGPB.Text = systemsToWorkWith[0].SysNameGUID.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DestinationSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StringProtection.StringTable.IsIntact(2704))
            {
                return;
            }
            // Clears the destination's dependent fields so they stay empty when no system matches.
            cboBrakedownElement.Text = null;
            cboSignalClass.Text = null;
            var systemsToWorkWith = new AldaVio.ProjectFile.DAL.SystemsCollection();
            systemsToWorkWith.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;
            systemsToWorkWith.Query.Where(systemsToWorkWith.Query.Sysname == LODMOOHGDEBLHKNAFLBKBNDMKLPPPNEKCKOM.Text);
            if (!systemsToWorkWith.Query.Load())
            {
                return;
            }
            // The destination copies the system's Alias and QualifiedLocation into these two
            // combos.
            cboBrakedownElement.Text = systemsToWorkWith[0].Alias;
            cboSignalClass.Text = systemsToWorkWith[0].QualifiedLocation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FirstSysName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the ellipsis button opens the dialog; other buttons on the editor do nothing
            // here.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                frmAssignSysNames frmAssignLocations = default(frmAssignSysNames);
                frmAssignLocations = new frmAssignSysNames(_Workspace);
                // The dialog starts with no preset values, and its result is not read by this
                // handler.
                frmAssignLocations.InitNew(null, null);
                frmAssignLocations.ShowDialog();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SecondSysName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            frmAssignSysNames frmAssignLocations = default(frmAssignSysNames);
            if ((e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis))
            {
                frmAssignLocations = new frmAssignSysNames(_Workspace);
                frmAssignLocations.InitNew(null, null);
                frmAssignLocations.ShowDialog();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CableNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            AldaVio.ProjectFile.DAL.CablesCollection cablesCollection;
            // This guard is negated, unlike the two selection handlers: validation continues only
            // when the check returns true.
            if (!StringProtection.StringTable.IsIntact(2708))
            {
                return;
            }
            // An empty number is accepted without a lookup.
            if (System.String.IsNullOrEmpty(this.txtFragment1.Text))
            {
                return;
            }
            cablesCollection = new AldaVio.ProjectFile.DAL.CablesCollection();
            cablesCollection.es.Connection.Name = _Workspace.CurrentProjectConnection.Name;
            cablesCollection.Query.Where(cablesCollection.Query.Fragment1 == this.txtFragment1.Text);
            // If no stored cable has this Fragment1 value, the number is accepted.
            if (!cablesCollection.Query.Load())
            {
                return;
            }
            // A duplicate was found. Any answer other than No accepts the number.
            if ((DevExpress.XtraEditors.XtraMessageBox.Show(StringProtection.StringTable.Get(668626), StringProtection.StringTable.Get(668764), System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.No))
            {
                return;
            }
            // Cancelling the Validating event keeps focus in the number field.
            e.Cancel = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            CableToWorkWith = null;
            // A new entity replaces any earlier one before StoreCableProperties runs, so each OK
            // click starts from an empty Cables object.
            CableToWorkWith = new AldaVio.ProjectFile.DAL.Cables();
            StoreCableProperties();
            // On a modal form, setting DialogResult closes it and returns OK to the caller.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
