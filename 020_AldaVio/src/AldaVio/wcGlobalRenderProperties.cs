/*
 * Copies a fixed set of rendering settings from one vdRenderGlobalProperties object onto another
 * through a single static method. Each listed setting is read from src and assigned to dest, so
 * afterwards dest holds src's values for these properties, while any property not listed keeps
 * whatever dest already had. Neither argument is tested for null, so a null src or dest makes the
 * first assignment throw.
 */
using VectorDraw.Render;

namespace AldaVio
{
    /// <summary>
    ///This object carries the renders properties of the current document.
    /// </summary>
    public static class wcGlobalRenderProperties
    {
        /// <summary>
        /// Not for public use
        /// </summary>
        public static void MatchProperties(vdRenderGlobalProperties src, vdRenderGlobalProperties dest)
        {
            // Each assignment reads only src and writes only dest, so any line here can be added
            // or removed without touching the others.
            dest.ShowHatches = src.ShowHatches;
            dest.CursorAxisColor = src.CursorAxisColor;
            dest.SelectingWindowColor = src.SelectingWindowColor;
            dest.UseGLDIBBitmap = src.UseGLDIBBitmap;
            dest.RenderingQuality = src.RenderingQuality;
            dest.AxisSize = src.AxisSize;
            dest.ActionHighLightQuality = src.ActionHighLightQuality;
            dest.MaxBmpMemorySize = src.MaxBmpMemorySize;
            dest.LineDrawQualityMode = src.LineDrawQualityMode;
            dest.MeterProgress = src.MeterProgress;
            dest.SceneRotationSpeed = src.SceneRotationSpeed;
            dest.OsnapColor = src.OsnapColor;
            dest.ActionProperties = src.ActionProperties;
            dest.CurveResolution = src.CurveResolution;
            dest.CustomRenderTypeName = src.CustomRenderTypeName;
            dest.GridColor = src.GridColor;
            dest.GripSize = src.GripSize;
            dest.OsnapSize = src.OsnapSize;
            dest.CrossSize = src.CrossSize;
            dest.PickAdd = src.PickAdd;
            dest.PickSize = src.PickSize;
            dest.ReferenceCrossColor = src.ReferenceCrossColor;
            dest.RubberBandColor = src.RubberBandColor;
            dest.ShowCursor = src.ShowCursor;
            dest.SectionClipCoverFaces = src.SectionClipCoverFaces;
            dest.UseControlWindow = src.UseControlWindow;
            dest.SelectingCrossColor = src.SelectingCrossColor;
            dest.StrechText = src.StrechText;
            dest.TransparencyMethod = src.TransparencyMethod;
            dest.MappedImageBoundWidth = src.MappedImageBoundWidth;
            dest.CursorPickColor = src.CursorPickColor;
            dest.SelectActionKey = src.SelectActionKey;
            dest.GripColor = src.GripColor;
            // This is the last copied setting; a property is carried over only if it has its own
            // line in this list.
            dest.TimerBreakForDraw = src.TimerBreakForDraw;
        }
    }
}
