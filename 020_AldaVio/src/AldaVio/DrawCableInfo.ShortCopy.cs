using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.ActionUtilities;
using AldaVio.CommonPaths;
using AldaVio.Interfaces;
using AldaVio.Translation;
using AldaVio.GlobalDataAccess;
using VectorDraw.Render;

namespace AldaVio
{
    /// <summary>
    /// Cable info class is used by DrawCableFunctions to draw cables:
    /// 1. if the cable is source or dest => it will hold the index from which to draw the cable - so it will contain 4 points instead of 2 (on source or dest)
    /// </summary>
    [Serializable]
    public class DrawCableInfo
    {
        public enum CableTextLocations
        {
            /// <summary>
            /// The order of these values is part of the stored XML settings; renaming one breaks
            /// older files.
            /// </summary>
            OverCable,
            BelowCable,
            AboveCable,
            ToTheRight,
            ToTheLeft,
            Invisible
        }


        private float bulge;
        /// <summary>
        /// Shift is the distance from the line to an inserted middle vertex.
        /// </summary>
        private double shift; //the distance between the line and the middle (new) vertex

        public float Bulge
        {
            get { return bulge; }
            set
            {
                bulge = value;
            }
        }


        public double Shift
        {
            get { return shift; }
            set { shift = value; }
        }



        private double height;

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        private bool avoidOtherCables;

        public bool AvoidOtherCables
        {
            get { return avoidOtherCables; }
            set { avoidOtherCables = value; }
        }

        private string auxTextString;

        public string AuxTextString
        {
            get { return auxTextString; }
            set { auxTextString = value; }
        }

        /// <summary>
        /// Should the cable be drawn over an existing signal?
        /// </summary>
        private bool overSignal;

        public bool OverSignal
        {
            get { return overSignal; }
            set { overSignal = value; }
        }

        /// <summary>
        /// Should the soruce text be drawn?
        /// </summary>
        private bool displaySourceText;

        public bool DisplaySourceText
        {
            get { return displaySourceText; }
            set { displaySourceText = value; }
        }

        private bool displayAuxText;

        public bool DisplayAuxText
        {
            get { return displayAuxText; }
            set { displayAuxText = value; }
        }

        /// <summary>
        /// Where should the aux text be drawn? (only ground text)
        /// </summary>
        private CableTextLocations auxTextLocation;

        public CableTextLocations AuxTextLocation
        {
            get { return auxTextLocation; }
            set { auxTextLocation = value; }
        }

        /// <summary>
        /// Height of aux text (only ground signal)
        /// </summary>
        private double auxTextHeight;

        public double AuxTextHeight
        {
            get { return auxTextHeight; }
            set { auxTextHeight = value; }
        }

        /// <summary>
        /// Where the cable text is? (above, below, etc...)
        /// </summary>
        private CableTextLocations cableTextLocation;

        public CableTextLocations CableTextLocation
        {
            get { return cableTextLocation; }
            set { cableTextLocation = value; }
        }

        /// <summary>
        /// The height of the text
        /// </summary>
        private double cableTextHeight;

        public double CableTextHeight
        {
            get { return cableTextHeight; }
            set { cableTextHeight = value; }
        }

        private string auxTextFormat;

        public string AuxTextFormat
        {
            get { return auxTextFormat; }
            set { auxTextFormat = value; }
        }


        /// <summary>
        /// Default c'tor
        /// </summary>
        public DrawCableInfo()
        {
            // Null means no source or destination index is set, so the cable keeps just its plain
            // points.
            srcYPointIndex = null;
            destYPointIndex = null;
            // "{0}" is a composite format placeholder, so the default format passes the value
            // through unchanged.
            auxTextFormat = "{0}";
        }

        private int? srcYPointIndex;

        public int? SrcYPointIndex
        {
            get { return srcYPointIndex; }
            set { srcYPointIndex = value; }
        }

        private int? destYPointIndex;

        public int? DestYPointIndex
        {
            get { return destYPointIndex; }
            set { destYPointIndex = value; }
        }

        private esSignalTypes signalType;

        public esSignalTypes SignalType
        {
            get { return signalType; }
            set { signalType = value; }
        }
    }
}
