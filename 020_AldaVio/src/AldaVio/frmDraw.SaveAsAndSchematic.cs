/*
 * Provides the save-as dialogs and the ribbon click handlers for the drawing form. Both SaveAs
 * overloads build a SaveFileDialog from the shared filter in GetDrawingFilter, pick a starting
 * folder from the active document's path or the current project, and preselect a filter from a
 * stored user setting. On OK they turn the chosen filter index into a type string ("vdw", "vdz" or
 * "other"), pass it back through the ref parameter and return the chosen path; a cancelled dialog
 * returns null. The handlers pass a command name to application.Commands, except one that draws
 * fixed test shapes straight into the active layout.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraLayout.Customization.Controls;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Actions;
using VectorDraw.Render;
using AldaVio.Interfaces;
using AldaVio.Translation;
using wcControls;
using System.IO.Compression;

namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IOpenDocument, IIsDirtySaveAndClose
    {
        /// <summary>
        /// File dialog filter of drawings; SaveAs maps the entries in this order (drawing and
        /// archive of three versions, then other formats).
        /// </summary>
        private string GetDrawingFilter()
        {
            return "Drawing E4668 (*.vdw)|*.vdw|Archive E4668 (*.vdz)|*.vdz|Drawing E3707 (*.vdw)|*.vdw|Archive E3707 (*.vdz)|*.vdz|"
                + "Drawing E3821 (*.vdw)|*.vdw|Archive E3821 (*.vdz)|*.vdz|Other (*.dwg;*.dxf)|*.dwg;*.dxf";
        }

        /// <summary>
        /// Overwrites the incoming filter so that dialogs using this callback list the same
        /// entries, in the same order, as the SaveAs switch expects.
        /// </summary>
        private void OnGetFileFilterFormat(ref string filter)
        {
            filter = GetDrawingFilter();
        }

        /// <summary>
        /// The dialog for named saving
        /// </summary>
        /// <param name="type">The type of file chosen</param>
        /// <param name="fileName">The initial filename</param>
        /// <returns></returns>
        internal string SaveAs(ref string type, string fileName)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = GetDrawingFilter();
            // The active document's file name can itself be empty, which sends the folder choice
            // below into the project-folder branch.
            if (string.IsNullOrEmpty(fileName))
                fileName = vdScrollableControl1.BaseControl.ActiveDocument.FileName;

            // This value survives only if the dialog is cancelled, because every OK path
            // overwrites type in the switch.
            if (type == "")
                type = vdScrollableControl1.BaseControl.ActiveDocument.Version.ToUpper();

            // The suggested name always comes from the active document, not from the fileName
            // argument; an empty name becomes "Untitled" with its extension stripped.
            string documentName = vdScrollableControl1.BaseControl.ActiveDocument.FileName;
            if (documentName == "")
                documentName = "Untitled";
            sfd.FileName = VectorDraw.Professional.Utilities.vdGlobals.GetFileNameWithoutExtension(documentName);

            // Folder choice: with no file name, the project folder; otherwise the file's own
            // folder if it exists; otherwise the project folder. Without an active project
            // InitialDirectory keeps the dialog's default.
            if (string.IsNullOrEmpty(fileName))
            {
                if (Commands.IsActiveProject(application, false))
                    sfd.InitialDirectory = application.CurrentProjectLocation.ProjectPath + Path.DirectorySeparatorChar + xlate.TR("ProjectSettings,ProjectFolder");
            }
            else if (Directory.Exists(Path.GetDirectoryName(fileName)))
                sfd.InitialDirectory = Path.GetDirectoryName(fileName);
            else if (Commands.IsActiveProject(application, false))
                sfd.InitialDirectory = application.CurrentProjectLocation.ProjectPath + Path.DirectorySeparatorChar + xlate.TR("ProjectSettings,ProjectFolder");

            // The stored setting is zero-based and FilterIndex is one-based, so "0" selects the
            // first entry and "3" gives FilterIndex 4, the second archive entry. If parsing fails,
            // TryParse sets r to 0 and the first entry is shown.
            string filter = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "myworkingFilter", "0");
            int r = 1;
            Int32.TryParse(filter, out r);
            sfd.FilterIndex = r + 1;

            // Puts the process's current directory back after the dialog closes, so later relative
            // paths are unaffected by where the user browsed.
            sfd.RestoreDirectory = true;
            var result = sfd.ShowDialog(this);
            // Processes queued window messages before the caller starts the save.
            System.Windows.Forms.Application.DoEvents();

            if (result != DialogResult.OK)
                return null;

            // Each pair of entries (1–2, 3–4, 5–6) gives the same drawing/archive type, so the
            // caller cannot tell the three versions apart from type alone. Any index outside 1–7
            // yields an empty type.
            switch (sfd.FilterIndex)
            {
                case 1: // E4668 drawing
                    type = "vdw";
                    break;
                case 2: // E4668 archive
                    type = "vdz";
                    break;
                case 3: // E3707 drawing
                    type = "vdw";
                    break;
                case 4: // E3707 archive
                    type = "vdz";
                    break;
                case 5: // E3821 drawing
                    type = "vdw";
                    break;
                case 6: // E3821 archive
                    type = "vdz";
                    break;
                // One entry covers both *.dwg and *.dxf; only the extension of the returned file
                // name tells which one was meant.
                case 7:
                    type = "other";
                    break;
                default:
                    type = "";
                    break;
            }

            return sfd.FileName;
        }

        /// <summary>
        /// Same contract as the other overload: null on cancel, otherwise the chosen path with type
        /// set by filter index. The starting folder, though, comes from the document's own
        /// directory, the user's Personal folder, or the project's "Drawings" subfolder.
        /// </summary>
        internal string SaveAs(ref string type)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = GetDrawingFilter();
            string initialDirectory = null;
            // Path.GetDirectoryName returns an empty string for a bare name such as "plan.vdw", so
            // initialDirectory can still be empty here and reach the fallback at the next check.
            if (!string.IsNullOrEmpty(vdScrollableControl1.BaseControl.ActiveDocument.FileName))
                initialDirectory = Path.GetDirectoryName(vdScrollableControl1.BaseControl.ActiveDocument.FileName);
            else if (application.CurrentProjectLocation == null)
                initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            else if (Directory.Exists(application.CurrentProjectLocation.ProjectPath))
                initialDirectory = Path.Combine(application.CurrentProjectLocation.ProjectPath, "Drawings");
            else
                initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (type == "")
                type = vdScrollableControl1.BaseControl.ActiveDocument.Version.ToUpper();

            string fileName = vdScrollableControl1.BaseControl.ActiveDocument.FileName;
            if (string.IsNullOrEmpty(fileName))
                fileName = "Untitled";
            sfd.FileName = VectorDraw.Professional.Utilities.vdGlobals.GetFileNameWithoutExtension(fileName);

            // With no usable folder this falls back to the project folder, or to the Personal
            // folder when there is no active project, so InitialDirectory is always set in this
            // overload.
            if (string.IsNullOrEmpty(initialDirectory))
            {
                if (Commands.IsActiveProject(application, false))
                    sfd.InitialDirectory = Path.Combine(application.CurrentProjectLocation.ProjectPath, xlate.TR("ProjectSettings,ProjectFolder"));
                else
                    sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else if (Directory.Exists(Path.GetDirectoryName(initialDirectory)))
                sfd.InitialDirectory = initialDirectory;
            else if (Commands.IsActiveProject(application, false))
                sfd.InitialDirectory = Path.Combine(application.CurrentProjectLocation.ProjectPath, xlate.TR("ProjectSettings,ProjectFolder"));
            else
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // The same zero-based setting is read as in the other overload, so both dialogs open
            // on the same filter entry.
            string filter = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "myworkingFilter", "0");
            int r = 1;
            Int32.TryParse(filter, out r);
            sfd.FilterIndex = r + 1;

            // Adds the project's Drawings folder to the dialog's side panel; this is skipped when
            // no project location is set.
            if (application.CurrentProjectLocation != null)
                sfd.CustomPlaces.Add(Path.Combine(application.CurrentProjectLocation.ProjectPath, "Drawings"));

            // Unlike the other overload, the process's current directory may stay at the folder
            // the user navigated to.
            sfd.RestoreDirectory = false;
            var result = sfd.ShowDialog(this);
            System.Windows.Forms.Application.DoEvents();

            if (result != DialogResult.OK)
                return null;

            switch (sfd.FilterIndex)
            {
                case 1: // E4668 drawing
                    type = "vdw";
                    break;
                case 2: // E4668 archive
                    type = "vdz";
                    break;
                case 3: // E3707 drawing
                    type = "vdw";
                    break;
                case 4: // E3707 archive
                    type = "vdz";
                    break;
                case 5: // E3821 drawing
                    type = "vdw";
                    break;
                case 6: // E3821 archive
                    type = "vdz";
                    break;
                case 7:
                    type = "other";
                    break;
                default:
                    type = "";
                    break;
            }

            return sfd.FileName;
        }

        /// <summary>
        /// Builds a fixed test scene: a 7 by 7 rectangle at the origin with a 0.5-radius circle at
        /// its centre, a 10 by 10 rectangle at (9, 9) and another at (22.5, 0). It then zooms to
        /// fit all of them.
        /// </summary>
        private void DEMAPdrawTestShapesItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            vdDocument doc = vdScrollableControl1.BaseControl.ActiveDocument;

            vdRect rect = new vdRect();
            rect.InsertionPoint = new gPoint(0d, 0d);
            rect.Height = 7d;
            rect.Width = 7d;
            // The document is attached before setDocumentDefaults so the defaults come from this
            // document; each entity follows the same order before AddItem.
            rect.SetUnRegisterDocument(doc);
            rect.setDocumentDefaults();
            doc.ActiveLayOut.Entities.AddItem(rect);
            doc.Redraw(false);

            vdCircle circle = new vdCircle();
            circle.SetUnRegisterDocument(doc);
            circle.setDocumentDefaults();
            // The centre is read from the rectangle's bounding box, so the rectangle's size must
            // be set first; for the 7 by 7 rectangle at the origin this gives (3.5, 3.5).
            circle.Center = rect.BoundingBox.MidPoint;
            circle.Radius = 0.5;
            doc.ActiveLayOut.Entities.AddItem(circle);

            rect = new vdRect();
            rect.InsertionPoint = new gPoint(9d, 9d);
            rect.Height = 10d;
            rect.Width = 10d;
            rect.SetUnRegisterDocument(doc);
            rect.setDocumentDefaults();
            doc.ActiveLayOut.Entities.AddItem(rect);
            doc.Redraw(false);

            rect = new vdRect();
            // The second rectangle spans x 9 to 19, so this one, starting at x 22.5, leaves a
            // 3.5-unit gap to its right.
            rect.InsertionPoint = new gPoint(22.5, 0d);
            rect.Height = 10d;
            rect.Width = 10d;
            rect.SetUnRegisterDocument(doc);
            rect.setDocumentDefaults();
            doc.ActiveLayOut.Entities.AddItem(rect);
            // A full redraw, invalidate and update follow the last addition so the scene is
            // current before ZoomExtents fits the view to it.
            doc.Redraw(true);
            doc.Invalidate();
            doc.Update();

            vdPolyline polyline = new vdPolyline();
            polyline.SetUnRegisterDocument(doc);
            polyline.setDocumentDefaults();
            polyline.PenColor.ColorIndex = 1;

            doc.ZoomExtents();
        }

        /// <summary>
        /// This and the handlers below only pass a command name to the application's command
        /// dispatcher; the behaviour lives in the named command.
        /// </summary>
        private void DEMAPincludeNotesItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            application.Commands.CommandExecute("EditCommandNote");
        }

        private void DEMAPincludeLabelsItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((Commands)application.Commands).CommandExecute("EditCommandLabel");
        }

        private void DEMAPincludeKeynosesItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((Commands)application.Commands).CommandExecute("EditCommandKeynote");
        }

        private void DEMAPdisplayAllDataItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            application.Commands.CommandExecute("DisplayAllData");
        }

        private void DEMAPprintSchematicItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            application.Commands.CommandExecute("DisplayOnlyschematic");
        }

        private void DEMAPshowSchematicDataItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            application.Commands.CommandExecute("DisplayOnlyWireList");
        }

        private void DEMAPincludeSignedByItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            application.Commands.CommandExecute("EditCommandSignedByChangeFontColor");
        }

        private void DEMAPrefreshCommandItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button states are refreshed after the command runs so the ribbon matches the
            // state left by the refresh.
            application.Commands.CommandExecute("EditCommandRefresh");
            UpdateButtonStates();
        }

        private void DEMAPeditBorderItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((Commands)application.Commands).CommandExecute("EditCommandBorder");
        }

        private void DEMAPeditTitleBlockItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((Commands)application.Commands).CommandExecute("EditCommandTitleBlock");
        }
    }
}
