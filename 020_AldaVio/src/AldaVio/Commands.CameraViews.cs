using System.Runtime.CompilerServices;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    public partial class Commands
    {
        /// <summary>
        /// The right camera view of the active drawing: the main menu's view item runs it
        /// (frmMain.RegisterStockCommandInfosWithMenuItems gives it the workspace and a view name).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Application_CameraView_Right(Workspace ws, string view)
        {
            if (!IsActiveDrawing(ws, true))
                return;
            VectorDraw.Professional.ActionUtilities.vdCommandAction.View3D_VRight((vdDocument)ws.ActiveDrawing);
        }
    }
}
