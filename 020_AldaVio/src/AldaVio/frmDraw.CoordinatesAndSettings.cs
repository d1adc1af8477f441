/*
 * Keeps the drawing window's status displays and settings in step with the document. On mouse
 * movement the cursor is shown in the document's length units. When a point-picking action has a
 * reference point, distance and angle are shown instead, and a pixel readout is derived by mapping
 * the mouse location to user coordinates and back through the world-to-pixel matrix. Stored user,
 * drawing and project settings are copied into the document's render properties, the scroll
 * control and form flags whenever settings change. The toolbar layout is saved to a file in the
 * user settings folder.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using wcControls;
using VectorDraw.Professional.ActionUtilities;
using AldaVio.Interfaces;
using VectorDraw.Actions;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using AldaVio.Enums;
using System.Linq.Expressions;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Dynamic;
using AldaVio.Controls;
using DevExpress.XtraBars;

namespace AldaVio
{
    public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
        private void UpdateCoordinatesDisplay(MouseEventArgs e)
        {
            // mypmsr is null when the form is not an MDI child of frmMain; then only
            // lblCoordinates is updated and the pixel readout is computed but discarded.
            frmMain mypmsr = MdiParent as frmMain;
            vdDocument doc = vdScrollableControl1.BaseControl.ActiveDocument;

            gPoint cursor = doc.CCS_CursorPos();
            double x = cursor.x;
            double y = cursor.y;
            double z = cursor.z;
            // Five slots hold x, separator, y, separator, z, each coordinate formatted with the
            // document's linear units.
            string[] parts = new string[5];
            parts[0] = doc.lunits.FormatLength(x);
            parts[1] = "?";
            parts[2] = doc.lunits.FormatLength(y);
            parts[3] = "?";
            parts[4] = doc.lunits.FormatLength(z);
            string text = string.Concat(parts);
            lblCoordinates.Caption = text;

            if (mypmsr != null)
            {
                // Returning here also skips the pixel readout below, so the main window's pixel
                // caption stays stale while no action list exists.
                if (doc.ActiveLayOut.OverAllActiveActions == null)
                    return;

                // Only with more than one running action is the topmost action checked.
                if (doc.ActiveLayOut.OverAllActiveActions.Count > 1)
                {
                    BaseAction action = doc.ActiveLayOut.OverAllActiveAction;
                    // All three conditions must hold; otherwise the main status keeps the plain
                    // coordinate text built above.
                    if (action.WaitingPoint && action.ReferencePoint != null
                        && action.ValueTypeProp == BaseAction.valueType.POINT)
                    {
                        // The reference point is held in user coordinates, as is the cursor in
                        // the current coordinate system, so both are measured as they are.
                        gPoint reference = action.ReferencePoint;
                        // The angle runs from the reference point to the cursor and is shown in
                        // the document's angular units after the formatted distance.
                        double angle = VectorDraw.Geometry.Globals.GetAngle(reference, cursor);
                        double distance = cursor.Distance3D(reference);
                        text = string.Concat(doc.lunits.FormatLength(distance), "?", doc.aunits.FormatAngle(angle));
                    }
                }

                // Receives either the coordinates or the distance and angle pair, whichever was
                // chosen above.
                mypmsr.CoordinateStatus.Text = text;
            }

            gPoint userPoint = doc.PixelToUser(e.Location);
            gPoint pixelPoint = doc.World2PixelMatrix.Transform(userPoint);
            // Casting truncates toward zero, so 12.7 becomes 12 and -0.5 becomes 0.
            Point pixel = new Point((int)pixelPoint.x, (int)pixelPoint.y);
            text = string.Concat("?", pixel.X.ToString(), "?", pixel.Y.ToString());

            if (mypmsr == null)
                return;

            mypmsr.PixelCoordinateItem.Caption = text;
        }

        /// <summary>
        /// Has an empty body, so clicks routed here do nothing.
        /// </summary>
        private void barItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Reloads every setting through LoadUserSettings each time it is called.
        /// </summary>
        public void SettingsChanged()
        {
            LoadUserSettings();
        }

        private void LoadUserSettings()
        {
            // The first exception, such as Int32.Parse or Boolean.Parse failing on a malformed
            // value, skips every later step without a message; values assigned before it stay in
            // effect.
            try
            {
                // One vdColor is given the document palette and reused; each FromString replaces
                // the previous colour before SystemColor is read.
                vdColor cl = new vdColor();
                cl.Palette = this.vdScrollableControl1.BaseControl.ActiveDocument.Palette;
                cl.FromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("DcCrossHair"));
                this.vdScrollableControl1.BaseControl.ActiveDocument.Palette.Background = cl.SystemColor;

                // Int32.Parse throws on text such as "5px" or an empty string, which ends loading
                // here.
                this.vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties.PickSize = Int32.Parse(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("PickSize"));
                this.vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties.AxisSize =
                    Int32.Parse(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("AxisSize"));
                this.vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties.GripSize =
                    Int32.Parse(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("GripSize"));

                cl.FromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("DcGlobalRenderProperties"));
                this.vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties.CrossColor = cl.SystemColor;
                cl.FromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("?"));
                this.vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties.GripColor = cl.SystemColor;

                // Convert.ToBoolean returns false for a null string, whereas the Boolean.Parse
                // calls below throw on null.
                vdScrollableControl1.ShowLayoutTabs = Convert.ToBoolean(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("ShowLayoutTabs"));

                // The default is passed as true.ToString(), which is "True", so a missing setting
                // turns the tracker on.
                this.showCommandStateTracker = Boolean.Parse(
                    SettingsUtilities.GetProjectSetting(SettingsPaths.Drawing, "ShowCommandStateTracker", true.ToString()));

                // Project values are read only with an active project; otherwise both fields keep
                // their earlier values.
                if (Commands.IsActiveProject(application, false))
                {
                    this.MKFMMPHLLDAKGDFDECCPAPJCDKJKFKFPJBIG = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "?", "?", application);
                    this.activeViewportSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "ActivedViewport", "?", application);
                }

               // The stored text is converted to a numeric scale by EnumHelpers and applied as the
               // document's window zoom scale.
               frmMain_ZoomScaleTreatment(vdScrollableControl1.BaseControl.ActiveDocument, 
                    AldaVio.Enums.EnumHelpers.GetMWZoomScaleFromString(SettingsUtilities.GetProjectSetting(SettingsPaths.User, "ZoomScale", "?")));

                vdScrollableControl1.RulerObject.Visible = Convert.ToBoolean(
                    SettingsUtilities.GetProjectSetting(SettingsPaths.Drawing, "Ruler", false.ToString()));
                vdScrollableControl1.RulerObject.Width = Int32.Parse(
                    SettingsUtilities.GetProjectSetting(SettingsPaths.User, "?", "?"));
                // Refreshed after both visibility and width are set, so the ruler redraws once
                // with both values.
                vdScrollableControl1.RulerObject.Refresh();

                vdRenderGlobalProperties savedProperties = SettingsUtilities.DrawingSettings.CompleteDrawingSettings;
                // The complete settings snapshot is taken from this document only when none is
                // stored yet; an existing one is left unchanged.
                if (savedProperties == null)
                {
                    SettingsUtilities.DrawingSettings.SetCompleteDrawingSettings(vdScrollableControl1.BaseControl.ActiveDocument.GlobalRenderProperties);
                }

                this.SpaceBarIsEnterKey = Boolean.Parse(
                    SettingsUtilities.GetProjectSetting(SettingsPaths.Drawing, "SpaceBarIsEnterKey", false.ToString()));
                this.showPageLayoutState = Convert.ToBoolean(
                    SettingsUtilities.GetProjectSetting(SettingsPaths.Drawing, "ShowPageLayoutState", true.ToString()));
                // Tab pages are rebuilt after ShowLayoutTabs was set above, then the current tab
                // is selected.
                vdScrollableControl1.AddTabPages();
                vdScrollableControl1.SetCurrentTab();

                // Refreshed last so the action control reflects all changes made above.
                vdScrollableControl1.BaseControl.ActiveDocument.ActionControl.Refresh();
            }
            catch
            {
            }
        }

        internal void SaveBarLayout()
        {
            // BeginUpdate and EndUpdate are not in a try/finally, so if syncing or saving throws,
            // EndUpdate is not reached.
            BeginUpdate();
            string folder = ApplicationPaths.GetUserAppSettingsFolderPath(AldaVioVersionNumber.NorviLix);
            // The file path is the folder path followed by a fixed name, joined by plain string
            // concatenation.
            string path = folder + "?";
            BarStates states = new BarStates();
            // States are copied from the main form's bar manager just before writing, so the file
            // holds the layout at the time of the call.
            states.SyncFromBarManager(application.MainForm.TheBarManager);
            states.SaveToFile(path);
            EndUpdate();
        }

        // The zoom scale setting applies to the window zoom of the drawing.
        private void frmMain_ZoomScaleTreatment(vdDocument document, double zoomScale)
        {
            // Stored as given, with no range check on the value.
            document.ZoomWindowScale = zoomScale;
        }
    }  
}
