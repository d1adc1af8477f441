/*
 * Keeps this control's cable drawing settings in step with the workspace's open project. It loads
 * them from a per-project data file when a project opens, and writes them back when the project
 * closes or any setting changes. The WorkspaceObject setter hooks up the open and close handlers,
 * so project events reach this code only after a workspace is assigned. Every save goes through
 * RecordCableDrawingInfo. The file also exposes the slow database write toggle and the current
 * cable relationship.
 */
using System.Windows.Forms;
using VectorDraw.Serialize;
using VectorDraw.Professional.ActionUtilities;
using DevExpress.XtraTreeList.Nodes;
using VectorDraw.Geometry;
using DevExpress.XtraEditors;
using AldaVio.Interfaces;
using AldaVio.ProjectFileFunctions;
using System.IO;
using DevExpress.XtraEditors.Controls;
using AldaVio.Delegates;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using VectorDraw.Render;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.UndoRedo;
using DevExpress.XtraBars;
using AldaVio.Translation;
using System.Text.RegularExpressions;
using VectorDraw.Actions;


namespace AldaVio
{
    public partial class ucDrawCables : DevExpress.XtraEditors.XtraUserControl, IGlobalDrawingSettingsChanged
    {

        /// <summary>
        /// Handles the ProjectClosed event of the Workspace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AldaVio.Delegates.WCProjectChangingEventArgs"/> instance containing the event data.</param>
        void WorkspaceObject_ProjectClosed(object sender, WCProjectChangingEventArgs e)
        {
            // The change handler is removed first, so changes made while closing do not trigger a
            // save through it.
            if (_cableDrawingInfo != null)
                _cableDrawingInfo.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(_cableDrawingInfo_PropertyChanged);

            // Settings still marked as registered to the database are downgraded to not registered
            // when the project folder no longer has its data file, before they are written out.
            if (_cableDrawingInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.RegisteredToDatabase)
            {
                if (!File.Exists(_workspace.CurrentProjectLocation.ProjectPath + Path.DirectorySeparatorChar + "LogicCableDrawingInfo.dat"))
                    _cableDrawingInfo.DatabaseEntryMode = DrawCableInfo.DatabaseEntryModes.NotRegisterToDatabase;
            }

            // Saves to the old project's location, because the closing project owns these
            // settings.
            RecordCableDrawingInfo(e.OldProjectLocatorFile);

        }

        void WorkspaceObject_ProjectOpened(object sender, WCProjectChangingEventArgs e)
        {
            // Without a data file, the existing settings object stays in use and no change handler
            // is attached to it again.
            if (e.NewProjectLocatorFile != null && File.Exists(e.NewProjectLocatorFile.ProjectPath + Path.DirectorySeparatorChar + "LogicCableDrawingInfo.dat"))
            {
                // The loaded object replaces the current one. Its handler is attached so each
                // later property change is saved at once.
                _cableDrawingInfo = (DrawCableInfo)CableDrawingInfoFileOperations.LoadFromFile(e.NewProjectLocatorFile.ProjectPath + Path.DirectorySeparatorChar + "LogicCableDrawingInfo.dat");
                _cableDrawingInfo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_cableDrawingInfo_PropertyChanged);
            }
        }

        private void RecordCableDrawingInfo(ProjectLocatorFile _projectLocatorFile)
        {
            // Nothing is written when there is no locator or its project folder does not exist.
            if (_projectLocatorFile != null && Directory.Exists(_projectLocatorFile .ProjectPath))
            {
                CableDrawingInfoFileOperations.SaveAs(string.Format("{0}\\LogicCableDrawingInfo.dat", _projectLocatorFile.ProjectPath), _cableDrawingInfo);
            }
        }


        /// <summary>
        /// Each settings change is saved straight to the currently open project's file.
        /// </summary>
        void _cableDrawingInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RecordCableDrawingInfo(_workspace.CurrentProjectLocation);
        }

        DrawCableInfo _cableDrawingInfo;

        Workspace _workspace = null;
        public Workspace WorkspaceObject
        {
            get { return _workspace; }
            // Handlers are detached from the previous workspace before the new one is attached, so
            // they are never registered twice. Assigning null leaves no workspace attached.
            set
            {
                if (_workspace != null)
                {
                    _workspace.ProjectClosed -= WorkspaceObject_ProjectClosed;
                    _workspace.ProjectOpened -= WorkspaceObject_ProjectOpened;
                }

                _workspace = value;
                if (_workspace != null)
                {
                    _workspace.ProjectClosed += WorkspaceObject_ProjectClosed;
                    _workspace.ProjectOpened += WorkspaceObject_ProjectOpened;
                }
            }
        }


        /// <summary>
        /// EnsureDocument runs first so a document exists before it is returned.
        /// </summary>
        public vdDocument ActiveDrawing { get { draw.EnsureDocument(); return draw.ActiveDocument; } }

        #region Slow write db
        public void SlowWriteDatabase(bool? value)
        {
            // Both null and false leave the button up; only true presses it.
            slowWriteDatabaseToolStripMenuItem.Down = (value == true);
        }
        public bool IsSlowWriteDatabase
        {
            get { return slowWriteDatabaseToolStripMenuItem.Down; }
        }
        #endregion


        /// <summary>
        /// Enables and disables the draw window buttons.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        private void setDrawingInfoWindowButtonsEnabled(bool enabled)
        {
            // Save and Cancel follow the entry mode, enabled only in the two registered modes. The
            // enabled argument affects only the property window.
            btnCancel.Enabled =
                btnSave.Enabled = (_cableDrawingInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.RegisteredToDatabase || _cableDrawingInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.RegisteredToDBWithUIHook);
            propWindow.Enabled = enabled;
        }



        #region Properties

        #region Cable Relationship


        public DrawCableInfo.CableRelationships CableRelationship
        {
            get
            {
                // Reads from the current settings object, so one must already be loaded.
                return _cableDrawingInfo.CableRelationship;
            }
        }

        #endregion

        #endregion
    }
}
