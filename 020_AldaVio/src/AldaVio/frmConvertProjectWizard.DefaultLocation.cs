/*
 * Ties the credential fields to the Windows security checkbox, and on browse validates input
 * before checking the project name.
 */
namespace AldaVio {
	public partial class frmConvertProjectWizard : DevExpress.XtraEditors.XtraForm 
	{
		private void idtDefaultLocation_CheckedChanged ( object sender, System.EventArgs e )
		{
			// Checking Windows security disables the user name and hides the password; unchecking
			// restores both.
			this.txtUserName.Enabled = !this.chkUseWindowsSecurity.Checked;
			this.txtPassword.Visible = !this.chkUseWindowsSecurity.Checked;
		}

		private void butBrowse_Click ( object sender, System.EventArgs e )
		{
			if ( !this.DefaultValidate () ) {
				return;
			}
			// A false result is reported as a name clash.
			if ( this.VerifyExistenceOfProjects ( null ) ) {
				DevExpress.XtraEditors.XtraMessageBox.Show ( "" );
			}
			else {
				DevExpress.XtraEditors.XtraMessageBox.Show ( "Project name already exists. Please enter a different project name." );
			}
		}
	}

}
