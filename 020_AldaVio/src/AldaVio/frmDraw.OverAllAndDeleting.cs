/*
 * Hooks the drawing form into render and deletion events: the over-all draw handler paints a
 * watermark unless the application mode is ENTERPRISE, PRO or XLT, and the deletion handler sends
 * polyline and insert deletions to validation.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Render;
using AldaVio.Interfaces;

namespace AldaVio
{
  public partial class frmDraw : Form, IGlobalDrawingSettingsChanged, KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.GODOLMFBGLMIBGBJLPLANHPFMNDNHDPIGBNO, IIsDirtySaveAndClose
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DrawAfterHandler(object sender, vdRender render)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DrawOverAllHandler(object sender, vdRender render, ref bool cancel)
    {
      if (this.application.AppMode == AppModes.ENTERPRISE)
        return;
      if (this.application.AppMode == AppModes.PRO)
        return;
      if (this.application.AppMode == AppModes.XLT)
        return;
      this.DrawWaterMark(render);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void EntityDeletingHandler(object sender, ref bool cancel)
    {
      if (this.ForceDeletion)
        return;
      if (!(sender is vdPolyline) && !(sender is vdInsert))
        return;
      if (this.showCommandStateTracker && GetKeyState(Keys.ControlKey) < 0)
        return;
      // Only this call can set cancel; each earlier return leaves it untouched, so the deletion
      // goes ahead.
      this.ValidateEntityDeletion(sender, ref cancel);
    }
  }
}
