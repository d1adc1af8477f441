using System.Collections.Generic;
using DevExpress.XtraBars;
using AldaVio.Plugins;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmMain
    {
        /// <summary>
        /// The bars plug-in buttons were put on, by the site their descriptions name.
        /// </summary>
        internal List<Bar> StandardToolStrips = new List<Bar>();
        internal List<Bar> ExtraToolStrips = new List<Bar>();
        internal List<Bar> PlantLoopMgrToolStrips = new List<Bar>();
        /// <summary>
        /// Bars hidden by the user; a bar that gets a new plug-in button leaves this list.
        /// </summary>
        internal List<Bar> HiddenToolStrips = new List<Bar>();

        /// <summary>
        /// The Plug-ins menu of the main menu.
        /// </summary>
        internal BarSubItem PluginsMenuItem
        {
            get { return barSubItem12; }
        }

        /// <summary>
        /// Shows a plug-in that has just loaded in the status bar.
        /// </summary>
        internal void LoadPluginInfo(PluginInfo pi)
        {
            ShowInStatusBar(pi.Name);
        }

        /// <summary>
        /// The named-paths grid window of the main window (a new one once the last was closed).
        /// </summary>
        internal frmNamedPathsGrid NamedPathsGrid
        {
            get
            {
                if (_namedPathsGrid == null || _namedPathsGrid.IsDisposed)
                    _namedPathsGrid = new frmNamedPathsGrid(_workspace);
                return _namedPathsGrid;
            }
        }
        frmNamedPathsGrid _namedPathsGrid;

        /// <summary>
        /// Cable menu toggles: moved equipment's cables are routed around other cables; re-routed
        /// cables are made orthogonal.
        /// </summary>
        internal BarCheckItem avoidBubbleCollBtn;
        internal DrawingOptionItems DrawingOptions;

        internal class DrawingOptionItems
        {
            internal BarCheckItem chkOrthogonal;
        }

        void CreateDrawingToggles()
        {
            avoidBubbleCollBtn = new BarCheckItem(TheBarManager, false);
            avoidBubbleCollBtn.Caption = xlate.TR("Route Around Cables");
            DrawingOptions = new DrawingOptionItems();
            DrawingOptions.chkOrthogonal = new BarCheckItem(TheBarManager, false);
            DrawingOptions.chkOrthogonal.Caption = xlate.TR("Orthogonal Cables");
            barSubItem5.AddItem(avoidBubbleCollBtn);
            barSubItem5.AddItem(DrawingOptions.chkOrthogonal);
        }

        /// <summary>
        /// Makes the docking panel at this index the active one.
        /// </summary>
        internal void ActiveFaceplate(int index)
        {
            TheDockManager.ActivePanel = TheDockManager[index];
        }

        /// <summary>
        /// The Draw Cables panel's action button (Commands.DrawCable clicks it): it puts the cables
        /// set up on the panel into the drawing.
        /// </summary>
        internal DevExpress.XtraEditors.SimpleButton actionCableDraw
        {
            get { return ucDrawCables1.DrawAction; }
        }

        /// <summary>
        /// Takes a drawing window that has been opened into the main window's list of drawings.
        /// </summary>
        internal void AddWindow(frmDraw child)
        {
            if (child.MdiParent != this)
                child.MdiParent = this;
            _workspace.DrawingManager.Refresh();
        }

        /// <summary>
        /// Records who has the named drawing checked out (empty: nobody) and saves the record.
        /// </summary>
        internal void SetDrawingCheckedOutBy(string drawingName, string user)
        {
            foreach (AldaVio.ProjectFile.DAL.Drawings drawing in _workspace.DataAccess.DrawingsCollection)
            {
                if (drawing.DrawingName == drawingName)
                {
                    drawing.CheckedOutBy = user;
                    drawing.Save();
                }
            }
        }
    }
}
