/*
 * Hosts a drawing control that fills the window and adds custom command-line commands and undo
 * messages on top of it. Form1_Load attaches handlers to the command line, the mouse and the
 * document that is active at load time, then opens a drawing named by the first command-line
 * argument. CommandLine_CommandExecute matches command names case-insensitively: undo and redo are
 * always taken over, commands the control already implements are left alone, and every other
 * recognised name runs its own prompt-and-edit sequence and sets success. Undo and Redo move
 * PropertyValue entries between the two undo-history stacks. They set IsInAction while they run,
 * and doc_OnUndoStoreValue prints its messages only while that flag is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO ;
using System.Windows.Forms;
using System.Security.Policy ;
using System.Security.Permissions ;
using System.Net ;
using System.Net.Cache ;
using System.Net.Security ;

using VectorDraw.Professional.vdObjects ;
using VectorDraw.Professional.vdFigures ;
using VectorDraw.Professional.vdPrimaries ;
using VectorDraw.Actions ;
using VectorDraw.Professional.Constants ;
using VectorDraw.Geometry ;
using VectorDraw.Professional.vdCollections ;
using VectorDraw.Professional.ActionUtility ;
using VectorDraw.Render ;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.UndoRedo;
using VectorDraw.Generics;


namespace SimpleCAD
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read again on each access, so it follows whatever document is active now; the handlers
        /// attached in Form1_Load stay on the document that was active at load time.
        /// </summary>
        vdDocument doc
        {
            get
            {
                return vdFramedControl.BaseControl.ActiveDocument;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The title gets the version of the assembly that defines vdDocument and the process
            // bitness, from IntPtr.Size of 4 or 8 bytes; in a 64-bit process the suffix ends in "
            // 64 bit)".
            string version = typeof(vdDocument).Assembly.GetName().Version.ToString(); ;
            this.Text += "(" + version + "  " + (IntPtr.Size * 8).ToString() + " bit)";
            vdFramedControl.BaseControl.Focus();
            // Each custom command below reaches the form only through this CommandExecute
            // subscription.
            vdFramedControl.CommandLine.CommandExecute += new VectorDraw.Professional.vdCommandLine.CommandExecuteEventHandler(CommandLine_CommandExecute);
            doc.OnNoFileFind += new vdDocument.NoFileFindEventHandler(ActiveDocument_OnNoFileFind);
            doc.OnUndoStoreValue += new vdDocument.UndoStoreValueEventHandler(doc_OnUndoStoreValue);
            doc.ActionParse += new vdDocument.ActionParseEventHandler(doc_ActionParse);
            vdFramedControl.BaseControl.vdMouseDown += new VectorDraw.Professional.Control.MouseDownEventHandler(BaseControl_vdMouseDown);
            doc.OnAfterNewDocument += new vdDocument.AfterNewDocument(doc_OnAfterNewDocument);
            doc.OnAfterOpenDocument += new vdDocument.AfterOpenDocument(doc_OnAfterOpenDocument);
            doc.GenericError += new vdDocument.GenericErrorEventHandler(doc_GenericError);
            // Open drawing at startup
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable path, so a drawing path can only be in args[1]; any
            // further arguments are ignored.
            if (args.Length > 1)
            {
                // Lets queued window messages be handled before the blocking Open call, and the
                // drawing is redrawn only if Open reports success.
                Application.DoEvents();
                if (doc.Open(args[1]))
                {
                    doc.Redraw(true);
                }
            }

        }

        /// <summary>
        /// Library errors go to the command-line prompt. Like every message in this file, the text
        /// is followed by a Prompt(null) call.
        /// </summary>
        void doc_GenericError(object sender, string Membername, string errormessage)
        {
            doc.Prompt("\r\nError " + Membername + " " + errormessage );
            doc.Prompt(null);
        }

        void doc_OnAfterOpenDocument(object sender)
        {
            vdFramedControl.BaseControl.Focus();
        }

        void doc_OnAfterNewDocument(object sender)
        {
            vdFramedControl.BaseControl.Focus();
        }

        /// <summary>
        /// A right click with Shift held starts a drag of the grip-selected entities. It needs
        /// exactly one action in OverAllActiveActions and a grip selection that is not empty.
        /// </summary>
        void BaseControl_vdMouseDown(MouseEventArgs e, ref bool cancel)
        {
            //drag/drop the grip selection.
            if ((e.Button == MouseButtons.Right) &&
                ((Control.ModifierKeys & Keys.Shift) != 0) &&
                doc.ActiveLayOut.OverAllActiveActions != null &&
                doc.ActiveLayOut.OverAllActiveActions.Count == 1)
            {
                vdSelection sel = doc.GetGripSelection();
                if (sel != null && sel.Count>0)
                {
                    // The drag is anchored at the centre of the selection's bounding box and
                    // allows all drag-drop effects.
                    doc.CommandAction.DoDragDrop(sel, vdSelection.DragDropEffects.All, sel.GetBoundingBox().MidPoint, 0, 0, 3);
                }
            }
        }

        /// <summary>
        /// Typed input that starts with an apostrophe is run as a command instead of being parsed
        /// by the current action, so "'zoom" runs zoom. TrimStart removes every leading apostrophe,
        /// so "''zoom" also runs zoom. Setting cancel reports that the input was handled here.
        /// </summary>
        void doc_ActionParse(object sender, string actionName, string parseString, ref bool cancel)
        {
            if (parseString.StartsWith("'"))
            {   //launch command
                vdFramedControl.CommandLine.ExecuteCommand(parseString.TrimStart('\''));                
                cancel = true;
            }
        }

        

        #region Undo/Redo

        /// <summary>
        /// Undoes one step. A step is a single entry, or a run of entries enclosed by UndoGroup
        /// markers, which are counted through groupCount.
        /// </summary>
        void Undo()
        {
            int groupCount = 0;
            // IsInAction stays true for the whole loop, so doc_OnUndoStoreValue can tell stores
            // made while undoing from ordinary edits.
            doc.UndoHistory.IsInAction = true;
            do
            {
                // With an empty stack it prints a message and stops, even partway through a group.
                if (doc.UndoHistory.UndoStackCollection.Count == 0)
                {
                    doc.Prompt("\r\n Nothing to undo");
                    doc.Prompt(null);
                    break;
                }
                PropertyValue undoValue = doc.UndoHistory.UndoStackCollection.Pop();

                // Only the first entry popped is announced. For a group, that is the marker, so
                // its Description is printed once rather than every member.
                if (groupCount == 0)
                    doc.Prompt("\r\nUndo " + getPropObjectPrompt(undoValue.ObjectOfProperty, undoValue.PropertyName, undoValue.Value));
                doc.Prompt(null);

                object cValue = undoValue.GetCurrentObjectPropertyValue(); //get Current value.
                // The value the property holds now goes onto the redo stack before the old value
                // is restored, so Redo can put it back. The true argument marks this as a
                // redo-stack store, as in doc_OnUndoStoreValue's isRedo.
                doc.UndoHistory.AddToStack(doc.UndoHistory.RedoStackCollection, true, undoValue.ObjectOfProperty, undoValue.PropertyName, cValue, false, true);

                // Pushes are turned off around the restore so that writing the old value does not
                // record new history entries; PopEnable restores the previous state.
                doc.UndoHistory.PushEnable(false);
                undoValue.UpdateObjectPropertyValue(true, true);
                doc.UndoHistory.PopEnable();

                // A marker whose Value is false raises the depth and one whose Value is true
                // lowers it. For example, popping [marker false, A, B, marker true] gives depths
                // 1, 1, 1, 0, so A and B are undone as one step. If the first entry is not a
                // marker, the depth stays 0 and the loop ends after one entry.
                if (undoValue.ObjectOfProperty is UndoGroup)
                {
                    if ((bool)undoValue.Value == false)
                        groupCount += 1;
                    else
                        groupCount -= 1;
                }

            } while (groupCount > 0);

            // Cleared only after the loop, including after the empty-stack break.
            doc.UndoHistory.IsInAction = false;
        }

        /// <summary>
        /// Mirrors Undo with the two stacks swapped: redo entries are applied, and current values
        /// are stored back on the undo stack with isRedo false.
        /// </summary>
        void Redo()
        {
            int groupCount = 0;
            doc.UndoHistory.IsInAction = true;
            do
            {
                if (doc.UndoHistory.RedoStackCollection.Count == 0)
                {
                    doc.Prompt("\r\n Nothing to redo");
                    doc.Prompt(null);
                    break;
                }

                PropertyValue redoValue = doc.UndoHistory.RedoStackCollection.Pop();

                if (groupCount == 0)
                    doc.Prompt("\r\nRedo " + getPropObjectPrompt(redoValue.ObjectOfProperty, redoValue.PropertyName, redoValue.Value));
                doc.Prompt(null);

                object cValue = redoValue.GetCurrentObjectPropertyValue(); //get Current value.
                doc.UndoHistory.AddToStack(doc.UndoHistory.UndoStackCollection, false, redoValue.ObjectOfProperty, redoValue.PropertyName, cValue, false, true);

                doc.UndoHistory.PushEnable(false);
                redoValue.UpdateObjectPropertyValue(true, true);
                doc.UndoHistory.PopEnable();

                // Uses the same marker rule as Undo: false nests deeper and true closes, so a
                // whole group is redone in one call.
                if (redoValue.ObjectOfProperty is UndoGroup)
                {
                    if ((bool)redoValue.Value == false)
                        groupCount += 1;
                    else
                        groupCount -= 1;
                }
            } while (groupCount > 0);

            doc.UndoHistory.IsInAction = false;
        }

        /// <summary>
        /// Builds the text for one history entry. A group returns its Description. Otherwise it
        /// returns the object's type name plus the property name, except that "deleted" in any
        /// letter case becomes "Deleted" when the value is true and "Added" otherwise. For example,
        /// a vdLine entry with deleted = true gives "vdLine Deleted".
        /// </summary>
        string getPropObjectPrompt(object propObject, string propName, object value)
        {
            UndoGroup ug = propObject as UndoGroup;
            if (ug != null)
                return ug.Description;
            string str = propObject.GetType().Name + " ";
            if (string.Compare(propName, "deleted", true) == 0)
            {
                if (value.Equals(true))
                    str += "Deleted";
                else
                    str += "Added";
            }
            else
                str += propName;

            return str;
        }



        /// <summary>
        /// Prints each value stored while an undo or redo runs. Stores made during normal editing
        /// (IsInAction false) and stores made inside an open group (GroupCount &gt; 0) are not
        /// printed.
        /// </summary>
        void doc_OnUndoStoreValue(object sender, bool isRedo, object propObject, string propName, object value, ref bool Cancel)
        {
            if (!doc.UndoHistory.IsInAction)
                return;

            if (doc.UndoHistory.GroupCount > 0)
                return;

            string str = "\r\n";
            // isRedo means the value is going to the redo stack, which happens while undoing, so
            // the message says "Undo". A store to the undo stack happens while redoing.
            if (isRedo)
                str += "Undo ";
            else
                str += "Redo ";

            doc.Prompt(str + getPropObjectPrompt(propObject, propName, value));
            doc.Prompt(null);
        }
        #endregion

        void ActiveDocument_OnNoFileFind(object sender, ref string fileName, ref bool success)
        {
            doc.Prompt("\r\n Can not find file: " + fileName);
            doc.Prompt(null);
        }

        /// <summary>
        /// These checks run before the isDefaultImplemented test, so undo and redo are always
        /// handled here even when the control has its own version. They call UndoHistory.Undo and
        /// UndoHistory.Redo, not the Undo and Redo methods above.
        /// </summary>
        void CommandLine_CommandExecute(string commandname, bool isDefaultImplemented, ref bool success)
        {
            if (string.Compare(commandname, "undo", true) == 0)
            {
                success = true;
                if (doc.UndoHistory.UndoStackLength == 0)
                {
                    doc.Prompt("\r\n Nothing to undo");
                    doc.Prompt(null);
                    return;
                }
                doc.UndoHistory.Undo();
                return;
            }
            else if (string.Compare(commandname, "redo", true) == 0)
            {
                success = true;
                if (doc.UndoHistory.RedoStackLength == 0)
                {
                    doc.Prompt("\r\n Nothing to redo");
                    doc.Prompt(null);
                    return;
                }
                doc.UndoHistory.Redo();
                return;
            }
            else if (isDefaultImplemented)
                return;

            // Commands the control implements itself have already returned just above. A name that
            // matches none of the branches below is echoed but leaves success unchanged.
            doc.Prompt("\r\nCommand: " + commandname);
            doc.Prompt(null);
            // Test command
            if (string.Compare(commandname, "test", true) == 0)
            {
                success = true;
            }
            else if (string.Compare(commandname, "pattern", true) == 0)
            {

                // Loads every pattern from the chosen .pat file into the document's hatch pattern
                // collection.
                success = true;
                OpenFileDialog d = new OpenFileDialog();
                d.Filter = "Pat Files(*.pat)|*.pat||";

                DialogResult res = d.ShowDialog();
                if (res == DialogResult.OK)
                    doc.HatchPatterns.Load(d.FileName, true);
            }
            else if (string.Compare(commandname, "tedit", true) == 0)
            {
                // Changes the string of a picked text entity. Picking nothing, picking a non-text
                // entity or cancelling the input dialog (null) ends the command without changes.
                success = true;

                vdFigure fig = null;
                gPoint point = null;

                doc.Prompt("Select text to edit:");
                doc.ActionUtility.getUserEntity(out fig, out point);
                doc.Prompt(null);

                if (fig == null)
                    return;

                vdText txt = (fig as vdText);

                if (txt == null)
                    return;

                // Get new Text string
                string str = VectorDraw.Professional.Dialogs.frmInputText.Show("Text", "Text", "", null, System.Windows.Forms.Control.MousePosition);
                if (str == null)
                    return;

                // Invalidated before and after the change so that both the old and the new text
                // areas are repainted. Update in between recalculates the entity for the new
                // string.
                txt.Invalidate();

                // Update text string and ReCalc
                txt.TextString = str;
                txt.Update();
                txt.Invalidate();
            }
            else if (string.Compare(commandname, "mcopy", true) == 0)
            {
                success = true;
                // copy multiple times..
                doc.Prompt("Select entities:");
                // CmdSelect returning false means the selection ended without a result, so no base
                // point is asked for.
                bool exit = doc.CommandAction.CmdSelect(null);
                doc.Prompt(null);

                if (!exit)
                    return;

                doc.Prompt("Select origin point:");
                gPoint bPoint = doc.ActionUtility.getUserPoint() as gPoint;
                doc.Prompt(null);

                if (bPoint == (gPoint)null)
                    return;
                // Each CmdCopy pass copies the previous selection from the same base point to a
                // new user point. The loop repeats until CmdCopy returns false, which gives any
                // number of copies.
                do
                {
                } while (doc.CommandAction.CmdCopy("prev", bPoint, "user"));
            }
            else if (string.Compare(commandname, "filletpl", true) == 0)
            {
                success = true;
                vdFigure fig = null;
                gPoint point = null;

                doc.Prompt("Select Polyline to fillet:");
                doc.ActionUtility.getUserEntity(out fig, out point);
                doc.Prompt(null);

                if (fig == null)
                    return;

                // The pick must be a vdPolyline; any other entity type ends the command.
                vdPolyline pl = (fig as vdPolyline);

                if (pl == null)
                    return;
                doc.Prompt("Radius of fillet:");
                // A null result means no distance was entered. Otherwise the boxed value is
                // unboxed as a double for FilletRadius.
                object res = doc.ActionUtility.getUserDist();
                doc.Prompt(null);
                if (res == null)
                    return;
                pl.Invalidate();
                pl.FilletRadius((double)res);
                pl.Invalidate();
            }
            else if (string.Compare(commandname, "filletrad", true) == 0)
            {
                success = true;
                doc.CommandAction.CmdFilletRadius(null, null, null);
            }
            else if (string.Compare(commandname, "qdim", true) == 0)
            {
                success = true;

                vdFigure ent = null;
                gPoint point = null;

                doc.Prompt("Select entity to dim:");
                doc.ActionUtility.getUserEntity(out ent, out point);
                doc.Prompt(null);
                if (ent == null)
                    return;


                // Places an aligned dimension on the picked entity, using the pick point to choose
                // it.
                doc.CommandAction.CmdDim(VdConstDimType.dim_Aligned, ent, point, 0.0);
            }
            else if (string.Compare(commandname, "magnifier", true) == 0)
            {
                success = true;
                doc.ActionUtility.StartUserMagnifier(doc, 3, 210, 16);
            }
            else if (string.Compare(commandname, "send", true) == 0)
            {
                // Changes the draw order of a picked entity within its owning collection. The
                // owner must be a vdEntities collection, otherwise nothing happens.
                success = true;
                vdFigure ent = null;
                gPoint point = null;

                doc.Prompt("Select entity to change order");
                doc.ActionUtility.getUserEntity(out ent, out point);
                doc.Prompt(null);

                if (ent == null)
                    return;

                vdEntities rc = ent.Owner as vdEntities;

                if (rc == null)
                    return;

                doc.Prompt("SendTo  Back or Front <Front>:");
                doc.ActionUtility.SetAcceptedStringValues(new string[] { "Back;B;b", "Front;F;f" }, "Front");
                string response = doc.ActionUtility.getUserString();
                doc.Prompt(null);

                // Only the exact reply "Back" sends the entity backward. The default "Front", and
                // any other reply, brings it forward.
                rc.ChangeOrder(ent, response == "Back");
                ent.Invalidate();
            }
            else if (string.Compare(commandname, "pdfout", true) == 0)
            {
                success = true;

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "PDF Files(*.pdf)|*.pdf||";
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // Suggests the drawing's file name with a .pdf extension, saved on the desktop.
                sfd.FileName = Path.GetFileNameWithoutExtension(doc.FileName) + ".pdf";

                DialogResult r = VectorDraw.Professional.Dialogs.VdrawDialogs.ShowDialog(sfd, doc, doc.ActionControl);

                if (r != DialogResult.OK)
                    return;

                string fileOutName = sfd.FileName;

                VectorDraw.Professional.vdObjects.vdPrint prn = doc.ActiveLayOut.Printer;
                // The print window is set to the area the view currently shows, and that area is
                // scaled to fit the page.
                prn.PrintWindow = doc.ActiveLayOut.Render.ClipBounds.ToBox(); ;
                prn.PrintScaleToFit();

                doc.FileProperties.PDFExportProperties =
                    vdFileProperties.PDFExportPropertiesFlags.UseBitmap |
                    vdFileProperties.PDFExportPropertiesFlags.UseTextAsLines;

                // The PDF is written through the layout's printer settings. If the export
                // succeeds, the file is opened with its shell-registered application, and errors
                // from that launch are ignored.
                bool perf = VectorDraw.Render.PrinterRender.Export(new RenderFormats.PdfRender(),doc, prn, fileOutName);
                if (perf)
                {
                    try
                    {
                        // Process the file with the default application, as if it were run from the Shell
                        ProcessStartInfo psi = new ProcessStartInfo(fileOutName, "");
                        psi.UseShellExecute = true;
                        psi.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(psi);
                    }
                    catch { }
                }
            }
            else if (string.Compare(commandname, "nolist", true) == 0)
            {
                success = true;
                
                // Clears the custom renderer type name. The simple and list commands below set it
                // in "type#assembly" form instead, and each of the three commands redraws
                // afterwards.
                doc.GlobalRenderProperties.CustomRenderTypeName = "";
                doc.Redraw(true);

            }
            else if (string.Compare(commandname, "simple", true) == 0)
            {
                success = true;
                doc.GlobalRenderProperties.CustomRenderTypeName = "SimpleCAD.openglsimple#SimpleCAD.exe";
                doc.Redraw(true);
            }
            else if (string.Compare(commandname, "list", true) == 0)
            {
                success = true;
                doc.GlobalRenderProperties.CustomRenderTypeName = "VectorDraw.Render.opengllist#VectorDraw.Professional.dll";
                doc.Redraw(true);
            }
            else if (string.Compare(commandname, "time", true) == 0)
            {
                success = true;
                // Prints how many milliseconds one full redraw of the control takes, measured with
                // Environment.TickCount.
                int startTime = Environment.TickCount;
                vdFramedControl.BaseControl.Redraw();
                doc.Prompt("\r\nSpeed: " + (Environment.TickCount - startTime).ToString());
                doc.Prompt(null);
            }
            else if (string.Compare(commandname, "mem", true) == 0)
            {
                success = true;
                // Forces a full collection and then waits for finalizers, so memory use can be
                // checked after freed objects are released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            else if (string.Compare(commandname, "pan", true) == 0)
            {
                success = true;
                doc.CommandAction.Pan();
            }
            else if (string.Compare(commandname, "las", true) == 0)
            {
                success = true;
                // Make the layer of the picked entity active
                vdFigure fig;
                gPoint point;

                // A pick that returns any status other than Normal, or returns no entity, leaves
                // the active layer unchanged.
                StatusCode retStatus = doc.ActionUtility.getUserEntity(out fig, out point);
                if (retStatus != StatusCode.Normal || fig == null)
                {
                    return;
                }

                doc.ActiveLayer = fig.Layer;
                // The grid is refreshed so that the displayed active layer matches the new value.
                vdFramedControl.vdGrid.RefreshGrid();


            }
            else if (string.Compare(commandname, "laf", true) == 0)
            {
                success = true;
                // Freeze the layer of the picked entity
                vdFigure fig;
                gPoint point;

                StatusCode retStatus = doc.ActionUtility.getUserEntity(out fig, out point);
                if (retStatus != StatusCode.Normal || fig == null)
                {
                    return;
                }

                // Freezing changes the whole layer, not just the picked entity, so a full redraw
                // follows.
                fig.Layer.Frozen = true;
                doc.Redraw(true);
            }
            else if (string.Compare(commandname, "dxf", true) == 0)
            {
                success = true;
                doc.Prompt("VDRAW DXF?(<Y>/N):");
                doc.ActionUtility.SetAcceptedStringValues(new string[] { "Y;y", "N;n" }, "Y");
                string response = doc.ActionUtility.getUserString();
                doc.Prompt(null);

                // Only the reply "Y" enables the control's own DXF handling. The reply "N", or
                // anything else returned, disables it.
                if (response == "Y")
                {
                    vdFramedControl.BaseControl.DisableVdrawDxf = false;
                }
                else
                {
                    vdFramedControl.BaseControl.DisableVdrawDxf = true;
                }
            }
            else if (string.Compare(commandname, "purge", true) == 0)
            {
                success = true;
                doc.Purge();
            }
            else if (string.Compare(commandname, "camera", true) == 0)
            {
                // Set camera for 3D drawing..
                success = true;
                doc.CommandAction.LookAt(null, null);
            }
            else if (string.Compare(commandname, "3dpath", true) == 0)
            {
                // Sweep a section curve along a path curve..
                success = true;
                // Sweeps a picked section curve along a picked path curve to make a polyface. Both
                // picks must return Normal and a vdCurve, and the base point must return Normal,
                // before anything is built.
                vdFigure ent, path;
                ent = path = null; ;
                VectorDraw.Actions.StatusCode ret = StatusCode.Cancel;
                gPoint point = new gPoint();

                doc.Prompt("Path");
                ret = doc.ActionUtility.getUserEntity(out path, out point);
                doc.Prompt(null);

                if (ret != StatusCode.Normal || path == null || !(path is vdCurve))
                    return;
                doc.Prompt("Section");
                ret = doc.ActionUtility.getUserEntity(out ent, out point);

                doc.Prompt(null);

                if (ret != StatusCode.Normal || ent == null || !(ent is vdCurve))
                    return;

                doc.Prompt("Section Base point");
                ret = doc.ActionUtility.getUserPoint(out point);
                doc.Prompt(null);

                if (ret != StatusCode.Normal)
                    return;

                vdPolyface poly = new vdPolyface();
                // The new polyface gets the document's context and default properties before the
                // generation runs. It is added to the model only if Generate3dPathSection
                // succeeds.
                poly.SetUnRegisterDocument(doc);
                poly.setDocumentDefaults();
                bool success1 = poly.Generate3dPathSection(path as vdCurve, ent as vdCurve, point, 0, 1.0, null, null);
                if (success1)
                {
                    doc.Model.Entities.AddItem(poly);
                    poly.Invalidate();
                }

            }
            else if (string.Compare(commandname, "join", true) == 0)
            {
                success = true;
                doc.Prompt("Select secton entities to join:");
                vdSelection sel = doc.ActionUtility.getUserSelection();
                doc.Prompt(null);

                if (sel == null || sel.Count == 0)
                    return;
                // Each pass builds a new polyline from whatever in sel joins within 0.0001. The
                // figures it used are removed from sel and marked deleted, so the next pass works
                // on the rest. The loop ends when JoinEntities returns null, or the command
                // returns when it gives an empty collection.
                vdEntities rets;
                while (true)
                {
                    vdPolyline newpoly = new vdPolyline();

                    newpoly.SetUnRegisterDocument(doc);
                    newpoly.setDocumentDefaults();
                    rets = newpoly.JoinEntities(sel, 0.0001);
                    if (rets == null)
                        break;
                    if (rets.Count == 0)
                        return;

                    // Joined polylines go into the active layout's entities, not into the model
                    // collection that the other commands use.
                    doc.ActiveLayOut.Entities.AddItem(newpoly);
                    foreach (vdFigure fig in rets)
                    {
                        sel.RemoveItem(fig);
                        fig.Deleted = true;
                    }
                }

            }
            else if (string.Compare(commandname, "ruler", true) == 0)
            {
                // Toggle Ruler display on/off
                success = true;
                // FractionalLimit is set to 32 every time the ruler is toggled.
                vdFramedControl.ScrollableControl.RulerObject.FractionalLimit = 32;
                vdFramedControl.ScrollableControl.RulerObject.Visible = !vdFramedControl.ScrollableControl.RulerObject.Visible;
            }
            else if (string.Compare(commandname, "rulerd", true) == 0)
            {
                // Change Ruler Display
                success = true;
                // Switches between the two display types; any current value other than _5745
                // switches to _5745.
                if (vdFramedControl.ScrollableControl.RulerObject.DecimalDisplayType == vdScrollableControl.vdScrollableControl.vdRuler.DisplayType._5745)
                    vdFramedControl.ScrollableControl.RulerObject.DecimalDisplayType = vdScrollableControl.vdScrollableControl.vdRuler.DisplayType._1234;
                else
                    vdFramedControl.ScrollableControl.RulerObject.DecimalDisplayType = vdScrollableControl.vdScrollableControl.vdRuler.DisplayType._5745;
            }
            else if (string.Compare(commandname, "rulert", true) == 0)
            {
                // Change Ruler Display
                success = true;
                vdFramedControl.ScrollableControl.RulerObject.IsMillimeters = !vdFramedControl.ScrollableControl.RulerObject.IsMillimeters;
            }
            else if (string.Compare(commandname, "area", true) == 0)
            {
                // Area test
                success = true;
                double area = 0.0;
                double length = 0.0;
                // A false return from CmdArea means nothing was measured, so nothing is printed.
                // Area is shown with 4 decimals, and length uses the document's length format.
                bool res = doc.CommandAction.CmdArea(null, null, out  area, out length);
                if (!res)
                    return;
                doc.Prompt("\r\n area: " + doc.lunits.FormatDecimalPrecision(area, 4) + " DU 2");
                doc.Prompt(null);
                doc.Prompt("\r\n length: " + doc.lunits.FormatLength(length) + " DU");
                doc.Prompt(null);
            }
        }


        // These attributes are used to bypass .NET Framework security restrictions
        [FileIOPermission(SecurityAction.Assert, AllLocalFiles = FileIOPermissionAccess.Write | FileIOPermissionAccess.Read | FileIOPermissionAccess.Append)]
        [EnvironmentPermission(SecurityAction.Assert, Unrestricted = true)]
        [WebPermission(SecurityAction.Assert, Unrestricted = true)]
        static private bool MyOpenURL(string urlfilename, vdDocument doc)
        {
            // Opens a drawing from a file path or URI. A file URI opens directly through its
            // LocalPath. Any other URI is downloaded in full into memory and then loaded from
            // there. A string that cannot be parsed as a Uri prints the parser's message and
            // returns false.
            bool perf = false;
            Uri uriFile = null;
            try
            {
                uriFile = new Uri(urlfilename);
            }
            catch (Exception ex)
            {
                doc.Prompt("\r\n" + ex.Message);
                doc.Prompt(null);
                return false;
            }

            if (uriFile.IsFile)
            {
                perf = doc.Open(uriFile.LocalPath);
                return perf;
            }
            // Download it
            WebRequest request = null;
            MemoryStream memStream = null;
            doc.MeterProgress.start("Downloading File ", 100);

            try
            {
                // The request may use a cached copy. The body is read in 4096-byte blocks.
                request = WebRequest.Create(uriFile);
                request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.CacheIfAvailable);
                request.Method = "GET";
                WebResponse respont = request.GetResponse();

                Stream streamResponse = respont.GetResponseStream();
                memStream = new MemoryStream();

                byte[] bytes = new byte[4096];
                // Progress is bytes read so far divided by ContentLength. For example, 8192 of
                // 16384 bytes gives 0.5.
                double totalSize = respont.ContentLength;
                double progress = 0;

                int iBytesCount = streamResponse.Read(bytes, 0, bytes.Length);
                while (iBytesCount > 0)
                {
                    progress += iBytesCount;
                    doc.MeterProgress.SetProgressBarPercent(progress / totalSize);
                    memStream.Write(bytes, 0, iBytesCount);
                    iBytesCount = streamResponse.Read(bytes, 0, bytes.Length);
                }

                streamResponse.Close();
            }
            catch (Exception ex)
            {
                doc.Prompt("\r\n" + ex.Message);
                doc.Prompt(null);
            }
            // The progress meter is stopped whether or not the download threw.
            doc.MeterProgress.stop();
            // Loading from memory is attempted whenever the stream was created, and the result of
            // LoadFromMemory is what the method returns.
            if (memStream != null)
            {
                perf = doc.LoadFromMemory(memStream, true);
                memStream.Close();
            }
            return perf;
        }

        /// <summary>
        /// Splits a picked polyline into its area polygons and adds one filled polyline per valid
        /// polygon, plus a text listing them. Everything is added inside one undo group.
        /// </summary>
        private void CreatePolygonAreaShapes(vdDocument doc)
        {
            doc.Prompt("Select polyline:");
            vdFigure figure;
            gPoint point;
            doc.ActionUtility.getUserEntity(out figure, out point);
            doc.Prompt(null);

            vdPolyline polyline = figure as vdPolyline;

            if (polyline == null)
                return;

            // Opening the group before any entity is added, and closing it after the last one,
            // lets a single undo remove all the shapes and the text.
            doc.UndoHistory.StoreUndoGroup(true); //group it.

            polyline.Area();

            vdArray<SimplePolygonSegment> polys = polyline.GetPolygonsAreas(0);

            double totalArea = 0;
            string name = "";
            int nameInt = 0;
            foreach (SimplePolygonSegment poly in polys)
            {
                if (poly.IsValid)
                {
                    totalArea += poly.Area;
                    // Each valid polygon adds a line of the form "index description", ending with
                    // \P, which separates lines in the multiline text.
                    name += nameInt + " " + poly.ToString() + "\\P";
                    Vertexes vertices = poly.ToPolylineVertexes();

                    vdPolyline newPoly = new vdPolyline();
                    newPoly.SetUnRegisterDocument(doc);
                    newPoly.setDocumentDefaults();

                    // The copy takes the source polyline's properties, and its extrusion is reset
                    // before the polygon's vertices are set.
                    newPoly.MatchProperties(polyline, null);
                    newPoly.ExtrusionVector = new Vector();
                    newPoly.VertexList = vertices;

                    // Polygons that are not subtracted get a solid green fill with a boundary.
                    // Subtracted ones get a red diagonal-cross hatch without a boundary.
                    if (poly.IsSubtructed == false)
                    {
                        newPoly.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
                        newPoly.HatchProperties.DrawBoundary =true;
                        newPoly.HatchProperties.FillColor = new vdColor(Color.Green);
                    }
                    else
                    {
                        newPoly.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeHatchDiagCross);
                        newPoly.HatchProperties.DrawBoundary = false;
                        newPoly.HatchProperties.FillColor = new vdColor(Color.Red);
                    }
                        // Vertices are in the polygon's own coordinate system, so its EcsMatrix
                        // moves the new polyline into place.
                        newPoly.Transformby(poly.EcsMatrix);
                    nameInt++;

                    doc.Model.Entities.AddItem(newPoly);

                }
            }

            // The summary text gets only document defaults, so it is placed wherever those
            // defaults put it.
            vdMText text = new vdMText();
            text.SetUnRegisterDocument(doc);
            text.setDocumentDefaults();
            text.TextString = name;
            doc.Model.Entities.AddItem(text);
            doc.UndoHistory.StoreUndoGroup(false); // and close it.
            doc.Redraw(true);
        }
    }
}
