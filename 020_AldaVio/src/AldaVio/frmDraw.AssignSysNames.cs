/*
 * Lets the user give a system name to a block insert in the active drawing and stores the result
 * in the project database. The public command first checks the demo limit, the permission, the
 * active drawing and the system behind the insert. It then takes a shared lock row with LockID 1
 * so that only one station names systems at a time. Inside a try/finally it sends rack and
 * control-system blocks to AssignSysNameToRack, skips panels, finds the switch equipment, makes
 * sure a name format exists, and opens frmAssignSysNames in new or edit mode. If the dialog is
 * accepted, it writes the name into the insert, deletes the matching unassigned rows, records a
 * drawing link, and can push the change to cables and to other drawings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorDraw.Professional.vdFigures;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using AldaVio.Interfaces;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;

namespace AldaVio
{
 
    public partial class frmDraw : Form, IIsDirtySaveAndClose, IGlobalDrawingSettingsChanged
    {
        #region System name in Switch...
        /// <summary>
        /// Any return before the lock loop leaves the lock untouched. An Abort inside the loop also
        /// returns before the try, so no release runs there; every later return passes through the
        /// finally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AssignSysNameToInsert(vdInsert ins)
        {
            Systems system = null;
            string str;
            string user;
            LockSysCollection lckcoll;
            // dres holds the answer to the lock dialog and is reused later for the update
            // question.
            DialogResult dres;

            //Limited edition: only a fixed number of systems may be named
            if (application.AppMode == AppModes.DEMO)
            {
                // In demo mode all system rows of the current project are loaded. More than 25
                // stops the command: 26 rows returns here, while 25 lets it go on.
                var limitSystemsCollection = new SystemsCollection();
                limitSystemsCollection.es.Connection.Name = application.CurrentProjectConnection.Name;
                if (limitSystemsCollection.LoadAll() && limitSystemsCollection.Count > 25)
                {
                    str = xlate.TR("Please select a Switch.");
                    frmXLMess frmXLMess = new frmXLMess();
                    frmXLMess.Show(str, xlate.TR("You need to select one component from the list!"));
                    return;
                }
            }

            // A false result from this permission check for "Assign System Names" ends the command
            // before any data is read or written.
            if (!JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(application.DataAccess.PermsCollection, application, "Assign System Names"))
            {
                XtraMessageBox.Show(xlate.TR("You do not have permission to assign system names."));
                return;
            }

            // DrawingsItem supplies the drawing GUID and name that the unassigned and link rows
            // use later, so the command cannot go on without it.
            if (DrawingsItem == null)
            { 
                XtraMessageBox.Show(this, xlate.TR("To use this command you need to have an active drawing file."));
                return;
            }
            system = drawingUtilities.GetSystemFromInsert(ins, vdScrollableControl1.BaseControl.ActiveDocument);
            // A null system means the insert has no system to name, so the command stops with a
            // message.
            if (system == null)
            {
                XtraMessageBox.Show(this, xlate.TR("No Unassigned System Available for Current Drawing"));
                return;
            }

            // The lock owner key joins the machine name and the Windows account with a backslash.
            // Comparing it with LockedBy is how this station tells whether it holds the lock.
            user = string.Format("{0}\\{1}", Environment.MachineName, System.Security.Principal.WindowsIdentity.GetCurrent().Name);
            lckcoll = new LockSysCollection();
            lckcoll.es.Connection.Name = application.CurrentProjectConnection.Name;

            // The loop runs again only when the user picks Retry, because checkLock is cleared at
            // the start of each pass.
            bool checkLock = true;
            while (checkLock)
            {
                checkLock = false;
                // QueryReset drops the previous query so that a Retry reads the current state of
                // the lock row again.
                lckcoll.QueryReset();
                // No lock row loaded means none exists yet, so one is created with LockID 1 and
                // held by this user.
                if (!lckcoll.Query.Load())
                {
                    LockSys lsys = (LockSys)lckcoll.AddNew();
                    lsys.LockSystems = true;
                    lsys.LockedBy = user;
                    lsys.LockID = 1;
                    lckcoll.Save();
                }
                else if (!lckcoll[0].LockSystems.HasValue || !lckcoll[0].LockSystems.Value || lckcoll[0].LockedBy == user)
                {
                    // The lock is free (null or false) or already held by this same user, so it is
                    // taken or renewed.
                    lckcoll[0].LockSystems = true;
                    lckcoll[0].LockedBy = user;
                    lckcoll.Save();
                }
                else
                {
                    // Another station holds the lock. Abort ends the command, Retry reads the row
                    // again, and Ignore asks for a second confirmation.
                    dres = XtraMessageBox.Show(string.Format("This drawing is locked by : {0} \r\n\r\nWhat would you like to do ?", 
                        lckcoll[0].LockedBy),
                        "Information",
                        MessageBoxButtons.AbortRetryIgnore);

                    if (System.Windows.Forms.DialogResult.Abort == dres)
                        return;
                    else if (System.Windows.Forms.DialogResult.Retry == dres)
                        checkLock = true;
                    else if (System.Windows.Forms.DialogResult.Ignore == dres)
                    {
                        // Answering Yes goes on without taking the lock, so LockedBy keeps the
                        // other station and the finally leaves the row as it is.
                        if (
                        System.Windows.Forms.DialogResult.No
                        ==
                        XtraMessageBox.Show("Something might have gone wrong on the other system," +
                        "or someone forgot to save their work. The other station may be needing it. " +
                        "It is strongly recommended that only one person at a time be connected to this database drawing. " +
                        "Are you sure you want to continue?",
                    "Drawing is Locked", MessageBoxButtons.YesNo))
                        {
                            return;
                        }
                    }
                }
            }

            // The lock taken above is released in the finally below, also when the command leaves
            // early (a block it does not name, a question answered No, a dialog cancelled).
            try
            {
                #region IsRack
                // IsRack becomes true when the insert belongs to a rack system. That rack's GUID
                // and name are copied onto the system before the dialog opens.
                bool IsRack = false;
                Systems rackSystem = (Systems)drawingUtilities.GetRackSystem(ins, vdScrollableControl1.BaseControl.ActiveDocument);
                if (rackSystem != null)
                {
                    system.RackSysNameGUID = rackSystem.SysNameGUID;
                    system.RackSysname = rackSystem.Sysname;
                    IsRack = true;
                }
                #endregion IsRack

                // A null type means the insert carries no entity type to route on; the return
                // still passes through the finally.
                string WCE_Type = XDataFunctions.GetWCEntity_Type(ins);
                if (WCE_Type == null)
                    return;
                // The type check is case-insensitive; control system and rack blocks take the rack path and
                // panel blocks are left alone.
                if (WCE_Type.ToLower().Contains("controlsystem") || WCE_Type.ToLower().Contains("rack"))
                {
                    AssignSysNameToRack(ins);
                    return;
                }
                if (WCE_Type.ToLower().Contains("panel"))
                    return;

                GlobalDataAccess.Equipment Eqp = (GlobalDataAccess.Equipment)drawingUtilities.GetEquipmentFromSystem(system);
                // While no switch is found, No ends the command and a successful SlurpInsert
                // triggers a fresh lookup. A failed SlurpInsert shows a message and breaks, so the
                // dialog is then set up with Eqp still null.
                while (Eqp == null)
                {
                    if (System.Windows.Forms.DialogResult.No == XtraMessageBox.Show(this,
                        "Could not find the switch from Shelf/Card Master. Would you like to assign one now?",
                        xlate.TR("Switch not found"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        return;

                    if (drawingUtilities.SlurpInsert(ins, vdScrollableControl1.BaseControl.ActiveDocument))
                        Eqp = (GlobalDataAccess.Equipment)drawingUtilities.GetEquipmentFromSystem(system);
                    else
                    {
                        XtraMessageBox.Show(this, "Could not find the switch from Shelf/Card Master.");
                        break;
                    }
                }

                // The form is built here but only shown after the format check and the new or edit
                // setup.
                frmAssignSysNames fasn = new frmAssignSysNames(application);
                fasn.SwitchMasterEquipment = Eqp;
                fasn.ShowInTaskbar = false;

                //The name format has to be set up before names can be assigned
                string formatError = fasn.SysNameFormatError;
                // SysNameFormatError is read again after each format dialog. The loop ends once it
                // is empty, and Cancel on the format dialog ends the command.
                while (!string.IsNullOrEmpty(formatError))
                {
                    XtraMessageBox.Show(this, xlate.TR(formatError));
                    frmFormatSysNames ffsn = new frmFormatSysNames(application);
                    if (ffsn.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        return;
                    formatError = fasn.SysNameFormatError;
                }

                // A name that is empty or contains UNASSIGNED, in any letter case, opens the form
                // in new mode; any other name opens it in edit mode.
                if (string.IsNullOrEmpty(system.Sysname) || system.Sysname.ToUpper().Contains("UNASSIGNED"))
                {
                    fasn.FormMode = frmAssignSysNames.FormModes.NewWithBlock;
                    fasn.InitNew(Eqp, system);
                }
                else
                {
                    fasn.FormMode = frmAssignSysNames.FormModes.EditWithBlock;
                    fasn.SystemToWorkWith = system;
                    // When InitEdit fails, OK starts a repair and Cancel ends the command. The
                    // repair fills in a missing format, saves the system, and then tries InitEdit
                    // again.
                    while (!fasn.InitEdit(Eqp, system))
                    {
                        if (System.Windows.Forms.DialogResult.Cancel == XtraMessageBox.Show(
                            string.Format("Could not load the system {0} for editing.", system.Sysname),
                            "Edit System Name", MessageBoxButtons.OKCancel))
                            return;

                        if (system.FKSysNameFormat == null)
                        {
                            // The format row marked as SelectedFormat becomes the system's format.
                            // The first loaded row is used, and the format stays null when none is
                            // marked.
                            var sysNameFormatCollection = new SysNameFormatMasterCollection();
                            sysNameFormatCollection.es.Connection.Name = application.CurrentProjectConnection.Name;
                            sysNameFormatCollection.Query.Where(sysNameFormatCollection.Query.SelectedFormat == true);
                            if (sysNameFormatCollection.Query.Load())
                                system.FKSysNameFormat = sysNameFormatCollection[0].FormatGUID;
                        }

                        var systemsCollection = new SystemsCollection();
                        systemsCollection.es.Connection.Name = application.CurrentProjectConnection.Name;
                        // AttachEntity lets this new collection on the project connection save the
                        // existing system entity.
                        systemsCollection.AttachEntity(system);
                        systemsCollection.Save();
                    }
                }

                fasn.IsRack = IsRack;

                // Any result other than Cancel counts as accepted.
                if (fasn.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    drawingUtilities.UpdateSystemInDrawing(ins, fasn.SystemToWorkWith);

                    var unassignedSystemsCollection = new UnassignedSystemsCollection();
                    unassignedSystemsCollection.es.Connection.Name =
                        this.application.CurrentProjectConnection.Name;
                    // Unassigned-system rows for this insert are matched by drawing and by the insert
                    // handle kept in FigureHandle, then deleted now that the insert has a name.
                    unassignedSystemsCollection.Query.Where(
                                        unassignedSystemsCollection.Query.FKDrawing == DrawingsItem.DrawingGUID,
                                        unassignedSystemsCollection.Query.FigureHandle == ins.Handle.ToString());
                    // The zoom and the delete run only when rows for this insert were found.
                    if (unassignedSystemsCollection.Query.Load())
                    {
                        application.Commands.CommandExecute("zoom e");
                        unassignedSystemsCollection.MarkAllAsDeleted();
                        unassignedSystemsCollection.Save();
                    }

                    var sysnamesDrawingsSysnamesCollection =
                        new SysnamesDrawingsSysnamesCollection();
                    sysnamesDrawingsSysnamesCollection.es.Connection.Name =
                        this.application.CurrentProjectConnection.Name;

                    SysnamesDrawingsSysnames sysnamesDrawingsSysnames;
                    // A new link row is added and saved on every accepted dialog, in edit mode as
                    // well, without looking for an earlier row for the same handle.
                    sysnamesDrawingsSysnames = (SysnamesDrawingsSysnames)sysnamesDrawingsSysnamesCollection.AddNew();
                    sysnamesDrawingsSysnames.SysName = fasn.SystemToWorkWith.Sysname;
                    sysnamesDrawingsSysnames.SysNameID = fasn.SystemToWorkWith.SysNameGUID;
                    sysnamesDrawingsSysnames.DrawingID = DrawingsItem.DrawingGUID;
                    sysnamesDrawingsSysnames.DrawingName = DrawingsItem.DrawingName;
                    sysnamesDrawingsSysnames.FigureHandle = ins.Handle.ToString();

                    sysnamesDrawingsSysnamesCollection.Save();

                    if (fasn.FormMode == frmAssignSysNames.FormModes.EditWithBlock ||
                        fasn.FormMode == frmAssignSysNames.FormModes.Edit)
                    {
                        dres = XtraMessageBox.Show(this,
                            string.Format(xlate.TR("The system {0} has been changed. Do you want to update it in the cables and in all other drawings?"), fasn.SystemToWorkWith.Sysname),
                            xlate.TR("Update System"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        // The question has only Yes and No, so any answer other than No runs both
                        // updates.
                        if (dres != System.Windows.Forms.DialogResult.No)
                        {
                            StringBuilder _sb = new StringBuilder();
                            // The text returned by the cable update and by the drawing update is
                            // gathered into one report, which is shown only when it is not empty.
                            _sb.Append(drawingUtilities.UpdateSystemInCablesDB((Systems)fasn.SystemToWorkWith, true, null));

                            var systemsCollection = new SystemsCollection();
                            systemsCollection.es.Connection.Name = application.CurrentProjectConnection.Name;
                            // Systems are matched by the new name, not by GUID, before the name is
                            // pushed to all drawings.
                            systemsCollection.Query.Where(systemsCollection.Query.Sysname == fasn.SystemToWorkWith.Sysname);
                            systemsCollection.Query.Load();

                            _sb.Append(drawingUtilities.UpdateSystemInAllDrawings(systemsCollection, null));

                            if (!string.IsNullOrEmpty(_sb.ToString()))
                            {
                                frmStatusReport frm = new frmStatusReport(application);
                                frm.StatusText = _sb.ToString();
                                frm.ShowDialog();
                            }
                        }
                    }
                }
            }
            finally
            {
                //Release the lock, only when this station holds it (Ignore leaves it with the other station)
                if (lckcoll.Count > 0 && lckcoll[0].LockedBy == user)
                {
                    // Clearing LockedBy and LockSystems frees the row for the next station. The
                    // next lock check accepts either a null or a false value.
                    lckcoll[0].LockedBy = null;
                    lckcoll[0].LockSystems = false;
                    lckcoll.Save();
                }
            }
        }
        #endregion

        // A rack (or system) block shows the name of the rack system it belongs to.
        private void AssignSysNameToRack(vdInsert ins)
        {
            // The rack path opens no dialog: the insert takes the rack system's name, and it stays
            // unchanged when no rack system is found.
            Systems rackSystem = drawingUtilities.GetRackSystem(ins, vdScrollableControl1.BaseControl.ActiveDocument);
            if (rackSystem != null)
                drawingUtilities.UpdateSystemInDrawing(ins, rackSystem);
        }
    }
}
