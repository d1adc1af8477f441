/*
 * Handles three drawing actions: linking a sheet pointer insert to a target insert in this or
 * another project drawing, editing the cable data stored on a polyline, and adding crossing jumps
 * to a polyline while shifting its stored page numbers. LinkTraversePointers either asks the user
 * for a target drawing or, with Control held, zooms to the insert already linked to this one.
 * After a drawing is chosen, it repeatedly searches for a target point until an insert lies under
 * it, then links both inserts and regenerates both documents. The public CreateJumps computes the
 * jumped vertex list and passes the before and after lists to the private overload, which writes
 * the vertices and adjusts page data.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;

using EntitySpaces.Interfaces;
using DevExpress.XtraEditors;
using VectorDraw.Actions;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using AldaVio.ProjectFile.DAL;
using AldaVio.Interfaces;
using QWhale.Common;
using QWhale.Syntax;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmDraw : IGlobalDrawingSettingsChanged, IIsDirtySaveAndClose
    {
        //UI Event handlers
        /// <summary>
        /// Handles a SheetPointer Selection. Opens the specified drawing
        /// and moves the view to the pointed sheet area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LinkTraversePointers(vdInsert insertFigure)
        {
            Drawings drwing;
            frmSelectDrawing dwgSelector;
            int lastSelectedDrwIndex;
            string lastUsed;
            Guid lastUsedId;
            DrawingsCollection drwgs;
            Drawings lastUsedDrawing;
            string targetReference;
            gPoint location;
            object target;
            gPoint pixelPoint;
            vdFigure targetFigure;
            vdInsert targetInsert;
            SheetPointerFunctions sheetPointerFunctions;
            string returnSetting;
            bool returnToSource;

            if (insertFigure == null)
            {
                // A missing insert stops the method before any dialog or setting is touched.
                throw new NullReferenceException(MyResources.TargetNotDef);
            }

            // Without a drawing record for this form there is nothing to compare or link against,
            // so the user is told and nothing changes.
            if (DrawingsItem == null)
            {
                ShowXtraMessage(xlate.TR("No Sheetpointers exist in the project"));
                return;
            }

            // A non-negative GetKeyState result means Control is not pressed, so the user picks a
            // target drawing; with Control pressed the else branch only navigates to the existing
            // link.
            if (GetKeyState(Keys.ControlKey) >= 0)
            {
                dwgSelector = new frmSelectDrawing(application);

                // A stored non-empty value is parsed as a drawing GUID and pre-ticks the persist
                // box so the choice keeps being remembered.
                lastUsed = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, ProjectSettings.SheetPointerTargetReferenceLastSelected, string.Empty);
                lastUsedId = Guid.Empty;

                if (!string.IsNullOrEmpty(lastUsed))
                {
                    lastUsedId = new Guid(lastUsed);
                    dwgSelector.cePersist.Checked = true;
                }

                // Index 0 holds this placeholder string, so real drawings start at index 1.
                dwgSelector.lbDrawings.Items.Add(xlate.TR("Current Drawing"));

                drwgs = new DrawingsCollection();
                lastUsedDrawing = null;
                drwgs.es.Connection.Name = application.CurrentProjectConnection.Name;
                drwgs.LoadAll();
                drwgs.Sort = "DrawingName ASC";

                foreach (Drawings item in drwgs)
                {
                    dwgSelector.lbDrawings.Items.Add(item);

                    if (item.DrawingGUID.HasValue && item.DrawingGUID.Value == lastUsedId)
                        lastUsedDrawing = item;
                }

                // IndexOf gives -1 when no drawing matched the remembered GUID; the
                // greater-than-zero test also skips the placeholder, so only a real drawing is
                // preselected.
                lastSelectedDrwIndex = dwgSelector.lbDrawings.Items.IndexOf(lastUsedDrawing);

                if (lastSelectedDrwIndex > 0)
                    dwgSelector.lbDrawings.SelectedIndex = lastSelectedDrwIndex;

                if (dwgSelector.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                drwing = null;

                // Choosing the "Current Drawing" string leaves drwing null, which routes to the
                // else branch and uses this form's drawing.
                if (dwgSelector.lbDrawings.SelectedItem is Drawings)
                {
                    drwing = (Drawings)dwgSelector.lbDrawings.SelectedItem;
                }

                // A different drawing is opened only when its nullable GUID differs from this
                // form's; the code after this uses application.ActiveDrawing as the drawing to
                // search.
                if (drwing != null && ((drwing.DrawingGUID != DrawingsItem.DrawingGUID) || (drwing.DrawingGUID.HasValue != DrawingsItem.DrawingGUID.HasValue)))
                {
                    Commands.OpenDrawing(application, drwing.DrawingPath, false);

                    application.ActiveDrawing.ActiveLayOut = application.ActiveDrawing.ActiveLayOut;
                    // DoEvents processes pending window messages before the opened drawing's model
                    // is searched.
                    Application.DoEvents();
                }
                else
                {
                    drwing = DrawingsItem;
                }

                if (dwgSelector.cePersist.Checked)
                {
                    // The remembered GUID is read back as the preselection the next time the
                    // dialog opens.
                    SettingsUtilities.SetProjectSetting(SettingsPaths.Project, ProjectSettings.SheetPointerTargetReferenceLastSelected, drwing.DrawingGUID.Value.ToString());
                }
            }
            else
            {
                // Resolves the handle of the insert linked to this one and zooms to it; an empty
                // result means no link, and in both cases the method ends without linking.
                targetReference = SheetPointerFunctions.GetOtherInsertHandleString(insertFigure, vdScrollableControl1.BaseControl.ActiveDocument, application);

                if (!string.IsNullOrEmpty(targetReference))
                    drawingUtilities.ZoomShowWCEntity(targetReference, application.ActiveDrawing);

                return;
            }

            // The caption is compared with the chosen drawing's name: in the same drawing the
            // search starts at the clicked insert, elsewhere at the origin.
            if (this.Text == drwing.DrawingName)
            {
                location = insertFigure.InsertionPoint;
            }
            else
            {
                location = new gPoint(0, 0);
            }

            application.ActiveDrawing.OrthoMode = false;

            // Repeats until an insert lies at the found point; a null target ends the method with
            // nothing linked.
            while (true)
            {
                target = SheetPointerFunctions.FindTargetLocation(application.ActiveDrawing.Model, location);

                if (target == null)
                    return;

                // The world point is converted to pixels because GetEntityFromPoint takes a screen
                // point, here with a 10-pixel aperture.
                pixelPoint = application.ActiveDrawing.World2PixelMatrix.Transform(target as gPoint);
                Point screenPoint = new Point((int)pixelPoint.x, (int)pixelPoint.y);
                targetFigure = application.ActiveDrawing.ActiveLayOut.GetEntityFromPoint(screenPoint, 10, false);

                targetInsert = targetFigure as vdInsert;

                if (targetInsert != null)
                    break;

                ShowXtraMessage("The sheet pointer target could not be found");
            }

            sheetPointerFunctions = new SheetPointerFunctions(application);

            // Within one drawing the other document argument is null; across drawings the opened
            // drawing is passed so the link can refer to it.
            if (DrawingsItem.Equals(drwing))
            {
                sheetPointerFunctions.LinkPointers(insertFigure, targetInsert, this.vdScrollableControl1.BaseControl.ActiveDocument, null);
            }
            else
            {
                sheetPointerFunctions.LinkPointers(insertFigure, targetInsert, this.vdScrollableControl1.BaseControl.ActiveDocument, application.ActiveDrawing);
            }

            // Both documents are regenerated so each side shows the new link.
            vdScrollableControl1.BaseControl.ActiveDocument.CommandAction.RegenAll();
            application.ActiveDrawing.CommandAction.RegenAll();

            returnSetting = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "ReturnToSheetPointerSource", false.ToString());
            // The user setting defaults to "False", and a value that fails to parse leaves
            // returnToSource false, so the view stays on the target.
            bool.TryParse(returnSetting, out returnToSource);

            if (!returnToSource)
                return;

            Commands.OpenDrawing(application, DrawingsItem.DrawingPath, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EditCableProperties(vdPolyline pline)
        {
            vdXProperty xpropCable;
            DrawCableInfo cableInfo;
            DrawCableFunctions insertPolyline;
            vdPolyline cable;

            // The Relationship property must exist, and "-1" marks a cable missing from the
            // project database; either case stops the edit.
            xpropCable = (vdXProperty)pline.XProperties.FindName(GlobalSettings.DatabaseReference);

            if (xpropCable == null)
            {
                ShowXtraMessage(xlate.TR("The polyline has not been attached to a cable"));
                return;
            }

            if (xpropCable.PropValue.ToString() == "-1")
            {
                ShowXtraMessage(xlate.TR("The attached cable database reference is not present in the project database"));
                return;
            }

            // The variable is reused for the CableInfo property, which is the one rewritten after
            // the dialog.
            xpropCable = (vdXProperty)pline.XProperties.FindName(GlobalSettings.CableInfoStr);

            if (xpropCable == null)
            {
                ShowXtraMessage(xlate.TR("XProperty could not be retrieved to its intended type"));
                return;
            }

            if (xpropCable.PropValue == null)
            {
                ShowXtraMessage(xlate.TR("Operation Failed!, Contact Support"));
                return;
            }

            cableInfo = new DrawCableInfo(xpropCable.PropValue.ToString());

            frmCableInfoEdit frm = new frmCableInfoEdit(application);
            frm.CableInfo = cableInfo;
            if (DialogResult.Cancel == frm.ShowDialog())
            {
                return;
            }

            insertPolyline = new DrawCableFunctions(application);
            // A new polyline is built from the edited info only to take its vertices, so the
            // existing figure keeps its identity and extended properties.
            cable = (vdPolyline)insertPolyline.DrawCableEx("Cable", cableInfo, null, null, vdScrollableControl1.BaseControl.ActiveDocument);

            // Stores the edited info in serialized form so a later edit parses the updated values.
            xpropCable.PropValue = cableInfo.ToString();
            pline.VertexList = cable.VertexList;

            pline.Update();
            pline.Invalidate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public vdPolyline CreateJumps(vdPolyline pline)
        {
            // The pre-jump vertices are cloned so their count can be compared with the jumped
            // list.
            Vertexes inPnts = (Vertexes)pline.VertexList.Clone();
            Vertexes outPnts = VdxHelpers.WireJumpers.AddCrossingJumps(pline, vdScrollableControl1.BaseControl.ActiveDocument);
            vdPolyline jump = (vdPolyline)CreateJumps(pline, inPnts, outPnts);

            return jump;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static vdPolyline CreateJumps(vdPolyline pline, Vertexes inPnts, Vertexes jump)
        {
            int newPageCount;
            string jumpStr;
            DrawCableInfo cableInfo;
            string[] str;
            int t;

            // The jumped vertices are applied even when the count is unchanged.
            pline.VertexList = jump;

            // The vertex count difference is the page shift, for example 5 vertices before and 11
            // after give 6; a smaller list gives a negative shift.
            newPageCount = jump.Count - inPnts.Count;
            if (newPageCount == 0)
            {
                return pline;
            }

            jumpStr = XDataFunctions.GetWCDB_REF_4(pline);
            // Without REF_4 data there is no cable info to adjust, so only the vertices change.
            if (string.IsNullOrEmpty(jumpStr))
            {
                return pline;
            }

            cableInfo = new DrawCableInfo(jumpStr);
            // With the example shift of 6, a PageCount of 2 becomes 8.
            cableInfo.PageCount = cableInfo.PageCount + newPageCount;

            XDataFunctions.SetWCDB_REF_4(pline, cableInfo.ToString());

            // Only properties whose name contains the page symbol resource and whose value splits
            // into exactly two parts on '|' are shifted, for example "A|3" becomes "A|9" with a
            // shift of 6.
            foreach (vdXProperty xpropCableInfo in pline.XProperties)
            {
                if (!xpropCableInfo.Name.Contains(Properties.Resources.PageSymbol2D))
                    continue;

                str = xpropCableInfo.PropValue.ToString().Split('|');
                if (str.Length != 2)
                    continue;

                // A non-numeric second part makes int.Parse throw a FormatException.
                t = int.Parse(str[1]);
                t = t + newPageCount;
                str[1] = t.ToString();

                xpropCableInfo.PropValue = string.Concat(str[0], "|", str[1]);
            }

            pline.Update();
            pline.Invalidate();

            return pline;
        }
    }

    /// <summary>Names of the cable figure's extended properties (DrawCableFunctions.DrawCableEx writes Relationship and CableInfo).</summary>
    internal static class GlobalSettings
    {
        /// <summary>
        /// EditCableProperties checks this property first, before reading any cable info.
        /// </summary>
        internal const string DatabaseReference = "Relationship";
        /// <summary>
        /// Holds the serialized DrawCableInfo string that EditCableProperties parses and rewrites.
        /// </summary>
        internal const string CableInfoStr = "CableInfo";
    }
}
