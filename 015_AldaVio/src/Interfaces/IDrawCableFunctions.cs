/*
 * Contract for routines that create and edit cable polylines in a VectorDraw document. Each
 * routine takes a DrawCableInfo settings object alongside the document or polyline.
 */
using AldaVio.Interfaces;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using AldaVio;


namespace AldaVio.Interfaces
{
    public interface IDrawCableFunctions
    {
        void UpdateAuxCableTextAt(vdDocument VD, vdPolyline pline, DrawCableInfo cbi, string auxText, int srcindex, int destIndex);
        vdPolyline DrawCableEx(string CableNumber, DrawCableInfo cbi, vdInsert SrcIns, vdInsert DestIns, vdDocument VD);
        VectorDraw.Professional.vdCollections.vdSelection GetCableBubbleTexts(vdDocument VD, vdPolyline pline, DrawCableInfo cbi, GripsToInclude gripsToInclude);
        void UpdateCableTextAt(vdDocument VD, vdPolyline pline, DrawCableInfo cbi, string CableNumber, int srcindex, int destIndex);
        void SignalizeItem(vdFigure fig, DrawCableInfo cdi, vdDocument VD, SignalLayers onWhichLayer);
        /// <summary>
        /// The index is passed by ref, so an implementation may change the caller's variable as
        /// well as return an int.
        /// </summary>
        int GetOppositeIndex(vdPolyline pline, ref int index);
        int GetClosestIndexTo(gPoint PickPt, vdPolyline pline, DrawCableInfo cbi);
        int RemoveInlinePoints(vdPolyline pline, DrawCableInfo cdi);
    }
}
