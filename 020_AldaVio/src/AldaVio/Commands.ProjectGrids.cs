/*
 * Opens the application's grids, reports, settings and drawing windows through static command
 * entry points that each take the shared Workspace. Many of them first call IsActiveProject and
 * then either attach the form to the workspace's main form as an MDI child shown modelessly, or
 * show it as a modal dialog. Opening drawings is the most involved path: a short-lived frmDraw
 * hosts the file picker, then each chosen file gets its own frmDraw, may be copied into the
 * project's drawing folder, is opened read-only and, with a project loaded, is matched with
 * FindDrawingsItem.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


using VectorDraw.Professional.vdObjects;

using AldaVio.ProjectFileFunctions;
using AldaVio.SettingsForm;

namespace AldaVio
{
    public partial class Commands
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowProjectSystemsGrid(Workspace workSpace) 
        {
            
            frmProjectSystemsGrid pDialog;

            // The grid is scoped to the current connection's name only when a project location is
            // set; otherwise it gets null and is opened without any active-project check.
            if (workSpace.CurrentProjectLocation!=null) 
            {
                pDialog = new frmProjectSystemsGrid(workSpace, workSpace.CurrentProjectConnection.Name);
                
            } 
            else 
            {
                pDialog = new frmProjectSystemsGrid(workSpace, null);
            }

            pDialog.MdiParent = workSpace.MainForm;
            pDialog.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowRelatedProjectSystemsGrid(Workspace workSpace, ProjectLocatorConnectionElement conn) 
        {

            frmProjectSystemsGrid pDialog;

            // Unlike ShowProjectSystemsGrid, the name comes from the given locator element, so
            // conn must not be null here.
            pDialog = new frmProjectSystemsGrid(workSpace, conn.ConnectionElement.Name);

            pDialog.MdiParent = workSpace.MainForm;
            pDialog.Show();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowTodoGrid(Workspace workSpace) 
        {

            frmTodoGrid pDialog;

            if (IsActiveProject(workSpace, true))
            {
                pDialog = new frmTodoGrid(workSpace);

                pDialog.MdiParent = workSpace.MainForm;
                pDialog.Show();
            }
          
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowRelatedProjectCablesGrid(Workspace workSpace, ProjectLocatorConnectionElement conn) 
        {
            frmProjectCablesGrid pDialog;
            
            // A given connection opens its cable grid without checking for an active project; a
            // null connection falls back to the same path as ShowProjectCablesGrid.
            if (conn != null) 
            {
                pDialog = new frmProjectCablesGrid(workSpace, conn);
               
                pDialog.MdiParent = workSpace.MainForm;
                pDialog.Show();
                
            } 
            else 
            {
                if (IsActiveProject(workSpace, true))
                {
                    pDialog = new frmProjectCablesGrid(workSpace);

                    pDialog.MdiParent = workSpace.MainForm;
                    pDialog.Show();
                }
            }
        }	


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowProjectCablesGrid(Workspace workSpace) 
        {
            frmProjectCablesGrid pDialog;
            

            if (IsActiveProject(workSpace, true)) 
            {
                pDialog = new frmProjectCablesGrid(workSpace);

                pDialog.MdiParent = workSpace.MainForm;
                pDialog.Show();

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowProjectFormatCablesDialog(Workspace workSpace)
        {
            frmFormatCableNumbers pDialog;

            if (IsActiveProject(workSpace, true))
            {
                // Modal and with no owner passed, so the call returns only after the dialog
                // closes.
                pDialog = new frmFormatCableNumbers(workSpace, AldaVio.Enums.FormatModes.Cables);
                pDialog.ShowDialog();

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowProjectFormatSysNamesDialog(Workspace workSpace)
        {
            frmFormatSysNames pDialog;

            if (IsActiveProject(workSpace, true))
            {
            
                pDialog = new frmFormatSysNames(workSpace);
                pDialog.ShowDialog();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowPermissionsGrid(Workspace workSpace) 
        {
           
            frmPermissionsGrid pDialog;

            
            // When the permissions load returns nothing, the grid opens modal over the main form;
            // otherwise the shared query is narrowed to the logged-in user's group (permission rows
            // are per group) before a modeless grid is shown.
            if (!workSpace.DataAccess.PermsCollection.LoadAll()) 
            {
                pDialog = new frmPermissionsGrid(workSpace);
                pDialog.ShowDialog(workSpace.MainForm);      
            }
            else
            {
                // The reset clears earlier filters so the group condition is not stacked on
                // conditions left by a previous call.
                workSpace.DataAccess.PermsCollection.QueryReset();
                workSpace.DataAccess.PermsCollection.Query.Where(workSpace.DataAccess.PermsCollection.Query.GroupName == workSpace.Identity.MyGroup);
                pDialog = new frmPermissionsGrid(workSpace);
                // Unlike the other grids, this one gets no MdiParent, so it opens as a separate
                // top-level window rather than inside the main form.
                pDialog.Show();   
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowReports(Workspace ws, string ReportToLoad)
        {
            frmReports pDialog;

            if (IsActiveProject(ws, true))
            {
                // ReportToLoad is passed straight to the form, which decides what to load from it.
                pDialog = new frmReports(ws, ReportToLoad);
                pDialog.MdiParent = ws.MainForm;
                pDialog.Show();

            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void NewReportWizard(Workspace ws)
        {
            frmReports pDialog;
            
            if (IsActiveProject(ws, true))
            {
                pDialog = new frmReports(ws);
                pDialog.MdiParent = ws.MainForm;
                pDialog.Show();
                // Called after Show so the wizard starts once the window exists.
                pDialog.NewWithWizard();
            }
        
        
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowSettings(Workspace ws) 
        {
            // The using block disposes the settings form as soon as its modal session ends; the
            // other dialogs here are not disposed by these methods.
            using (frmSettings pSettings = new frmSettings(ws)) 
            {
                pSettings.ShowDialog();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RereferencePointers(Workspace ws) 
        {
            frmRerefPointers pDialog;

            if (IsActiveProject(ws, true))
            {
              
                pDialog = new frmRerefPointers(ws);
                // Modal, so the pointer re-reference dialog blocks the caller until it closes.
                pDialog.ShowDialog();

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool OpenDrawingDialog(Workspace ws) 
        {

            frmDraw pChild;
            // Stays empty when IsActiveProject(ws, false) fails, so the picker then starts
            // wherever it chooses by default.
            string initialDir = "";
            // The project's drawing folder: the dialog starts there, and a file from elsewhere is offered a copy there.
            string drawingsDir = ws.CurrentProjectLocation == null ? null : Path.Combine(ws.CurrentProjectLocation.ProjectPath, Translation.xlate.TR("Drawings"));

            string[] items;
            string item;
            string dxfName;
            object dfiles;
            vdDocument vdoc;

            // This first window only hosts the file dialog; it is closed once the dialog returns,
            // and each chosen file gets its own window in the loop.
            pChild = new frmDraw(ws);
            pChild.MdiParent = ws.MainForm;
            pChild.Show();

            if (IsActiveProject(ws, false))
            {
                initialDir = drawingsDir;
            }

            // The picker is reached through the first window's VectorDraw document, which is why
            // that window must exist before the call.
            vdoc = (vdDocument)pChild.vdScrollableControl1.BaseControl.ActiveDocument;
            dfiles = vdoc.GetOpenFileNameDlg(0, initialDir, 1);
            pChild.Close();

            // A null result means the picker was dismissed; the method returns false with no
            // drawing window left open.
            if (dfiles == null)
                return false;

            // With several files selected the picker returns an array of names, otherwise a single
            // string, which is wrapped so that one loop handles both cases.
            if (dfiles is Array)
            {
                items = (string[])dfiles;
            }
            else
            {
                items = new string[1];
                items[0] = dfiles as string;
            }

            foreach (string pItem in items)
            {
                item = pItem;
                pChild = new frmDraw(ws);

                pChild.MdiParent = ws.MainForm;
                pChild.Show();

                vdoc = (vdDocument)pChild.vdScrollableControl1.BaseControl.ActiveDocument;
                // The handler is attached before Open so that errors raised while reading the file
                // can be reported afterwards.
                vdoc.GenericError += new vdDocument.GenericErrorEventHandler(vdDocument_OnGenericError);

                // The prompt fires only when a project is open and the picked file's folder differs
                // from the project's drawing folder; with no project, files open where they are.
                if (ws.CurrentProjectLocation != null
                    && !String.Equals(drawingsDir, Path.GetDirectoryName(item)))
                {
                    // The name comparison above is ordinal, so the prompt also appears for the
                    // same folder spelled differently; for example, with drawingsDir C:\P\Drawings
                    // and item c:\p\drawings\a.dxf the two differ in case. Choosing No skips the
                    // switch and opens the file where it is.
                    DialogResult dlgRes = DevExpress.XtraEditors.XtraMessageBox.Show(ws.MainForm, Translation.xlate.TR("No matching drawing was found. Do you wish to either load a dxf file or save this drawing using another name?"), Translation.xlate.TR("No match found"), MessageBoxButtons.YesNoCancel);

                    switch (dlgRes)
                    {
                        case DialogResult.Yes:
                            dxfName = Path.Combine(drawingsDir, Path.GetFileName(item));

                            try
                            {
                                // Overwrite is false, so a file of the same name already in the
                                // drawing folder makes the copy throw, which ends the whole
                                // command.
                                File.Copy(item, dxfName, false);
                            }
                            catch (System.Exception e)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(ws.MainForm, Translation.xlate.TR("Failed Copying dxf File") + e.Message, Translation.xlate.TR("Error"));
                                pChild.Close();
                                return false;
                            }

                            // From here on the copy in the project folder is opened and matched,
                            // not the picked original.
                            item = dxfName;
                            break;

                        // Cancel closes this file's window and stops the loop; windows already
                        // opened for earlier files stay open.
                        case DialogResult.Cancel:
                            pChild.Close();
                            return false;
                    }
                }

                // Cleared before each Open so that a message left over from an earlier file is not
                // shown against this one.
                lastErrorMessage = null;

                if (!vdoc.Open(item))
                {
                    // An empty message after a failed Open is reported as a missing file;
                    // otherwise the captured error text is shown with the path.
                    if (String.IsNullOrEmpty(lastErrorMessage))
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("File not found.\n\n" + item, "File Open Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Failed to open file.\n\n" + item + "\n\n" + lastErrorMessage, "File Open Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    vdoc.GenericError -= new vdDocument.GenericErrorEventHandler(vdDocument_OnGenericError);
                    // The failed window is disposed rather than closed, and the command returns
                    // false without trying the remaining files.
                    pChild.Dispose();
                    return false;
                }

                if (ws.CurrentProjectLocation != null)
                {
                    // Project settings and the drawing list are reloaded before matching, so a
                    // file just copied into the drawing folder can be found.
                    ws.ProjectSettings.Load(ws);
                    ws.RefreshDrawings();

                    if (FindDrawingsItem(ws, item, pChild))
                    {
                        pChild.LoadDrawingAttributes(ws);
                    }
                    else
                    {
                        // With no match, the window is left with no drawing record, so it is not
                        // tied to any project entry.
                        pChild.DrawingsItem = null;
                    }
                }

                // Every opened drawing is set read-only in its document.
                vdoc.WriteAccess = false;
            }

            // After the loop, vdoc and pChild refer to the last file's window; only that window is
            // unsubscribed here and passed to AddWindow.
            vdoc.GenericError -= new vdDocument.GenericErrorEventHandler(vdDocument_OnGenericError);
            ws.MainForm.AddWindow(pChild);

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowAppSettings(Workspace ws) 
        {
            frmAppSetupWiz wizard;
            
            // The setup wizard is shown only on a first run; otherwise the call does nothing.
            if (ws.FirstRun == true) 
            {
                wizard = new frmAppSetupWiz(ws);
                wizard.ShowDialog();
				
            }
        }
    }
}
