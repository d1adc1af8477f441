using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    /// <summary>
    /// Writes one line about a drawing or a selection into the main window's status bar.
    /// </summary>
    public class StatusLine
    {
        readonly Workspace workspace;

        public StatusLine(Workspace workspace)
        {
            this.workspace = workspace;
        }

        /// <summary>
        /// A document shows its file name; a selection shows how many entities it holds.
        /// </summary>
        public void ShowLine(object item)
        {
            vdSelection selection = item as vdSelection;
            vdDocument document = item as vdDocument;
            if (selection != null)
                workspace.MainForm.ShowInStatusBar(string.Format(Translation.xlate.TR("{0} selected"), selection.Count));
            else if (document != null)
                workspace.MainForm.ShowInStatusBar(Path.GetFileName(document.FileName));
        }
    }

    /// <summary>
    /// Shows controls of the drawing window in docking panels of the main window.
    /// </summary>
    public class DockingPanelControl
    {
        readonly Workspace workspace;

        public DockingPanelControl(Workspace workspace)
        {
            this.workspace = workspace;
        }

        /// <summary>
        /// Shows the panel holding a control of the given type, making the panel (docked right)
        /// and the control the first time.
        /// </summary>
        public void Open(Type controlType)
        {
            DockManager manager = workspace.MainForm.TheDockManager;
            foreach (DockPanel existing in manager.Panels)
            {
                foreach (Control c in existing.Controls)
                {
                    if (controlType.IsInstanceOfType(c))
                    {
                        existing.Show();
                        return;
                    }
                }
            }
            Control control = (Control)Activator.CreateInstance(controlType);
            Form form = control as Form;
            if (form != null)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
            control.Dock = DockStyle.Fill;
            DockPanel panel = manager.AddPanel(DockingStyle.Right);
            panel.Text = control.Text;
            panel.Controls.Add(control);
            control.Show();
            panel.Show();
        }
    }

    public partial class Workspace
    {
        StatusLine statusLine;
        DockingPanelControl dockingPanelControl;

        public StatusLine StatusLine
        {
            get { return statusLine ?? (statusLine = new StatusLine(this)); }
        }

        public DockingPanelControl DockingPanelControl
        {
            get { return dockingPanelControl ?? (dockingPanelControl = new DockingPanelControl(this)); }
        }

        /// <summary>
        /// Saves the document under the file name: null on success, else the reason it failed.
        /// </summary>
        public string SaveThisDocument(vdDocument document, string fileName)
        {
            try
            {
                return document.SaveAs(fileName) ? null : string.Format(Translation.xlate.TR("The drawing could not be saved to {0}."), fileName);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

namespace AldaVio
{
    /// <summary>
    /// The open project's settings file (ProjectSettings.xml in the project folder).
    /// </summary>
    public class ProjectSettings
    {
        /// <summary>
        /// Setting: the drawing last chosen as a sheet pointer's target.
        /// </summary>
        public const string SheetPointerTargetReferenceLastSelected = "SheetPointerTargetReferenceLastSelected";

        public System.Data.DataSet Settings { get; private set; }

        /// <summary>
        /// Reads the project's settings, making the file when the project has none yet.
        /// </summary>
        public void Load(Workspace ws)
        {
            Settings = SettingsUtilities.GetProjectSettings(SettingsPaths.Project, "Settings", ws);
        }
    }

    public partial class Workspace
    {
        ProjectSettings projectSettings;

        public ProjectSettings ProjectSettings
        {
            get { return projectSettings ?? (projectSettings = new ProjectSettings()); }
        }

        /// <summary>
        /// Shows the result of a measuring command on the command line.
        /// </summary>
        public void DrawAcceptedObjects(string caption, string text)
        {
            if (!string.IsNullOrEmpty(caption))
                MainForm.CommandLine.WriteLine(caption);
            MainForm.CommandLine.WriteLine(text);
        }

        /// <summary>
        /// Asks for a project file and opens it (the main window's Open command).
        /// </summary>
        public void OpenProject()
        {
            MainForm.OpenFile_Click(MainForm, null);
        }

        /// <summary>
        /// Prints the active drawing.
        /// </summary>
        public void Print()
        {
            ActiveDrawing.CommandAction.CmdPrintDialog();
        }

        /// <summary>
        /// Makes a paper layout of the active drawing active, adding one when there is none and
        /// create is true. False when there is no drawing or no layout can be made active.
        /// </summary>
        public bool MakeLayout(bool create)
        {
            if (ActiveDrawing == null)
                return false;
            if (ActiveDrawing.LayOuts.Count == 0)
            {
                if (!create)
                    return false;
                ActiveDrawing.LayOuts.Add(Translation.xlate.TR("Layout1"));
            }
            ActiveDrawing.ActiveLayOut = ActiveDrawing.LayOuts[0];
            return true;
        }

        /// <summary>
        /// The software activation command: runs the program's licence check again and shows
        /// why it refuses (no licence is ever granted here).
        /// </summary>
        public void LocalizeProducts()
        {
            try
            {
                System.ComponentModel.LicenseManager.Validate(typeof(Program));
            }
            catch (System.ComponentModel.LicenseException ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Closes the drawing window of the active drawing, when one is open.
        /// </summary>
        public void ClosePipeDocument()
        {
            DrawingManager.Refresh();
            foreach (frmDraw draw in DrawingManager.Drawings)
            {
                if (ActiveDrawing != null && draw.vdScrollableControl1.BaseControl.ActiveDocument == ActiveDrawing)
                {
                    draw.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the open project in the main window's project explorer again.
        /// </summary>
        public void UpdateProjectTabs()
        {
            MainForm.TheProjectExplorer.RefreshNodes();
        }
    }
}
