/*
 * Contract for the main window as other code sees it. It gives getters for the DevExpress bar,
 * dock and tabbed-MDI managers and the command line and project explorer controls, plus methods
 * for alerts, status text, menu buttons and state, and closing the project. ConvertToTime and
 * ConvertSetTime convert between a long tick count and a string, in opposite directions.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;
using VectorDraw.Professional.vdPrimaries;
using System.Drawing;
using AldaVio;
using AldaVio.Enums;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraBars.Docking;
using AldaVio.ProjectFileFunctions;

namespace AldaVio.Interfaces
{
    public interface IMainForm
    {
        BarManager TheBarManager { get; }
        DockManager TheDockManager { get; }
        ucCommandLine TheCommandLine { get; }
        ucProjectExplorer TheProjectExplorer { get; }
        XtraTabbedMdiManager TheTabManager { get; }
        void Alert(string msg);
		void ShowInStatusBar(string msg);
        void SetMenuButton(string MenuName, string MenuDescription, Bitmap Icon, bool ExportToToolbar);
        void CloseCurrentProject(bool showWarnings);
        string ConvertToTime(long tickCount);
        long ConvertSetTime(string theTime);
        void SetMenuState(MenuStates State);
        void RegisterStockCommandInfosWithMenuItems();
    }
}
