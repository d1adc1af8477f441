/*
 * Contract for a cable drawing settings object: endpoints, offsets, counts, spacings, text and
 * bubble options, and mode values typed by enums nested in DrawCableInfo. Nearly every member is a
 * read-write property. The exceptions are ApplyDefaultStyle, PointHandSide,
 * FreezePropertyChangedEvent, the read-only Version and a redeclared ToString.
 */
using System;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;

namespace AldaVio.Interfaces
{
    public interface ICableDrawingInfo
    {
        void ApplyDefaultStyle(DrawCableInfo.CableBubbleStyles style);
        
        DrawCableInfo.YpointPositions YPointPosition { get; set; }
        bool AvoidOtherCables { get; set; }
        bool DisplayJumps { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        double Hoffset { get; set; }
        double Shift { get; set; }
        double Bulge { get; set; }
        double SrcYPointOffset { get; set; }
        double DestYPointOffset { get; set; }
        int SrcCount { get; set; }
        int DestCount { get; set; }
        double SrcVSpacing { get; set; }
        double DestVSpacing { get; set; }
        double BussFlagXDist { get; set; }
        double BussFlagYDist { get; set; }
        bool ShowBubbles { get; set; }
        double CableTextHeight { get; set; }
        DrawCableInfo.CableTextLocations CableTextLocation { get; set; }
        DrawCableInfo.DatabaseEntryModes DatabaseEntryMode { get; set; }
        DrawCableInfo.CableBubbleDrawModes CableBubbleDrawMode { get; set; }
        DrawCableInfo.CableRelationships CableRelationship { get; set; }
        gPoint StartPoint { get; set; }
        gPoint EndPoint { get; set; }
        /// <summary>
        /// The only query method. It takes a VectorDraw figure and a gPoint and returns a
        /// DrawCableInfo.PointOnSide value.
        /// </summary>
        DrawCableInfo.PointOnSide PointHandSide(vdFigure Fig, gPoint PtToCheck);
        int Multiplier { get; set; }
        DrawCableInfo.AuxTextVariables AuxTextVar { get; set; }
        string Handle { get; set; }
        bool DisplayAuxText { get; set; }
        string AuxTextString { get; set; }
        DrawCableInfo.CableTextLocations AuxTextLocation { get; set; }
        double AuxTextHeight { get; set; } 
        bool ShowBussFlag { get; set; }
        /// <summary>
        /// Getter only, so code holding this interface cannot change it.
        /// </summary>
        string Version { get; }
        /// <summary>
        /// Redeclaring ToString adds nothing new, because every class inherits it from object and
        /// so satisfies it already.
        /// </summary>
        string ToString();
        int SrcYPointIndex { get; set; }
        int DestYPointIndex { get; set; }
        bool ReplaceWithPointers { get; set; }
        double SrcTerminalOffset { get; set; }
        double DestTerminalOffset { get; set; }
        string SrcTerminal { get; set; }
        string DestTerminal { get; set; }
        string DefaultPointerStyle{ get; set; }
        /// <summary>
        /// Takes a bool and returns nothing. This interface declares no event of its own.
        /// </summary>
        void FreezePropertyChangedEvent(bool freeze);
        string SignalType { get; set; }
        bool ManualDraw { get; set; }
        double ARXoffset { get; set; }
        double ARYoffset { get; set; }
    }
}
