/*
 * Runs a dialog for syncing equipment, where the radioGroupNDA choice decides which path, password
 * and import controls can be used. The selection handler sets those Enabled states, clears the
 * text fields and sets startSync. The constructor calls it once so the controls match the starting
 * selection. Each browse handler shows an open-file dialog limited to .ndausr files, loads users
 * from the chosen file through NTDAPersonnelDll.ntdaPersonnelDll.GetNTDAUser and refills
 * GALMELIA_Cmb. PermsSets.NtdausrFilePath links the handlers: one browse handler writes it, and
 * the mode-0 branch and the other handlers read it as the target path or its fallback.
 */
using System;
using AldaVio.Properties;
using System.Windows.Forms;
using System.Threading;
using GlobalEquipmentImporter;   

namespace AldaVio
{
    public partial class frmSyncEquip : DevExpress.XtraEditors.XtraForm
    {
        public frmSyncEquip()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            this.Text = Resources.SyncEquipment;
            // Without this call, every control keeps the Enabled state set in the designer until
            // the user first changes the radio selection.
            ndtRdbGrpSelectEquip_SelectedIndexChanged(this, EventArgs.Empty);
        }



        /// <summary>
        /// True for selections 0 and 1 and false for selection 2 or any other index. Only the
        /// selection handler assigns it.
        /// </summary>
        private bool startSync = false;
        private System.Threading.Thread equipmentImportThread;
        public FrmSyncProgressEventHandler rFrmSyncProgress_SyncProgressEvent;
        public FrmSyncFinishedEventHandler rFrmSyncFinished_SyncFinishedEvent;
        /// <summary>
        /// The progress handler gets its arguments as an XmlDocument. The finished handler takes no
        /// arguments.
        /// </summary>
        public delegate void FrmSyncProgressEventHandler(System.Xml.XmlDocument rArguments);

        public delegate void FrmSyncFinishedEventHandler();
        /// <summary>
        /// Every branch resets the source, target, user-name and password fields, so switching
        /// modes throws away any path or password already typed.
        /// </summary>
        private void ndtRdbGrpSelectEquip_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 fixes the target. Every file picker is disabled, and only the password field
            // and the Import button stay usable.
            if (radioGroupNDA.SelectedIndex == 0)
            {
                startSync = true;
                labelSyncSoureceFile.Enabled = false;
                textEditSourceFile.ResetText();
                textEditSourceFile.Enabled = false;
                simpleButtonSourceFileSelect.Enabled = false;
                labelTargetFile1.Enabled = false;
                labelTargetFile.Enabled = false;
                textEditTargetFile.ResetText();
                textEditTargetFile.Enabled = false;
                // This assignment comes after ResetText, so the disabled field still shows the
                // stored path.
                textEditTargetFile.Text = PermsSets.NtdausrFilePath;
                simpleButtonTargetFileSelect.Enabled = false;
                textEditNDAUserName.ResetText();
                labelNDAPasswordForEquipSync.Enabled = true;
                textEditNDAPassword.ResetText();
                textEditNDAPassword.Enabled = true;
                buttonImport.Enabled = true;

            }
            else if (radioGroupNDA.SelectedIndex == 1)
            {
                // Index 1 lets the user choose a target file through simpleButtonTargetFileSelect,
                // and a password is still needed.
                startSync = true;
                labelTargetFile.Enabled = true;
                textEditTargetFile.ResetText();
                textEditTargetFile.Enabled = true;
                simpleButtonTargetFileSelect.Enabled = true;
                labelSyncSoureceFile.Enabled = false;
                textEditSourceFile.ResetText();
                textEditSourceFile.Enabled = false;
                simpleButtonSourceFileSelect.Enabled = false;
                textEditNDAUserName.ResetText();
                labelNDAPasswordForEquipSync.Enabled = true;
                textEditNDAPassword.ResetText();
                textEditNDAPassword.Enabled = true;
                buttonImport.Enabled = true;
            }
            else if (radioGroupNDA.SelectedIndex == 2)
            {
                // Index 2 swaps the inputs. The source file picker is enabled, and the target and
                // password fields are disabled.
                startSync = false;
                labelTargetFile1.Enabled = false;
                labelTargetFile.Enabled = false;
                textEditTargetFile.ResetText();
                textEditTargetFile.Enabled = false;
                simpleButtonTargetFileSelect.Enabled = false;
                labelSyncSoureceFile.Enabled = true;
                textEditSourceFile.ResetText();
                textEditSourceFile.Enabled = true;
                simpleButtonSourceFileSelect.Enabled = true;
                textEditNDAUserName.ResetText();
                labelNDAPasswordForEquipSync.Enabled = false;
                textEditNDAPassword.ResetText();
                textEditNDAPassword.Enabled = false;
                buttonImport.Enabled = true;
            }
            else
            {
                // Any other index, for example -1 when nothing is selected, disables every input,
                // including Import.
                startSync = false;
                labelTargetFile1.Enabled = false;
                labelTargetFile.Enabled = false;
                textEditTargetFile.ResetText();
                textEditTargetFile.Enabled = false;
                simpleButtonTargetFileSelect.Enabled = false;
                labelSyncSoureceFile.Enabled = false;
                textEditSourceFile.ResetText();
                textEditSourceFile.Enabled = false;
                simpleButtonSourceFileSelect.Enabled = false;
                textEditNDAUserName.ResetText();
                labelNDAPasswordForEquipSync.Enabled = false;
                textEditNDAPassword.ResetText();
                textEditNDAPassword.Enabled = false;
                buttonImport.Enabled = false;
            }
        }

        private void frmSyncEquip_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the user name. If the target path is empty, it refills it from the stored path.
        /// </summary>
        private void ndaBrowse_Click(object sender, EventArgs e)
        {
            textEditNDAUserName.ResetText();
            if (textEditTargetFile.Text == string.Empty)
                textEditTargetFile.Text = PermsSets.NtdausrFilePath;
        }
        /// <summary>
        /// Both branches load users the same way. They differ only in whether InitialDirectory is
        /// set first.
        /// </summary>
        private void btnNDABrowse_Click(object sender, EventArgs e)
        {
            if (textEditNDAUserName.Text.Length > 0)
            {
                textEditNDAUserName.ResetText();
            }
            openFileDialog1.Filter = "NDA User Files(*.ndausr)|*.ndausr";
            openFileDialog1.FileName = " ";
            openFileDialog1.DefaultExt = "ndausr";
            // This is true in mode 1. The dialog then opens without setting InitialDirectory, so
            // it keeps whatever directory it already had.
            if(simpleButtonTargetFileSelect.Enabled)
            {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Brings the form back to the front after the modal dialog closes.
                this.Activate();
                textEditSourceFile.Text = openFileDialog1.FileName;
                // Saving the chosen file here makes it the path that mode 0 displays and that the
                // other handlers fall back on when the target field is empty.
                PermsSets.NtdausrFilePath = openFileDialog1.FileName;
                // The combo is cleared before it is refilled, so entries from an earlier file do
                // not remain. For example, first name Ann, last name Lee, user name alee and title
                // Tech give the item "Ann Lee,alee,Tech".
                usersCollection = NTDAPersonnelDll.ntdaPersonnelDll.GetNTDAUser(PermsSets.NtdausrFilePath);
                GALMELIA_Cmb.Items.Clear();
                foreach (NTDAPersonnelDll.clsUser user in usersCollection.colUsers)
                {
                    GALMELIA_Cmb.Items.Add(user.szFirstName + " " + user.szLastName + "," + user.szUserName + "," + user.szTitle);
                }
            }
            }
            else
            {
                // An empty target field is filled from the stored path first, so the next line
                // never uses an empty InitialDirectory.
                if (textEditTargetFile.Text == string.Empty)
                    textEditTargetFile.Text = PermsSets.NtdausrFilePath;
                openFileDialog1.Filter = "NDA User Files(*.ndausr)|*.ndausr";
                openFileDialog1.FileName = " ";
                openFileDialog1.DefaultExt = "ndausr";
                // The target text may be a full file path rather than a folder, because that is
                // what the other handlers store in it.
                openFileDialog1.InitialDirectory = textEditTargetFile.Text;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Activate();
                    textEditSourceFile.Text = openFileDialog1.FileName;
                    PermsSets.NtdausrFilePath = openFileDialog1.FileName;
                    usersCollection = NTDAPersonnelDll.ntdaPersonnelDll.GetNTDAUser(PermsSets.NtdausrFilePath);
                    GALMELIA_Cmb.Items.Clear();
                    foreach (NTDAPersonnelDll.clsUser user in usersCollection.colUsers)
                    {
                        GALMELIA_Cmb.Items.Add(user.szFirstName + " " + user.szLastName + "," + user.szUserName + "," + user.szTitle);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the second branch of btnNDABrowse_Click. The difference is that the chosen
        /// file goes into the target field, and PermsSets.NtdausrFilePath is not changed.
        /// </summary>
        private void simpleButtonTargetFileSelect_Click(object sender, EventArgs e)
        {
            if (textEditNDAUserName.Text.Length > 0)
            {
                textEditNDAUserName.ResetText();
            }
            openFileDialog1.Filter = "NDA User Files(*.ndausr)|*.ndausr";
            openFileDialog1.FileName = " ";
            openFileDialog1.DefaultExt = "ndausr";
                if (textEditTargetFile.Text == string.Empty)
                    textEditTargetFile.Text = PermsSets.NtdausrFilePath;
                openFileDialog1.InitialDirectory = textEditTargetFile.Text;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.Activate();
                    textEditTargetFile.Text = openFileDialog1.FileName;
                    // Users are read straight from the dialog's file name, not from the stored
                    // path.
                    usersCollection = NTDAPersonnelDll.ntdaPersonnelDll.GetNTDAUser(openFileDialog1.FileName);
                    GALMELIA_Cmb.Items.Clear();
                    foreach (NTDAPersonnelDll.clsUser user in usersCollection.colUsers)
                    {
                        GALMELIA_Cmb.Items.Add(user.szFirstName + " " + user.szLastName + "," + user.szUserName + "," + user.szTitle);
                    }
                }
            
        }

    }
}
