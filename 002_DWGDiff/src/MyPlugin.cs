/*
 * Plugin hooks that let any workspace and identity run, with empty load and unload, plus a static
 * helper showing a Form1 inside the workspace's main window.
 */
using System.Windows.Forms;
using AldaVio.Interfaces;

namespace DWGDiff
{
    public class MyPlugin : IPluginCore
    {
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id)
        {
            return true;
        }
        public void Load(IWorkspace ws)
        {            
        }
        public void Unload(IWorkspace ws)
        {
        }

        public static void ShowDWGDiff(AldaVio.Workspace ws)
        {
            dwgDiff.Form1 frmDWGDiff = new dwgDiff.Form1(ws);
            // The cast fails unless MainForm is a Form, and WinForms accepts it as MDI parent only
            // if it is an MDI container.
            frmDWGDiff.MdiParent = (Form)ws.MainForm;
            frmDWGDiff.Show();
        } 
    }
}
