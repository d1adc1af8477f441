using System.Collections.Generic;
using System.Windows.Forms;

namespace AldaVio
{
    /// <summary>
    /// The drawing windows (frmDraw) open in the main window, as the workspace knows them.
    /// </summary>
    public class DrawingManager
    {
        readonly Workspace workspace;
        readonly List<frmDraw> drawings = new List<frmDraw>();

        public DrawingManager(Workspace workspace)
        {
            this.workspace = workspace;
        }

        /// <summary>
        /// The drawing windows found by the last Refresh.
        /// </summary>
        public List<frmDraw> Drawings
        {
            get { return drawings; }
        }

        /// <summary>
        /// Forgets every drawing window.
        /// </summary>
        public void Clear()
        {
            drawings.Clear();
        }

        /// <summary>
        /// Takes the drawing windows from the main window's children.
        /// </summary>
        public void Refresh()
        {
            drawings.Clear();
            if (workspace.MainForm == null)
                return;
            foreach (Form child in workspace.MainForm.MdiChildren)
            {
                frmDraw draw = child as frmDraw;
                if (draw != null && !draw.IsDisposed)
                    drawings.Add(draw);
            }
        }

        /// <summary>
        /// Refreshes the list and makes the active drawing window's document the workspace's
        /// active drawing (none when no drawing window is active).
        /// </summary>
        public void Initialize()
        {
            Refresh();
            frmDraw active = workspace.MainForm == null ? null : workspace.MainForm.ActiveMdiChild as frmDraw;
            workspace.ActiveDrawing = active == null ? null : active.vdScrollableControl1.BaseControl.ActiveDocument;
        }
    }
}
