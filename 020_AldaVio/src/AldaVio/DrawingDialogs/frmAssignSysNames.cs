using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    /// <summary>
    /// Gives a piece of equipment its system name (and location) in the project database: a new
    /// Systems row in the New modes, the loaded row in the Edit modes. SystemToWorkWith holds the
    /// result after OK. Written from its callers (frmDraw, CreateBlock, frmEquipmentLibrary,
    /// frmNewCable, frmProjectSystemsGrid, frmAssignTerminal); the original form is missing.
    /// </summary>
    public class frmAssignSysNames : XtraForm
    {
        public enum FormModes { New, NewWithBlock, Edit, EditWithBlock }

        private readonly Workspace workspace;
        private readonly TextEdit txtSysName;
        private readonly TextEdit txtLocation;
        private readonly SimpleButton btnAddMany;

        public FormModes FormMode { get; set; }
        public Systems SystemToWorkWith { get; set; }
        public Systems IncomingSystemForEdit { get; set; }
        public GlobalDataAccess.Equipment EquipMent { get; set; }
        public GlobalDataAccess.Equipment SwitchMasterEquipment { get; set; }
        public bool IsRack { get; set; }

        public bool ShowAddManyButton
        {
            get { return btnAddMany.Visible; }
            set { btnAddMany.Visible = value; }
        }

        public frmAssignSysNames(Workspace ws)
        {
            workspace = ws;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            txtSysName = new TextEdit { Width = 260 };
            txtLocation = new TextEdit { Width = 260 };
            SimpleButton btnOK = new SimpleButton { Text = "OK" };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnAddMany = new SimpleButton { Text = "Add Many", Visible = false };
            btnAddMany.Click += new EventHandler(btnOK_Click);
            SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            panel.Controls.AddRange(new Control[] { new Label { Text = "System Name", AutoSize = true }, txtSysName,
                new Label { Text = "Location", AutoSize = true }, txtLocation, btnOK, btnAddMany, btnCancel });
            Controls.Add(panel);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 230);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Assign System Name";
        }

        /// <summary>Null when the project has a selected system name format, else the problem.</summary>
        public string SysNameFormatError
        {
            get
            {
                SysNameFormatMasterCollection formats = new SysNameFormatMasterCollection();
                formats.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                formats.Query.Where(formats.Query.SelectedFormat == true);
                return formats.Query.Load() ? null : "No system name format is selected for this project.";
            }
        }

        public bool InitNew(GlobalDataAccess.Equipment equipment, Systems system)
        {
            EquipMent = equipment;
            SystemToWorkWith = system ?? new Systems();
            if (equipment != null && string.IsNullOrEmpty(SystemToWorkWith.EquipmentName))
                SystemToWorkWith.EquipmentName = equipment.EquipmentName;
            txtSysName.Text = SystemToWorkWith.Sysname;
            txtLocation.Text = SystemToWorkWith.Location;
            return true;
        }

        public bool InitEdit(GlobalDataAccess.Equipment equipment, Systems system)
        {
            EquipMent = equipment;
            IncomingSystemForEdit = system;
            if (system == null)
                return false;
            // The system is read from a block (GetSystemFromInsert), which carries its name, not
            // its key: the stored system is found by that name, which is unique in the project.
            SystemsCollection stored = new SystemsCollection();
            stored.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            stored.Query.Where(stored.Query.Sysname == system.Sysname);
            if (!stored.Query.Load())
                return false;
            SystemToWorkWith = stored[0];
            txtSysName.Text = SystemToWorkWith.Sysname;
            txtLocation.Text = SystemToWorkWith.Location;
            return true;
        }

        /// <summary>Starts a new system for the equipment with its fields taken from system.</summary>
        public void LockControl(GlobalDataAccess.Equipment equipment, Systems system)
        {
            InitNew(equipment, system);
        }

        /// <summary>Empty when the entered name can be stored, else the reason it cannot.</summary>
        public string PreFlightMessage()
        {
            string name = txtSysName.Text;
            if (string.IsNullOrEmpty(name))
                return "Please enter a system name.";
            SystemsCollection same = new SystemsCollection();
            same.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            same.Query.Where(same.Query.Sysname == name);
            if (same.Query.Load())
                foreach (Systems s in same)
                    if (SystemToWorkWith == null || s.SysNameGUID != SystemToWorkWith.SysNameGUID)
                        return string.Format("The system name {0} is already in use.", name);
            return string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message = PreFlightMessage();
            if (!string.IsNullOrEmpty(message))
            {
                XtraMessageBox.Show(this, message);
                return;
            }
            if (SystemToWorkWith == null)
                SystemToWorkWith = new Systems();
            if (!SystemToWorkWith.SysNameGUID.HasValue)
                SystemToWorkWith.SysNameGUID = Guid.NewGuid();
            SystemToWorkWith.Sysname = txtSysName.Text;
            SystemToWorkWith.Location = txtLocation.Text;
            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            systems.AttachEntity(SystemToWorkWith);
            systems.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
