/*
 * Re-points drawing references across every drawing in the current project database, going by
 * xdata stored on block inserts rather than by file contents. ReReferencePointersInAllDrawings
 * loads the project's drawing records and, for each one, picks either the document already open in
 * an MDI drawing form or a copy opened from disk into one shared document component.
 * ReReferencePointersInOneDrawing then calls GetPointersFromDrawing to collect pointer records
 * from tagged inserts, looks each insert up again by handle and rewrites matching attributes. The
 * cancel flag is honoured only while pointers are being collected, and a cancelled collection
 * returns whatever it gathered so far.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Text;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Components;

using AldaVio.ProjectFile.DAL;
using AldaVio.Delegates;


namespace AldaVio
{
    public partial class Utilities : AldaVio.Interfaces.IUtilities
    {
        /// <summary>
        /// uses xdata stored inside drawings to re-point references from one drawing to another in all project drawings.
        /// </summary>
        /// <param name="SourceDWGName">drawing file (in full path) which we want to rename</param>
        /// <param name="DestDWGName">drawing file (in full path) which we want to rename to</param>
        /// <returns>report of the re-referenced drawings</returns>
        public string ReReferencePointersInAllDrawings(string SourceDWGName, string DestDWGName)
        {
            StringBuilder strOutputResult = new StringBuilder();
            string strReport;
            int reReferencedItems;

            //to store all loaded drawings in memory
            DrawingsCollection DrawingsInDB = new DrawingsCollection();
            // The connection name must be set before LoadAll so the records come from the project
            // currently open in the workspace.
            DrawingsInDB.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            DrawingsInDB.LoadAll();

            // One document component is reused for every drawing that is not open, so each OpenDwg
            // call replaces the content of the previous one.
            vdDocumentComponent vdDOCComp = new vdDocumentComponent();
            frmDraw CurrentFrm = null;
            List<Drawings> dwgList = GetOpenDrawingsList();

            // With no drawing records the result is an empty string and no drawing is touched.
            if (DrawingsInDB.Count <= 0)
                return strOutputResult.ToString();

            foreach (Drawings CurrentDWG in (System.Collections.Generic.IEnumerable<Drawings>)DrawingsInDB)
            {
                // Reset on every pass so a form found for an earlier drawing is not reused for
                // this one.
                CurrentFrm = null;
                if (string.IsNullOrEmpty(CurrentDWG.DrawingPath))
                {
                    strOutputResult.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(50958)), CurrentDWG.DrawingPath));
                    continue;
                }

                reReferencedItems = 0;
                // The MDI forms are searched only when the drawing appears in the open-drawings
                // list; otherwise CurrentFrm stays null and the drawing is read from disk.
                if (dwgList.Contains(CurrentDWG))
                {
                    //walk inside all open form to see who has this drawing opened
                    foreach (System.Windows.Forms.Form CurrentForm in workspace.MainForm.MdiChildren)
                    {
                        if (CurrentForm is frmDraw)
                        {
                            CurrentFrm = (frmDraw)CurrentForm;
                            // File names are compared case-insensitively by lowering both sides,
                            // and the loop stops at the first matching form.
                            if (CurrentFrm.vdScrollableControl1.BaseControl.ActiveDocument.FileName.ToLower() == CurrentDWG.DrawingPath.ToLower())
                                break;
                        }
                    }
                }

                if (CurrentFrm != null)
                {
                    // The status event is raised only when something has subscribed to it.
                    if (SBMessage != null)
                    {
                        SBMessage(this, new WCGenericEventArgs(StringProtection.StringTable.Get(50494), string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(50506)), CurrentDWG.DrawingName)));
                    }
                    // The open form's live document is edited directly, so the changes are visible
                    // in that window at once.
                    reReferencedItems = ReReferencePointersInOneDrawing(SourceDWGName, DestDWGName, (vdDocument)CurrentFrm.vdScrollableControl1.BaseControl.ActiveDocument);
                    if (reReferencedItems > 0)
                    {
                        strOutputResult.AppendLine(string.Format(AldaVio.Translation.xlate.TR(@"{0} attributes re-referenced on drawing {1} (not saved yet)"), reReferencedItems.ToString(), CurrentDWG.DrawingName));
                        // The document is saved back to its recorded path only when at least one
                        // attribute changed; a failed save adds a line to the report but does not
                        // stop the loop.
                        if (!CurrentFrm.vdScrollableControl1.BaseControl.ActiveDocument.SaveAs(CurrentDWG.DrawingPath))
                            strOutputResult.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(50652)), CurrentDWG.DrawingName));
                    }
                    // An open drawing never falls through to the disk path, which would otherwise
                    // edit a second copy of the same file.
                    continue;
                }

                // Records whose file is missing are reported and skipped instead of being handed
                // to the converter.
                if (!System.IO.File.Exists(CurrentDWG.DrawingPath))
                {
                    strOutputResult.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(50910)), CurrentDWG.DrawingPath));
                    continue;
                }

                if (!vdxFcnv.ConversionUtilities.OpenDwg((vdDocument)vdDOCComp.Document, CurrentDWG.DrawingPath.ToString()))
                {
                    strOutputResult.AppendLine(string.Format(AldaVio.Translation.xlate.TR(@"failed at opening {0} [A deleted connector has large number of atached wires (system size) call Tamsin Labs]"), CurrentDWG.DrawingPath));
                    continue;
                }

                if (SBMessage != null)
                {
                    SBMessage(this, new WCGenericEventArgs(StringProtection.StringTable.Get(50712), string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(50724)), CurrentDWG.DrawingName)));
                }
                reReferencedItems = ReReferencePointersInOneDrawing(SourceDWGName, DestDWGName, (vdDocument)vdDOCComp.Document);
                if (reReferencedItems > 0)
                {
                    strOutputResult.AppendLine(string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(50786)), reReferencedItems.ToString(), CurrentDWG.DrawingName));
                    // The per-drawing report is built from the shared component that now holds
                    // this drawing, and it is appended only when it is not empty.
                    strReport = WCUtilitiesBLL.GetRereferencedReportString(workspace, vdDOCComp, CurrentDWG.DrawingPath);
                    if (!string.IsNullOrEmpty(strReport))
                        strOutputResult.AppendLine(strReport);
                }
            }

            return strOutputResult.ToString();
        }

        /// <summary>
        /// uses xdata stored inside drawings to re-point references from one drawing to another in the given drawing.
        /// </summary>
        /// <param name="VD">current drawing</param>
        /// <returns>number of attributes changed</returns>
        public int ReReferencePointersInOneDrawing(string SourceDWGName, string DestDWGName, vdDocument VD)
        {
            // Counts successful attribute writes, not inserts, so one insert can add more than
            // one.
            int converted = 0;
            vdInsert dragnDrop;
            SystemsCollection all;

            #region fill inits
            dragnDrop = new vdInsert();
            converted = 0;
            // Pointer records carry the handle as a string; each insert is looked up again by
            // handle below rather than being kept from the selection.
            all = GetPointersFromDrawing(VD);
            #endregion

            foreach (Systems currentsys in (System.Collections.Generic.IEnumerable<Systems>)all)
            {
                if (currentsys.EntityType != StringProtection.StringTable.Get(51006))
                    continue;
                // A handle that no longer resolves to an insert in this document is skipped.
                dragnDrop = (vdInsert)VD.FindFromHandle(new vdHandle(currentsys.Handle), typeof(vdInsert));
                if (dragnDrop == null)
                    continue;

                if (Convert.ToString(currentsys.AppID) == StringProtection.StringTable.Get(51024))
                {
                    // The first attribute pair compares against SourceDWGName exactly as passed,
                    // and the count goes up only if the write also succeeds.
                    if (Convert.ToString((object)SafeGetAttributeValueFromTagString(dragnDrop, StringProtection.StringTable.Get(51046))) == SourceDWGName && SafeSetAttributeValue(dragnDrop, StringProtection.StringTable.Get(51058), DestDWGName))
                    {
                        ++converted;
                        dragnDrop.Update();
                    }
                    // The second pair compares against the upper-cased name and runs even when the
                    // first pair already matched, so one insert can add 2 to the count.
                    if (Convert.ToString((object)SafeGetAttributeValueFromTagString(dragnDrop, StringProtection.StringTable.Get(51070))) != SourceDWGName.ToUpper())
                        continue;
                    if (!SafeSetAttributeValue(dragnDrop, StringProtection.StringTable.Get(51082), DestDWGName))
                        continue;
                    ++converted;
                    dragnDrop.Update();
                }
                else if (Convert.ToString(currentsys.AppID) == StringProtection.StringTable.Get(51094) || Convert.ToString(currentsys.AppID) == StringProtection.StringTable.Get(51116))
                {
                    if (Convert.ToString((object)SafeGetAttributeValueFromTagString(dragnDrop, StringProtection.StringTable.Get(51136))) != SourceDWGName.ToUpper() || !SafeSetAttributeValue(dragnDrop, StringProtection.StringTable.Get(51156), DestDWGName))
                        continue;
                    ++converted;
                    // This branch repaints the insert with Invalidate instead of calling Update as
                    // the first branch does.
                    dragnDrop.Invalidate();
                }
            }
            return converted;
        }

        /// <summary>
        /// collects the reference blocks stored inside the drawing.
        /// </summary>
        /// <param name="VD">current drawing</param>
        /// <returns>collection of reference pointers</returns>
        public SystemsCollection GetPointersFromDrawing(vdDocument VD)
        {
            Systems pointer = null;
            vdSelection selection = new vdSelection();
            SystemsCollection pointers = new SystemsCollection();
            vdInsert currentInsert;
            string version;
            int versionNumber;

            // The selection covers inserts on all layers that pass the single filter value given
            // here.
            selection = RetreiveFilteredSelectSetFromAllLayers(new string[] { StringProtection.StringTable.Get(51176) }, VD, false, true, null);
            currentInsert = new vdInsert();

            // With an empty selection the loop body never runs and an empty collection is
            // returned.
            for (int i = 0; i <= selection.Count - 1; i++)
            {
                // Checked before and after the type test so a cancel request ends collection at
                // once, returning the partial list.
                if (bCancelCurrentOperation)
                    return pointers;
                if (!(selection[i] is vdInsert))
                    continue;
                if (bCancelCurrentOperation)
                    return pointers;

                currentInsert = (vdInsert)selection[i];
                version = XDataFunctions.GetWCCloseSet(currentInsert);
                // Inserts without close-set xdata are not pointers and are skipped; this also
                // guarantees a non-empty string for the Substring below.
                if (string.IsNullOrEmpty(version))
                    continue;
                // Only the last character is read as the version, e.g. a value ending in "3" gives
                // 3. A non-digit fails TryParse, leaves 0, and matches neither branch, so the
                // insert is skipped.
                version = version.Substring(version.Length - 1);
                versionNumber = 0;
                int.TryParse(version, out versionNumber);

                if (versionNumber == 2)
                {
                    // Block names are lowered before comparing, so the match ignores case.
                    if (currentInsert.Block.Name.ToLower() != StringProtection.StringTable.Get(51196))
                        continue;
                    pointer = pointers.AddNew();
                    pointer.Handle = currentInsert.Handle.ToString();
                    pointer.EntityType = XDataFunctions.GetWCEntity_Type(currentInsert);
                    // Version 2 records store the close-set string in AppID, which is the field
                    // ReReferencePointersInOneDrawing branches on.
                    pointer.AppID = XDataFunctions.GetWCCloseSet(currentInsert);
                    pointer.DBRef = XDataFunctions.GetWCDB_REF_1(currentInsert);
                }
                else if (versionNumber >= 3)
                {
                    // Every version from 3 upward is treated the same and must use a different
                    // block name from version 2.
                    if (currentInsert.Block.Name.ToLower() != StringProtection.StringTable.Get(51214))
                        continue;
                    pointer = pointers.AddNew();
                    pointer.Handle = currentInsert.Handle.ToString();
                    pointer.EntityType = XDataFunctions.GetWCEntity_Type(currentInsert);
                    // Version 3 and later store the close-set string in CloseSet and never set
                    // AppID here.
                    pointer.CloseSet = XDataFunctions.GetWCCloseSet(currentInsert);
                    pointer.DBRef = XDataFunctions.GetWCDB_REF_1(currentInsert);
                }
            }

            return pointers;
        }
    }
}
