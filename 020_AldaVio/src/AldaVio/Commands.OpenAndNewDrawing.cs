    /*
     * Opens drawing files in MDI child drawing windows, creates new drawings, and updates the main
     * form's status bar, progress bar and property grid. OpenDrawing reuses an open window whose
     * document already has the requested file. Otherwise it creates a frmDraw and loads the file,
     * with the document's generic error text held in the shared static lastErrorMessage while
     * loading. After a successful load, the drawings record with that path is looked up and
     * checked out. Check-out either claims the record with an "APPNAME@user" marker or makes the
     * window read-only, then reloads the drawings collection and the project explorer.
     * CreateViewport asks the user for two corners and adds a viewport to the active layout.
     */
    using System;
    using System.Data;
    using System.Windows.Forms;

    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Controls;

    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Generics;
    using VectorDraw.Actions;

    using AldaVio;
    using AldaVio.CommonPaths;
    using AldaVio.ProjectFile.DAL;

    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using GlobalEquipmentImporter;

    namespace AldaVio
    {
        public partial class Commands
        {
            // Keeps the error the drawing reports while it opens, for the message shown on failure.
            private static void vdDocument_OnGenericError(object sender, string Membername, string errormessage)
            {
                lastErrorMessage = errormessage;
            }

            public static bool OpenDrawing(Workspace ws, string fname, bool isReadOnly)
            {
                // Reads the first project info item, so the collection must not be empty; a
                // checked-out project forces every drawing opened here to be read-only.
                esProjectInfo project = (esProjectInfo)ws.DataAccess.ProjectInfoCollection[0];
                if (project.CheckedOut == true)
                    isReadOnly = true;

                foreach (Form f in ws.MainForm.MdiChildren)
                {
                    if (f is frmDraw)
                    {
                        vdDocument openDoc = ((frmDraw)f).vdScrollableControl1.BaseControl.ActiveDocument;
                        // Matches only when the open document's lower-cased file name equals fname
                        // exactly as passed.
                        if (openDoc.FileName.ToLower() == fname)   //Drawing is already opened!
                        {
                            f.Focus();
                            ws.ActiveDrawing = ((frmDraw)f).vdScrollableControl1.BaseControl.ActiveDocument;
                            return true;
                        }
                        else
                            continue;
                    }
                }
                // The window is made a child of the main form and shown before the file is loaded
                // into its document.
                frmDraw dwgForm = new frmDraw(ws);

                dwgForm.MdiParent = ws.MainForm;
                dwgForm.IsReadOnly = isReadOnly;
                dwgForm.Show();

                vdDocument activeDoc;
                
                activeDoc = dwgForm.vdScrollableControl1.BaseControl.ActiveDocument;

                // The handler is attached only while Open runs; removing it with a new delegate
                // works because delegates for the same static method compare equal.
                activeDoc.GenericError += new vdDocument.GenericErrorEventHandler(vdDocument_OnGenericError);
                bool ok = false;
                try
                {
                    // Any exception from Open is swallowed and leaves ok false, so it takes the
                    // same failure path as a false return.
                    ok = activeDoc.Open(fname);
                }
                catch { }
                activeDoc.GenericError -= new vdDocument.GenericErrorEventHandler(vdDocument_OnGenericError);

                if (!ok)
                {
                    // Shows whatever text lastErrorMessage holds, then discards the empty window.
                    MessageBox.Show(Commands.lastErrorMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dwgForm.Close();
                    return false;
                }

                // Check-out happens only when a drawings record with this exact path exists;
                // without one the drawing stays open with no record attached.
                if (FindDrawingsItem(ws, fname, dwgForm))
                    CheckOutDrawing(dwgForm, ws);
                activeDoc.Redraw(false);

                ws.ActiveDrawing = dwgForm.vdScrollableControl1.BaseControl.ActiveDocument;
                return true;
            }

            public static void CheckOutDrawing(frmDraw f, Workspace ws)
            {
                // The marker joins the application name and the Windows user name, e.g.
                // "APPNAME@<user>", and is compared by exact string equality.
                string checkedOutBy = DataAccess.APPNAME + "@" + Environment.UserName;
                if (f.DrawingsItem.CheckedOut == true)
                {
                    // A record checked out by another marker makes this window read-only and tags
                    // its title; a record held by the same marker is left unchanged.
                    if (f.DrawingsItem.CheckedOutBy != checkedOutBy)
                    {
                        f.IsReadOnly = true;
                        f.Text += Translation.xlate.TR(" [Read Only]");
                    }
                }
                else
                {
                    ((esDrawings)f.DrawingsItem).CheckedOut = true;
                    // An unclaimed record is claimed and saved at once, before the collection
                    // reload below.
                    f.DrawingsItem.CheckedOutBy = checkedOutBy;
                    f.DrawingsItem.Save();
                }
                ws.DataAccess.FillDrawingsCollection();
                ws.MainForm.TheProjectExplorer.RefreshNodes();
            }

            /// <summary>
            /// Returns true and stores the record in f.DrawingsItem when a row matches; returns
            /// false with no project connection or no match.
            /// </summary>
            public static bool FindDrawingsItem(Workspace ws, string fname, frmDraw f)
            {
                if (ws.CurrentProjectConnection == null)
                    return false;
                using (DrawingsCollection drawings = new DrawingsCollection())
                {
                    // Runs the query against the current project's connection by name.
                    drawings.es.Connection.Name = ws.CurrentProjectConnection.Name;
                    drawings.QueryReset();
                    esDrawingsQuery dwQ = drawings.Query;
                    dwQ.Where(dwQ.DrawingPath == fname);
                    if (drawings.Query.Load())
                    {
                        // If several rows share the path, the first loaded one is used.
                        f.DrawingsItem = drawings[0];
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Any failure, such as a main form that is not a frmMain, is ignored so progress
            /// updates never interrupt the caller.
            /// </summary>
            public void SetProgress(int value)
            {
                try
                {
                    frmMain mf = ((frmMain)this.activeWorkspace.MainForm);
                    mf.BarProgress.EditValue = value;
                    mf.BarProgress.Refresh();
                }
                catch { }
            }
            /// <summary>
            /// Converts to a whole percentage with integer division: max 200 and val 50 give
            /// 50*100/200 = 25. A max of 0 throws, and the catch swallows it; DoEvents lets the bar
            /// repaint during a long loop.
            /// </summary>
            public void SetProgress(int max, int val)
            {
                try
                {
                    ((frmMain)this.activeWorkspace.MainForm).BarProgress.EditValue = val * 100 / max;
                    ((frmMain)this.activeWorkspace.MainForm).BarProgress.Refresh();
                    Application.DoEvents();
                }
                catch { }
            }

            /// <summary>
            /// An empty or null status clears the caption to an empty string.
            /// </summary>
            public void SetStatusBarText(string status)
            {
                if (string.IsNullOrEmpty(status))
                {
                    ((frmMain)this.activeWorkspace.MainForm).BarStatus.Caption = "";
                    this.activeWorkspace.MainForm.BarStatus.Refresh();
                    return;
                }
                ((frmMain)this.activeWorkspace.MainForm).BarStatus.Caption = status;
                this.activeWorkspace.MainForm.BarStatus.Refresh();
            }
            /// <summary>
            /// This overload shows a single space for an empty or null status, not an empty
            /// caption.
            /// </summary>
            public static void SetStatusBarText(string status, Workspace ws)
            {
                if (!string.IsNullOrEmpty(status))
                    ((frmMain)ws.MainForm).BarStatus.Caption = status;
                else
                    ((frmMain)ws.MainForm).BarStatus.Caption = " ";
                ((frmMain)ws.MainForm).BarStatus.Refresh();
            }

            public static void NewDrawing(Workspace ws)
            {
                NewDrawingWithWiz(ws, false);
            }
            public static void NewDrawingWithWiz(Workspace ws, bool noWiz)
            {
                // Reads "FIRSTTIME" with a default of "True"; Convert.ToBoolean throws if the
                // stored text is not a boolean.
                string basedrawing = SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "FIRSTTIME", true.ToString());

                // The wizard appears only when the caller allows it and the setting is true;
                // otherwise a blank drawing window opens directly.
                if (noWiz == false && Convert.ToBoolean(basedrawing))
                {
                    using (frmNewDrawingWizard f = new frmNewDrawingWizard(ws))
                    {
                        f.ShowDialog();
                    }
                }
                else
                {
                    frmDraw dwgForm = new frmDraw(ws);

                    dwgForm.MdiParent = ws.MainForm;
                    // The defaults from the canvas file are applied both before New() and after
                    // InitializeDrawing, so the document holds them after both steps.
                    ValidateDwg.EnsureAldaVioDefaults(dwgForm.vdScrollableControl1.BaseControl.ActiveDocument,
                        Paths.GetAppDataDir() + "\\modules\\plcit_modules_c.Layouts\\defaultcanvas.dwg");
                    dwgForm.vdScrollableControl1.BaseControl.ActiveDocument.New();
                    dwgForm.InitializeDrawing();

                    ValidateDwg.EnsureAldaVioDefaults(dwgForm.vdScrollableControl1.BaseControl.ActiveDocument,
                        Paths.GetAppDataDir() + "\\modules\\plcit_modules_c.Layouts\\defaultcanvas.dwg");

                    dwgForm.Show();
                }
            }

            /// <summary>
            /// Clearing the selection first makes the grid take obj as a fresh selection, even when
            /// obj is already displayed.
            /// </summary>
            public void LoadDocProperties(object obj)
            {
                ((frmMain)this.activeWorkspace.MainForm).MainPropGrid.SelectedObject = null;
                this.activeWorkspace.MainForm.MainPropGrid.SelectedObject = obj;
            }

            public void ShowAbout()
            {
                frmAbout about = new frmAbout(this.activeWorkspace);
                about.ShowDialog();
            }

            public void CommandExecute(string command)
            {
                this.CommandRouter(command);
            }

            public static void CreateViewport(Workspace ws)
            {
                if (!ws.MakeLayout(true))
                    return;
                // Compares the lower-cased layout name with the translated "layout1"; any other
                // layout gets a message and no viewport.
                if (ws.ActiveDrawing.ActiveLayOut.Name.ToLower() != Translation.xlate.TR("layout1"))
                {
                    MessageBox.Show(Translation.xlate.TR("No point"));
                    return;
                }
                ws.ActiveDrawing.Prompt(Translation.xlate.TR("This can only be used in layout1"));

                gPoint p1 = new gPoint();

                // Cancelling or failing the first-corner pick ends the command without changes.
                if (ws.ActiveDrawing.ActiveLayOut.ActionUtility.getUserPoint(out p1) != StatusCode.Success)
                    return;

                ws.ActiveDrawing.Prompt(Translation.xlate.TR("Opposite corner: "));
                // The rectangle comes back as a vector from p1 to the opposite corner; a null
                // result means the user cancelled.
                Vector v = (Vector)ws.ActiveDrawing.ActiveLayOut.ActionUtility.getUserRect(p1);
                if (v == null)
                {
                    ws.ActiveDrawing.Prompt("");
                    return;
                }

                ws.ActiveDrawing.Prompt("");
                vdViewport vp = new vdViewport();
                // The viewport gets the document's registration and defaults before it is sized
                // and added.
                vp.SetUnRegisterDocument(ws.ActiveDrawing);
                vp.setDocumentDefaults();

                // Width comes from v.x and height from v.z. E.g. p1 (10,20) and v (40, _, 30) give
                // width 40, height 30 and center (30,35).
                double dW = Math.Abs(v.x);
                double dH = Math.Abs(v.z);
                vp.Height = dH;
                vp.Width = dW;

                vp.Center = new gPoint(v.x / 2.0 + p1.x, v.z / 2.0 + p1.y);
                ws.ActiveDrawing.ActiveLayOut.Entities.AddItem(vp);
                vp.Update();
                ((vdFigure)vp).Invalidate();
                // Zooms the new viewport to its content's extents; the layout is redrawn before
                // and after.
                vp.ZoomExtents();
                ((vdFigure)vp).Invalidate();
                ws.ActiveDrawing.Prompt(null);

                // Records only the first corner in the command-line history.
                ws.MainForm.CommandLine.AppendHistory(Translation.xlate.TR(String.Format("First corner: {0}", p1.ToString())));
            }
        }
    }
