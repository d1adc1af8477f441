/*
 * Static command handlers that the workspace calls to open project, import, circuit, equipment,
 * bill-of-materials and security forms. Most first check for an active project or drawing through
 * IsActiveProject or IsActiveDrawing, and return without opening anything when that check fails.
 * Grids and tools open as modeless MDI children of the workspace main form. Wizards, equipment
 * sync, the discrepancy scan and the permissions editor open as modal dialogs. OpenPlugin is the
 * only instance method here.
 */
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdObjects;
using System.Windows.Forms;
using AldaVio.ImportTools;
using DevExpress.XtraEditors;
using System.IO;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.UndoRedo;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// Lets the user pick a folder and opens the conversion wizard on it only when the expected
        /// database file exists there. Cancelling the folder dialog ends the command with no
        /// message.
        /// </summary>
        public static void ConvertOldProject(Workspace ws)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = xlate.TR("");
            // The folder is expected to exist already and hold an old project, so there is no need
            // to create one here.
            dlg.ShowNewFolderButton = false;

            if(dlg.ShowDialog() == DialogResult.Cancel) return;

            string folder = dlg.SelectedPath;
            // The expected file path is built in two steps under the chosen folder; the wizard
            // only opens when that file exists there. Its names are lost (no hidden-string id
            // left); the file is the old project database the wizard opens in the folder.
            string file = Path.Combine(folder, "");
            file = Path.Combine(file, "Project.vdb3");

            if(!File.Exists(file)) {
                // The message is formatted with the full path that was checked, so the user sees
                // where the file was looked for.
                XtraMessageBox.Show(ws.MainForm, string.Format(xlate.TR(""), file));
                return;
            }

            // The wizard is given the chosen folder, not the database file path built above.
            frmConvertProjectWizard f = new frmConvertProjectWizard(ws, folder);
            f.ShowDialog();
        }

        public static void ImportMelveLioDatabase(Workspace ws)
        {
            // Runs modally with no project check, so it can be used before any project is open.
            frmImportOldEquipmentWizard frm = new frmImportOldEquipmentWizard(ws, null);
            frm.ShowDialog();
        }

        public static void NewCircuit(Workspace ws)
        {
            // Stops here when there is no active project, before the add-circuit form is built.
            if (!IsActiveProject(ws, true)) return;
            frmAddCircuit f = new frmAddCircuit(ws);
            if (f.ShowDialog() != DialogResult.OK) return;

            // The circuit the user made is added to the project and saved.
            ws.DataAccess.CircuitsCollection.AttachEntity(f.CircuitToWorkWith);
            ws.DataAccess.CircuitsCollection.Save();
            // The refresh signal comes after Save, so anything that reloads on it finds the new
            // circuit already stored.
            ws.DataAccess.EmitNeedsRefresh();
        }

        public static void ShowCircuitsGrid(Workspace ws)
        {
            frmCircuitsGrid f;

            if(IsActiveProject(ws, true))
                f = new frmCircuitsGrid(ws);
            else
                return;

            // Setting MdiParent makes the grid a child window inside the main form. Show returns
            // at once, so the command does not wait for the grid to close.
            f.MdiParent = ws.MainForm;
            f.Show();
        }

        public static void ShowColorCodesGrid(Workspace ws)
        {
            frmColorCodesGrid f;

            // Unlike the circuits grid, this grid opens without an active-project check.
            f = new frmColorCodesGrid(ws);

            f.MdiParent = ws.MainForm;
            f.Show();
        }

        public static void ShowImportTool(Workspace ws)
        {
            frmImportTool f;

            if(IsActiveProject(ws, true))
                f = new frmImportTool(ws);
            else 
                return;

            f.MdiParent = ws.MainForm;
            f.Show();
        }

        /// <summary>
        /// Opens the import tool on the given spreadsheet (a .xls file given on the command line).
        /// </summary>
        public static void ImportSpreadsheet(Workspace ws, string fileName)
        {
            if (!IsActiveProject(ws, true)) return;
            frmImportTool f = new frmImportTool(ws);
            // FileName is set before Show, so the value is already in place when the form first
            // loads.
            f.FileName = fileName;
            f.MdiParent = ws.MainForm;
            f.Show();
        }

        /// <summary>
        /// Opens the folder holding a plug-in's assembly, where its project lives.
        /// </summary>
        public void OpenPlugin(Workspace ws, string dllLocation)
        {
            // Process.Start on a directory path hands it to the shell, which opens the folder
            // rather than running anything.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(dllLocation));
        }

        public static void ShowProjectDiscrepenyGrid(Workspace ws)
        {
            frmProjectDiscrepencies f;

            if(!IsActiveProject(ws, true)) return;
            f = new frmProjectDiscrepencies(ws);
            f.MdiParent = ws.MainForm;
            f.Show();
        }

        public static void SyncEquipment(Workspace ws)
        {
            frmSyncEquip frm = new frmSyncEquip(ws);
            frm.ShowDialog();
        }

        public static void ShowCableTypesGrid(Workspace ws)
        {
            frmCableTypesGrid grid;

            grid = new frmCableTypesGrid(ws);
            grid.MdiParent = ws.MainForm;
            grid.Show();
        }

        public static void GenerateBOM(Workspace ws)
        {
            // The bill of materials needs an active drawing, not just an open project.
            if(!IsActiveDrawing(ws, true)) return;

            frmBOM f = new frmBOM(ws);
            f.MdiParent = ws.MainForm;
            f.Show();
        }

        public static void ScanForProjectDiscrepencies(Workspace ws)
        {
            if(!IsActiveDrawing(ws, true)) return;

            frmScanForDiscrep frm = new frmScanForDiscrep(ws);
            frm.ShowDialog();
        }

        public static void Security(Workspace ws)
        {
            // Non-administrators only get a message, and the permissions form is never created.
            if(!ws.IsAdministrator) {
                XtraMessageBox.Show(ws.MainForm, "The Security page is only to be accesed by Administrators.\r\nPlease have your AldaVio administrator manage security permissions");
                return;
            }

            AldaVio.Permissions.frmUGPerms frm = new AldaVio.Permissions.frmUGPerms(ws);
            // CenterParent centres the form over its owner window while it is shown as a dialog.
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
        }
    }
}
