/*
 * Releases database assignments for the figures in a drawing selection. It handles cable polylines
 * and system block inserts. For each tagged figure, a method reads its stored reference, which may
 * be an integer ID or a GUID, and loads the matching rows into one collection that is reused for
 * the whole call. It overwrites the rows' fields with placeholder values, marks their link rows
 * deleted, saves, and logs a history line. It then clears the figure's own reference data and
 * labels. Both methods need a project database (DrawingsItem) and a Yes from the user before
 * anything changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using VectorDraw.Serialize;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Geometry;
using VectorDraw.Actions;
using vdSpace = VectorDraw.Professional.vdCollections;

using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using InputBoxes;


using AldaVio.Translation;

using AldaVio.ProjectFile.DAL;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using GlobalEquipmentImporter;
using AldaVio.Interfaces;

using System.Windows;
using AldaVio;

namespace AldaVio
{
    public partial class frmDraw : System.Windows.Forms.Form, AldaVio.Interfaces.IGlobalDrawingSettingsChanged, AldaVio.Interfaces.IIsDirtySaveAndClose
    {
        public bool DeAssignCable(vdSelection sel)
        {
            // A null selection returns false before any message or database work.
            if (sel == null) return false;
            CablesCollection cbl = null;
            // Without DrawingsItem the user is told and false is returned, so no query runs
            // against a missing project database.
            if (DrawingsItem == null)
            {
                System.Windows.Forms.MessageBox.Show(
                     this,
                     xlate.TR("This project is not connected to AldaVio Database."));
                return false;
            }
            else
            {
                cbl = new CablesCollection();
            }
            string str = "";
            // Pointing the collection at the current project's connection makes every query and
            // save below go to that project's database.
            cbl.es.Connection.Name = application.CurrentProjectConnection.Name;
            // This translated word is written into every text field of a released cable and into
            // its end texts.
            string strTR = xlate.TR("Unassigned");

            DrawCableFunctions dcf = new DrawCableFunctions(application);
            // Answering No returns false before any figure is touched.
            if (System.Windows.Forms.DialogResult.No == XtraMessageBox.Show(this, xlate.TR("Do you want to delete Cable info"),
                    xlate.TR("AldaVio Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return false;
            foreach (vdFigure fig in sel)
            {
                // The UI keeps processing messages between figures, so other events can run
                // partway through the loop.
                System.Windows.Forms.Application.DoEvents();
                if (fig is vdPolyline)
                {
                    string EntityType = XDataFunctions.GetWCEntity_Type(fig);
                    if (!String.IsNullOrEmpty(EntityType))
                        // The type a drawn cable is tagged with (DrawCableFunctions, DynamicDrawHelper).
                        if (EntityType == StringProtection.StringTable.Get(445074))
                        {
                            str = XDataFunctions.GetWCDB_REF_1(fig);
                            if (!string.IsNullOrEmpty(str))
                            {
                                int id;
                                // Each path resets the query first, so no condition from an
                                // earlier cable is left in it. A reference that is neither an
                                // integer nor a GUID makes the Guid constructor throw and ends
                                // the whole loop.
                                if (int.TryParse(str, out id))
                                {
                                    cbl.QueryReset();
                                    cbl.Query.Where(cbl.Query.CableID == id);
                                }
                                else
                                {
                                    cbl.QueryReset();
                                    cbl.Query.Where(cbl.Query.CableGUID == new Guid(str));

                                }
                                // When no row matches, continue skips the rest of this figure. Its
                                // stored reference and its texts are then left as they were.
                                if (!cbl.Query.Load()) continue;
                                foreach (AldaVio.ProjectFile.DAL.Cables item in cbl)
                                {
                                    // Every source and destination field is reset to the
                                    // placeholder word, the cable is marked available again, and
                                    // its length becomes 0.
                                    item.SRCSys = strTR;
                                    item.DestSys = strTR;
                                    item.SRCPin = strTR;
                                    item.DestPin = strTR;
                                    item.SRCLoc = strTR;
                                    item.DestLoc = strTR;
                                    item.SRCConn = strTR;
                                    item.DestConn = strTR;
                                    item.Integrator = strTR;
                                    item.SRCAlias = strTR;
                                    item.DSTAlias = strTR;
                                    item.Available = true;
                                    item.Length = 0;
                                    item.Description = strTR;
                                    // Marking the cable's drawing and system link rows deleted
                                    // lets the Save below remove those links along with the field
                                    // changes.
                                    item.CablesDrawingsCablesCollectionByCableID.MarkAllAsDeleted();
                                    item.SysnamesCablesSysnamesCollectionByCableID.MarkAllAsDeleted();
                                    item.ReplacedBY = "";
                                    item.EndEdit();
                                    // The collection is saved after each edited row, and each save
                                    // adds one history line naming the cable number.
                                    cbl.Save();
                                    application.Commands.AppendHistory(string.Format(
                                    xlate.TR("Cable {0} is updated."),
                                    item.CableNo)
                                );

                                }
                                // Clearing str means no reference text carries over to the next
                                // figure.
                                str = "";
                            }

                            // The figure's reference is cleared even when it was already empty,
                            // which unlinks the polyline from the database.
                            XDataFunctions.SetWCDB_REF_1(fig, "");
                            vdPolyline pl = (vdPolyline)fig;
                            // The polyline's tooltip chooses the cleanup. A blank tooltip means
                            // the texts lying at the cable's two ends are erased. Otherwise a
                            // DrawCableInfo built from the tooltip redraws the cable's texts in
                            // place.
                            string sysName = pl.ToolTip;
                            if (string.IsNullOrWhiteSpace(sysName))
                            {
                                #region Search For Connected SysNames  and Clear Info

                                // Only selectable entities survive the filter, so hidden or locked
                                // texts near the ends are not erased.
                                vdFilterObject filter = new vdFilterObject();
                                filter.AddText("<SELECTABLE>");
                                // The named selection is looked up first, created only if it is
                                // missing, and emptied before use, so results from earlier
                                // searches never mix in.
                                vdSelection selection = vdScrollableControl1.BaseControl.ActiveDocument.Selections.FindName("__FindConnectedComponent_Selection");
                                if (selection == null) selection = vdScrollableControl1.BaseControl.ActiveDocument.Selections.Add("__FindConnectedComponent_Selection");
                                selection.RemoveAll();
                                gPoints gps = new gPoints();
                                vdText txt = null;

                                gPoint st = pl.VertexList[0]; // polygon execution start point
                                gPoint ft = pl.VertexList[pl.VertexList.Count - 1]; // polygon execution end point

                                if (st != null)
                                {

                                    // The window is a 1×1 square centred on the start vertex. For
                                    // example, a start at (10, 20) gives corners (9.5, 19.5) and
                                    // (10.5, 20.5).
                                    gps.Add(st.x - 0.5, st.y - 0.5, 0);
                                    gps.Add(st.x + 0.5, st.y + 0.5, 0);
                                    selection.Select(RenderSelect.SelectingMode.WindowPolygon, gps);
                                    selection.ApplyFilter(filter);
                                    // Only the first entity found is checked, and it is erased
                                    // only if it is a vdText.
                                    if (selection.Count > 0 && selection[0] is vdText)
                                    {
                                        txt = (vdText)selection[0];
                                        txt.setDocumentUpdate();
                                        txt.Erase();
                                        txt.Invalidate();
                                    }
                                }

                                txt = null;
                                // A null end point returns false for the whole call. Figures
                                // handled earlier stay saved, and later figures are not processed.
                                if (ft == null) return false;
                                // The selection and the window points are emptied so that the
                                // end-point search starts fresh, with the same 1×1 square and
                                // filter as the start point.
                                selection.RemoveAll();
                                gps.RemoveAll();
                                gps.Add(ft.x - 0.5, ft.y - 0.5, 0);
                                gps.Add(ft.x + 0.5, ft.y + 0.5, 0);
                                selection.Select(RenderSelect.SelectingMode.WindowPolygon, gps);
                                selection.ApplyFilter(filter);
                                if (selection.Count > 0 && selection[0] is vdText)
                                {
                                    txt = (vdText)selection[0];
                                    txt.setDocumentUpdate();
                                    txt.Erase();
                                    txt.Refresh();

                                }
                                #endregion
                            }
                            else
                            {
                                DrawCableInfo cableInfo = null;
                                cableInfo = new DrawCableInfo(sysName);
                                if (cableInfo != null)
                                {
                                    // The -1 arguments (first and last vertex) are passed as they
                                    // stand to both redraw calls; the number text now reads as
                                    // unassigned.
                                    dcf.UpdateCableTextAt(drawingDocument, pl, cableInfo, strTR, -1, -1);
                                    if (cableInfo.DisplayAuxText) dcf.UpdateAuxCableTextAt(drawingDocument, pl, cableInfo, cableInfo.AuxTextString, -1, -1);
                                }
                            }
                        }
                }

            }

            return true;
        }
        public bool DeAssignSystemName(vdSelection sel)
        {

            if (sel == null) return false;
            SystemsCollection sys = null;
            if (DrawingsItem == null)
            {
                System.Windows.Forms.MessageBox.Show(
                                 this,
                                 xlate.TR("This project is not connected to AldaVio Database."));
                return false;
            }
            else
            {
                sys = new SystemsCollection();
            }
            sys.es.Connection.Name = application.CurrentProjectConnection.Name;
            // This translated string is written into the released system's name, alias and
            // description.
            string strTR = xlate.TR("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF");
            // As with cables, No returns false before any record or figure changes.
            if (DialogResult.No == ShowMessage(xlate.TR("Do you want to delete SysName info"),
                    xlate.TR("AldaVio Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return false;
            string str = "";
            foreach (vdFigure fig in sel)
            {
                System.Windows.Forms.Application.DoEvents();
                // Only block inserts whose entity type contains "SYSTEM" are handled. All other
                // figures pass through untouched.
                if (fig is vdInsert)
                {
                    string EntityType = XDataFunctions.GetWCEntity_Type(fig);
                    if (!String.IsNullOrEmpty(EntityType))
                        if (EntityType.Contains("SYSTEM"))
                        {
                            // itemguid is reset for each figure and keeps the GUID of the last row
                            // updated. When nothing was loaded it stays Guid.Empty, and that value
                            // is written to the insert's XData below.
                            Guid itemguid=Guid.Empty;

                            // The insert names its system by the system's GUID in its label (as
                            // UpdateSystemInDrawing writes it).
                            str = fig.Label;
                            if (!string.IsNullOrEmpty(str))
                            {
                                int id;
                                // As with cables, each path resets the previous query first. A
                                // malformed reference throws out of the loop.
                                if (int.TryParse(str, out id))
                                {
                                    sys.QueryReset();
                                    sys.Query.Where(sys.Query.SysNameGUID == id);
                                }
                                else
                                {
                                    sys.QueryReset();
                                    sys.Query.Where(sys.Query.SysNameGUID == new Guid(str));

                                }
                                // No matching row skips the rest of this figure, so its label,
                                // attributes and XData are kept.
                                if (!sys.Query.Load()) continue;
                                foreach (AldaVio.ProjectFile.DAL.Systems item in sys)
                                {
                                    item.Sysname =strTR;
                                    itemguid = item.SysNameGUID.Value;
                                    item.Available = true;
                                    item.Alias = strTR;
                                    item.Description = strTR;
                                    item.IPAddress = xlate.TR("0.0.0.0");
                                    item.SubnetMask = xlate.TR("0.0.0.0");
                                    item.Discipline = "";
                                    item.User2 = "";
                                    item.LookUp = "";
                                    item.Part = "";
                                    ((esEntityCollection)item.SysnamesCablesSysnamesCollectionBySysNameID).MarkAllAsDeleted();
                                    item.SysnamesDrawingsSysnamesCollectionBySysNameID.MarkAllAsDeleted();
                                    item.EndEdit();
                                    sys.Save();
                                    // The history line uses the name after it was overwritten, so
                                    // it shows the placeholder rather than the old system name.
                                    application.Commands.AppendHistory(string.Format(
                                        xlate.TR("SysName {0} is Unregistered."),
                                        item.Sysname)
                                    );

                                }
                            }

                            #region clear UDA info from graphic element too
                            // Clearing the label removes the insert's link to its system record.
                            // FUNC is cleared through the helper used for every attribute here.
                            fig.Label = "";
                            vdInsert baseInsert = (vdInsert)fig;
                            drawingUtilities.SafeSetAttributeValue(baseInsert, "FUNC", string.Empty);

                            // Both system-name XData entries receive the string form of itemguid,
                            // as set in the loop above.
                            XDataFunctions.SetWCSysName(baseInsert, itemguid.ToString());
                            XDataFunctions.SetWCCabSysName(baseInsert, itemguid.ToString());
                            XDataFunctions.SetWCDiscipline(baseInsert, "");
                            XDataFunctions.SetWCLookup(baseInsert, "");
                            XDataFunctions.SetLookUpClick(baseInsert, "");
                            XDataFunctions.SetWCUser2(baseInsert, "");
                            // The five cable attributes named in the settings are reset: the first
                            // gets the configured default text, the second "Unknown", and the rest
                            // are blanked.
                            drawingUtilities.SafeSetAttributeValue(baseInsert, Properties.Settings.Default.cab1atr, Properties.Settings.Default.CableAtrDefText);
                            drawingUtilities.SafeSetAttributeValue(baseInsert, Properties.Settings.Default.cab2atr, xlate.TR("Unknown"));
                            drawingUtilities.SafeSetAttributeValue(baseInsert, Properties.Settings.Default.cab3atr, "");
                            drawingUtilities.SafeSetAttributeValue(baseInsert, Properties.Settings.Default.cab4atr, "");
                            drawingUtilities.SafeSetAttributeValue(baseInsert, Properties.Settings.Default.cab5atr, "");
                            // Invalidate makes the insert redraw with its cleared attributes.
                            baseInsert.Invalidate();


                            #endregion clear UDA info from graphic element too
                        }

                }

            }
            return true;
        }
    }


}
