/*
 * Entry point for the translation plugin: it allows every identity to run, does nothing on load or
 * unload, and ShowTranslationsForm opens frmXlate as an MDI child of the workspace's main form.
 */
using AldaVio.Interfaces;

namespace AldaVio.Translation
{
    class Plugin : IPluginCore
    {
        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            return true;
        }

        public void Load(IWorkspace ws)
        {
            
          
        }

        public void Unload(IWorkspace ws)
        {
            
        }

        public static void ShowTranslationsForm(Workspace ws)
        {
            frmXlate x = new frmXlate();
            x.MdiParent = ws.MainForm;
            x.Show();
        }
    }
}
