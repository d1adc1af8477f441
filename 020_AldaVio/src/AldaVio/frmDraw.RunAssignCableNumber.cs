/*
 * Runs the assign-cable-number command on the selected drawing items. It first applies an edition
 * cable cap, a permission check and a check that the drawing belongs to the project, then takes a
 * project-wide cable lock row. It then walks each selected polyline, choosing source and
 * destination vertices from the pick point and the cable's stored info, and splitting multi-entry
 * many-to-many cables into per-strand segments. For each segment it resolves the ports at both
 * ends, following a destination sheet pointer to its other side, and builds a cable that the
 * assign dialog auto-numbers, saves or shows to the user. After the lock is released, the drawing,
 * cable view and data are refreshed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Generics;
using VectorDraw.Professional;
using VectorDraw.Serialize;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using AldaVio.Translation;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;

namespace AldaVio
{
	public partial class frmDraw
	{
      void RunAssignCableNumber(vdSelection selectedItems, gPoint pickPoint)
      {
         // Limited editions may only hold a fixed number of cables.
         if (application.AppMode == AppModes.DEMO)
         {
            CablesCollection existingCables = new CablesCollection();

            existingCables.es.Connection.ConnectionString =
               application.CurrentProjectConnection.ConnectionString;

            // A count of 101 or more cables stops the run, while exactly 100 still passes; a
            // LoadAll that finds no rows skips the cap.
            if (existingCables.LoadAll() && existingCables.Count > 100)
            {
               string limitMessage = xlate.TR("The cable limit of this edition has been reached.");

               frmXLMess messageDlg = new frmXLMess();
               messageDlg.ShowMessage(limitMessage, xlate.TR("Attention!"));
               return;
            }
         }

         // The run stops unless the permission check for "EditCables" passes against the loaded
         // permissions.
         if (!JAOIPEGBCKPMNMNAELOPACBOGKBEGFLHOPEE(application.DataAccess.PermsCollection, application, "EditCables"))
         {
            XtraMessageBox.Show(xlate.TR("You do not have permission to edit cables."));
            return;
         }

         // Without a project drawing record there is nothing to tie the traced cables to, so the
         // run ends before any lock is taken.
         if (DrawingsItem == null)
         {
            MessageBox.Show(this, xlate.TR("The drawing is not part of the project."));
            return;
         }

         // Identifies this station as "HOST\USER", built from the machine and user name; the lock
         // row is compared against this exact string.
         string lockOwner = string.Format("{0}\\{1}", Environment.MachineName, Environment.UserName);

         LockCablesCollection cableLocks = new LockCablesCollection();

         cableLocks.es.Connection.ConnectionString =
            application.CurrentProjectConnection.ConnectionString;

         bool lockAcquired = false;

         // The loop repeats only on Retry, and QueryReset clears the previous query so each pass
         // re-reads the lock row from the project database.
         while (!lockAcquired)
         {
            cableLocks.QueryReset();

            // When the table has no row yet, this station creates the single lock row (LockID 1)
            // already owned by itself. After the save that row sits at index 0, which the finally
            // block reads.
            if (!cableLocks.LoadAll())
            {
               LockCables newLock = cableLocks.AddNew();
               newLock.LockCables = true;
               newLock.LockedBy = lockOwner;
               newLock.LockID = 1;
               cableLocks.Save();
            }
            else
            {
               bool? locked = cableLocks[0].LockCables;

               // The lock is taken over when it is unset, explicitly false, or already held by
               // this same station, for example one left behind by an earlier run here.
               if (!locked.HasValue || !locked.Value || cableLocks[0].LockedBy == lockOwner)
               {
                  cableLocks[0].LockCables = true;
                  cableLocks[0].LockedBy = lockOwner;
                  cableLocks.Save();
               }
               else
               {
                  switch (MessageBox.Show(string.Concat("The cables are locked by ", cableLocks[0].LockedBy),
                                          "Attention!",
                                          MessageBoxButtons.AbortRetryIgnore))
                  {
                     case System.Windows.Forms.DialogResult.Retry:
                        continue;

                     case System.Windows.Forms.DialogResult.Abort:
                        return;

                     // Ignore followed by Yes leaves the row owned by the other station and
                     // carries on; the break only leaves the switch, so the code below marks the
                     // loop done.
                     case System.Windows.Forms.DialogResult.Ignore:
                        if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Do you wish to continue anyway?",
                                                                                   "Attention!",
                                                                                   MessageBoxButtons.YesNo))
                        {
                           return;
                        }
                        break;
                  }
               }
            }

            lockAcquired = true;
         }

         Stopwatch sw = new Stopwatch();

         // The lock taken above is released in the finally below, also when the run leaves
         // early (no usable cable number format) or a trace throws.
         try
         {
            // Set only for multi-entry many-to-many cables, so that later segments of the same
            // cable are saved directly instead of showing the dialog again.
            bool saveWithoutDialog = false;
            // Holds a number chosen in the dialog for a multi-core cable, passed into the next
            // CreateCable call.
            string cableNumber = null;

            frmAssignCableNos assignDlg = new frmAssignCableNos(application);
            CableNumberHelper cnHelper = new CableNumberHelper(application);

            assignDlg.parent = this;

            // A non-empty message means the cable number formats can't be used. Returning here
            // still runs the finally block, but it skips the refresh steps after it.
            string preFlightMsg = cnHelper.PreFlightMessage(application.DataAccess.CableNoFormatMasterCollection);

            if (!string.IsNullOrEmpty(preFlightMsg))
            {
               XtraMessageBox.Show(this, preFlightMsg);
               return;
            }

            // Holds property grid updates while cables are created one by one; the flag is cleared
            // at the very end of the method.
            FreezePropertyGridUpdate = true;

            bool autoAssign = false;
            // Offsets the core-pair index for later segments. It is reset for each polyline and
            // set from the dialog's selected pair.
            int pairOffset = 0;
            bool abort = false;

            for (int selectedItemIndex = 0; selectedItemIndex <= selectedItems.Count - 1; selectedItemIndex++)
            {
               // Only polylines are treated as cables; any other selected entity is skipped
               // without starting the stopwatch.
               if (!(selectedItems[selectedItemIndex] is vdPolyline))
               {
                  continue;
               }

               sw.Start();

               vdPolyline cablePolyline = (vdPolyline)selectedItems[selectedItemIndex];

               bool singlePass = false;

               // The cable's drawing info is kept in its CableInfo property (the tooltip shows its number).
               vdXProperty cableInfoProperty = cablePolyline.XProperties.FindName(GlobalSettings.CableInfoStr);
               string cableText = cableInfoProperty == null ? null : (string)cableInfoProperty.PropValue;
               Debug.WriteLine(cableText);

               DrawCableInfo cableInfo = new DrawCableInfo(cableText);

               gPoint sourcePointerLocation = null;
               gPoint destinationPointerLocation = null;
               int sourceVertexNo = 0;
               int destinationVertexNo = 0;

               // Source and destination vertices are chosen next. Without a pick point both ends
               // of the polyline are used; with one, the cable's relationship decides which
               // stretch is traced.
               pairOffset = 0;

               if (cableInfo == null)
               {
                  sourcePointerLocation = cablePolyline.VertexList[0];
                  destinationPointerLocation = cablePolyline.VertexList[cablePolyline.VertexList.Count - 1];
               }
               else if (pickPoint != null)
               {
                  DrawCableFunctions cableFunctions = new DrawCableFunctions(application);

                  sourceVertexNo = cableFunctions.GetClosestIndexTo(pickPoint, cablePolyline, cableInfo);
                  // GetOppositeIndex receives the source index by reference, so it may adjust that
                  // index as well as returning the opposite end.
                  destinationVertexNo = cableFunctions.GetOppositeIndex(cablePolyline, ref sourceVertexNo);

                  if (cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry &&
                      cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany)
                  {
                     bool traceWholeCable = true;

                     // bool.TryParse sets the result to false when the stored text doesn't parse,
                     // so only a parseable "True" (or the missing-setting default) keeps
                     // whole-bank tracing.
                     bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                                                                       "TRACE_WHOLE_CABLE_BANK",
                                                                       true.ToString()),
                                   out traceWholeCable);

                     // Holding Ctrl (a negative key state) forces the whole bank from first to
                     // last vertex, even when the setting asks for the picked stretch only.
                     if (traceWholeCable || GetKeyState(Keys.ControlKey) < 0)
                     {
                        sourcePointerLocation = cablePolyline.VertexList[0];
                        destinationPointerLocation = cablePolyline.VertexList[cablePolyline.VertexList.Count - 1];
                        sourceVertexNo = 0;
                        destinationVertexNo = cablePolyline.VertexList.Count - 1;
                     }
                     else
                     {
                        // Only the picked stretch of the bank is traced, and singlePass stops the
                        // segment loop after one cable is created.
                        singlePass = true;
                        sourcePointerLocation = cablePolyline.VertexList[sourceVertexNo];
                        destinationPointerLocation = cablePolyline.VertexList[destinationVertexNo];
                     }
                  }
                  else if (cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry &&
                           cableInfo.CableRelationship == DrawCableInfo.CableRelationships.OneToMany)
                  {
                     // A one-to-many cable is traced from its first vertex up to the vertex
                     // nearest the pick.
                     sourceVertexNo = cableFunctions.GetClosestIndexTo(pickPoint, cablePolyline, cableInfo);
                     singlePass = true;
                     sourcePointerLocation = cablePolyline.VertexList[0];
                     destinationPointerLocation = cablePolyline.VertexList[sourceVertexNo];
                  }
                  else if (cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry &&
                           cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToOne)
                  {
                     // A many-to-one cable is traced from the vertex nearest the pick to its last
                     // vertex.
                     sourceVertexNo = cableFunctions.GetClosestIndexTo(pickPoint, cablePolyline, cableInfo);
                     singlePass = true;
                     sourcePointerLocation = cablePolyline.VertexList[sourceVertexNo];
                     destinationPointerLocation = cablePolyline.VertexList[cablePolyline.VertexList.Count - 1];
                  }
                  else if (sourceVertexNo == -1 || destinationVertexNo == -1)
                  {
                     sourcePointerLocation = cablePolyline.VertexList[0];
                     destinationPointerLocation = cablePolyline.VertexList[cablePolyline.VertexList.Count - 1];
                  }
                  else
                  {
                     sourcePointerLocation = cablePolyline.VertexList[sourceVertexNo];

                     // A destination index past the end is clamped; with four vertices (0 to 3)
                     // and an index of 5, vertex 3 is used.
                     if (destinationVertexNo > cablePolyline.VertexList.Count - 1)
                     {
                        destinationPointerLocation = cablePolyline.VertexList[cablePolyline.VertexList.Count - 1];
                     }
                     else
                     {
                        destinationPointerLocation = cablePolyline.VertexList[destinationVertexNo];
                     }
                  }
               }
               else
               {
                  sourcePointerLocation = cablePolyline.VertexList[0];
                  destinationPointerLocation = cablePolyline.VertexList[cablePolyline.VertexList.Count - 1];
               }

               // Get the wire segments along with their start/end vertex indexes
               Dictionary<int, CableSegment> pairs = new Dictionary<int, CableSegment>();

               if (cableInfo == null)
               {
                  pairs.Add(0, new CableSegment(0, 0, cablePolyline.VertexList.Count - 1));
               }
               else if (cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany &&
                        cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry)
               {
                  // Each "Strand" property names a pair after its first underscore and holds
                  // "start|end" vertex indexes. For example "Strand_2" holding "4|9" becomes
                  // segment (2, 4, 9). Values without exactly one '|' are skipped; a non-numeric
                  // part throws from Convert.ToInt32, and a repeated pair key throws from
                  // Dictionary.Add.
                  foreach (vdXProperty property in cablePolyline.XProperties)
                  {
                     if (!((string)property.Name).StartsWith("Strand"))
                     {
                        continue;
                     }

                     string pairKey = ((string)property.Name).Substring(property.Name.IndexOf("_") + 1);

                     string[] ports = property.PropValue.ToString().Split('|');

                     if (ports.Length != 2)
                     {
                        continue;
                     }

                     pairs.Add(Convert.ToInt32(pairKey),
                               new CableSegment(Convert.ToInt32(pairKey),
                                                Convert.ToInt32(ports[0]),
                                                Convert.ToInt32(ports[1])));
                  }
               }
               else
               {
                  pairs.Add(0, new CableSegment(0, 0, cablePolyline.VertexList.Count - 1));
               }

               foreach (CableSegment wd in pairs.Values)
               {
                  // A segment starting past vertex 0 overrides both ends with its own vertices. A
                  // segment from 0 on a cable with none of the three relationships takes only its
                  // vertex numbers and keeps the pointer locations chosen above.
                  if (wd.StartIndex != 0)
                  {
                     sourcePointerLocation = cablePolyline.VertexList[wd.StartIndex];
                     destinationPointerLocation = cablePolyline.VertexList[wd.EndIndex];
                     sourceVertexNo = wd.StartIndex;
                     destinationVertexNo = wd.EndIndex;
                  }
                  else if (cableInfo.CableRelationship != DrawCableInfo.CableRelationships.ManyToMany &&
                           cableInfo.CableRelationship != DrawCableInfo.CableRelationships.OneToMany &&
                           cableInfo.CableRelationship != DrawCableInfo.CableRelationships.ManyToOne)
                  {
                     sourceVertexNo = wd.StartIndex;
                     destinationVertexNo = wd.EndIndex;
                  }

                  // Both ends are resolved to port descriptions at the chosen points in the active
                  // document; a missing end aborts the whole run, not just this cable.
                  PortDescriptionInfo srcInfo = GetSrcDest.GetSRC(sourcePointerLocation, vdScrollableControl1.BaseControl.ActiveDocument, drawingUtilities);

                  PortDescriptionInfo destInfo = GetSrcDest.GetDest(destinationPointerLocation, vdScrollableControl1.BaseControl.ActiveDocument, drawingUtilities);

                  if (srcInfo == null)
                  {
                     XtraMessageBox.Show(this, xlate.TR("Error locating source object"));
                     abort = true;
                     break;
                  }

                  if (destInfo == null)
                  {
                     MessageBox.Show(this, xlate.TR("Error obtaining destination pointer locations"));
                     abort = true;
                     break;
                  }

                  if (srcInfo.Sys != null && !string.IsNullOrEmpty(srcInfo.Sys.Sysname) &&
                      srcInfo.Sys.Sysname.ToUpper() == "SHEET POINTER")
                  {
                     // When several items are selected, a segment starting at a sheet pointer is
                     // skipped. When a single item is selected, the user is told and tracing goes
                     // on from the pointer.
                     if (selectedItems.Count != 1)
                     {
                        continue;
                     }

                     MessageBox.Show(this, xlate.TR("Tracing starts at a sheet pointer."));
                  }

                  if (destInfo.Sys != null && !string.IsNullOrEmpty(destInfo.Sys.Sysname) &&
                      destInfo.Sys.Sysname.ToUpper() == "SHEET POINTER")
                  {
                     // The destination pointer itself is handed to the dialog before the pointers
                     // are updated and destInfo is replaced by the port found on the pointer's
                     // other side.
                     assignDlg.sourcePointer = destInfo;

                     SheetPointerFunctions pointerFunctions = new SheetPointerFunctions(application);

                     vdInsert pointerBlock = (vdInsert)vdScrollableControl1.BaseControl.ActiveDocument.FindFromHandle(new vdHandle(destInfo.Handle), typeof(vdInsert));

                     pointerFunctions.UpdatePointers(pointerBlock, vdScrollableControl1.BaseControl.ActiveDocument, application);

                     destInfo = SheetPointerFunctions.GetOtherSide(destInfo, vdScrollableControl1.BaseControl.ActiveDocument, application);

                     if (destInfo == null)
                     {
                        MessageBox.Show(this, xlate.TR("Unable to locate the opposite sheet pointer."));
                        abort = true;
                        break;
                     }

                     assignDlg.IsPointed = true;
                  }

                  // These checks run after the sheet pointer is followed, so they test the real
                  // far-end system. A missing system name or one equal to "SEPARATE PAGE" (in any
                  // case) ends the run.
                  if (srcInfo.Sys == null ||
                      string.IsNullOrEmpty(srcInfo.Sys.Sysname) ||
                      srcInfo.Sys.Sysname.ToUpper() == "SEPARATE PAGE")
                  {
                     MessageBox.Show(this, xlate.TR("Unable to trace."));
                     abort = true;
                     break;
                  }

                  if (destInfo.Sys == null ||
                      string.IsNullOrEmpty(destInfo.Sys.Sysname) ||
                      destInfo.Sys.Sysname.ToUpper() == "SEPARATE PAGE")
                  {
                     MessageBox.Show(this, xlate.TR("Unable to trace the destination."));
                     abort = true;
                     break;
                  }

                  // An unknown system name only warns; answering No aborts, while Yes continues
                  // with the cable as traced.
                  SystemsCollection systemsCollection = application.DataAccess.SystemsCollection.FindBySysName(srcInfo.Sys.Sysname);

                  if (systemsCollection == null &&
                      System.Windows.Forms.DialogResult.No == MessageBox.Show(this,
                           xlate.TR("Unable to determine source component system type...do you wish to continue?"),
                           xlate.TR("Attention!"),
                           MessageBoxButtons.YesNo))
                  {
                     abort = true;
                     break;
                  }

                  systemsCollection = application.DataAccess.SystemsCollection.FindBySysName(destInfo.Sys.Sysname);

                  if (systemsCollection == null &&
                      System.Windows.Forms.DialogResult.No == MessageBox.Show(this,
                           xlate.TR("Unable to determine destination component system type...do you wish to continue?"),
                           xlate.TR("Attention!"),
                           MessageBoxButtons.YesNo))
                  {
                     abort = true;
                     break;
                  }

                  string prefix = SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                                                "LAYERNAMES", "ElevationPrefix", application);

                  // The elevation is folded into the location and then cleared. With location
                  // "L2", prefix "-E" and elevation "3", the location becomes "L2-E3".
                  if (!string.IsNullOrEmpty(srcInfo.Sys.Elevation))
                  {
                     srcInfo.Sys.Location = srcInfo.Sys.Location + prefix + srcInfo.Sys.Elevation;
                     srcInfo.Sys.Elevation = string.Empty;
                  }

                  if (!string.IsNullOrEmpty(destInfo.Sys.Elevation))
                  {
                     destInfo.Sys.Location = destInfo.Sys.Location + prefix + destInfo.Sys.Elevation;
                     destInfo.Sys.Elevation = string.Empty;
                  }

                  // Builds a cable record from the two resolved ports; the dialog then fills in
                  // and numbers it.
                  Cables newDestinationPointer = (Cables)CreateCableFromPorts(drawingUtilities,
                                                                      srcInfo,
                                                                      destInfo,
                                                                      vdScrollableControl1.BaseControl.ActiveDocument);

                  // For auto-assigned multi-core cables a core pair is picked from the dialog's
                  // list. Strand segments use pair number plus offset, so pair 2 with offset 1
                  // takes item 3 if at least four items exist and is skipped otherwise. Other
                  // cables use the selection index instead.
                  if (assignDlg.IsMultiCore && assignDlg.IsAutoAssign)
                  {
                     if (cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany &&
                         cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry)
                     {
                        if (wd.PairNumber + pairOffset <= assignDlg.cboCablePairs.Properties.Items.Count - 1)
                        {
                           CablePairs cp = (CablePairs)assignDlg.cboCablePairs.Properties.Items[wd.PairNumber + pairOffset];
                           newDestinationPointer.CoreDataString = (string)cp.CorePairs;
                        }
                     }
                     else if (selectedItemIndex <= assignDlg.cboCablePairs.Properties.Items.Count - 1)
                     {
                        CablePairs cp = (CablePairs)assignDlg.cboCablePairs.Properties.Items[selectedItemIndex];
                        newDestinationPointer.CoreDataString = (string)cp.CorePairs;
                     }
                  }

                  // The cable keeps its own type; the wire type defaults to the drawn cable's signal type.
                  string defaultCableType = string.Empty;
                  string defaultWireType = cableInfo.SignalType;
                  Cables newCable = (Cables)assignDlg.CreateCable(newDestinationPointer,
                                                                  cableInfo,
                                                                  cablePolyline,
                                                                  sourceVertexNo,
                                                                  destinationVertexNo,
                                                                  cableNumber,
                                                                  defaultCableType,
                                                                  defaultWireType);

                  // A null cable from the dialog ends the run.
                  if (newCable == null)
                  {
                     abort = true;
                     break;
                  }

                  // Reset to true and then overwritten by the setting; unparsable text gives
                  // false.
                  autoAssign = true;

                  bool.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                                                                    "AUTO_ASSIGN_CABLE_NUMBERS",
                                                                    true.ToString()),
                                out autoAssign);

                  // The first matching branch wins. Ctrl pressed, or an Edit or Duplicate dialog,
                  // keeps the setting-off case from auto-assigning here, so it drops through to
                  // the later branches.
                  if (!autoAssign &&
                      assignDlg.FormMode != frmAssignCableNos.FormModes.Edit &&
                      assignDlg.FormMode != frmAssignCableNos.FormModes.Duplicate &&
                      GetKeyState(Keys.ControlKey) >= 0)
                  {
                     assignDlg.AutoAssignCable();
                  }
                  else if (assignDlg.IsAutoAssign)
                  {
                     assignDlg.AutoAssignCable();
                  }
                  else if (saveWithoutDialog)
                  {
                     assignDlg.SaveCable();
                  }
                  else if (assignDlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                  {
                     abort = true;
                     break;
                  }
                  else if (assignDlg.IsMultiCore && assignDlg.IsAutoAssign)
                  {
                     cableNumber = (string)newCable.CableNo;
                     pairOffset = assignDlg.cboCablePairs.SelectedIndex;
                  }
                  else if (cableInfo == null)
                  {
                     continue;
                  }
                  else if (cableInfo.DatabaseEntryMode == DrawCableInfo.DatabaseEntryModes.MultiEntry &&
                           cableInfo.CableRelationship == DrawCableInfo.CableRelationships.ManyToMany)
                  {
                     // Later strands of the same bank are saved without the dialog only when the
                     // auto-assign setting is off.
                     saveWithoutDialog = !autoAssign;
                  }
                  else
                  {
                     saveWithoutDialog = false;
                  }

                  // Single-pass traces create one cable from the picked stretch and ignore any
                  // further segments.
                  if (singlePass)
                  {
                     break;
                  }
               }

               // An abort inside the segment loop also ends the walk over the selected items, and
               // the per-cable time is not written.
               if (abort)
               {
                  break;
               }

               sw.Stop();

               // Reports how long this one polyline took; the reset lets the next polyline be
               // timed on its own.
               application.Commands.SetStatusBarText(string.Format("Cable processed in {0}", sw.Elapsed.ToString()));

               sw.Reset();
            }
         }
         finally
         {
            // Done so release the lock, only when this station holds it (Ignore leaves it with the
            // other station)
            if (cableLocks[0].LockedBy == lockOwner)
            {
               cableLocks[0].LockedBy = null;
               cableLocks[0].LockCables = false;
               cableLocks.Save();
            }
         }

         // Runs after the lock is released, once the loop has finished or been aborted.
         RefreshDrawing();

         // After an abort the stopwatch is still running, so this status text is written only when
         // the loop ended without one.
         if (!sw.IsRunning)
         {
            sw.Stop();

            application.Commands.SetStatusBarText(string.Concat("Elapsed time: ", sw.Elapsed.ToString()));

            sw.Reset();
         }

         // The cable view opens after tracing unless the project setting parses to false; text
         // that doesn't parse also yields false.
         string showCableView = SettingsUtilities.GetProjectSetting(SettingsPaths.Project,
                                                                    "SHOW_CABLE_VIEW_AFTER_TRACE",
                                                                    true.ToString());

         bool openCableView = true;

         bool.TryParse(showCableView, out openCableView);

         if (openCableView)
         {
            application.Commands.CommandRouter("cableview");
         }

         // Reloads the data layer so the newly created cables are seen, and then lets property
         // grid updates resume.
         application.DataAccess.ForceRefresh();

         FreezePropertyGridUpdate = false;
      }
	}
}
