namespace AldaVio
{
    /// <summary>
    /// Layer names of the rack drawings: the chassis hashes and labels, the slot points and the rack frame.
    /// </summary>
    public static class WCLayers
    {
        public const string ChassisLayer = "CHASSIS";
        public const string SlotsLayer = "SLOTS";
        public const string RackFrameLayer = "C-WIRE-FRAME"; // the rack frames Utilities.GetInsertLocationPropertiesFromDWG reads
    }

    /// <summary>
    /// Layer the rack builder draws its blocks on.
    /// </summary>
    public static class Rack
    {
        public const string CANVAS_LAYER = "CANVAS";
    }

    /// <summary>
    /// Entity types written into the extended data of drawing objects.
    /// </summary>
    public static class VDFigureHelper
    {
        public static class WC_OBJECT_NAMES
        {
            // label of a rack unit row (chassis base)
            public const string WCBASE = "WCBASE";
        }
    }

    /// <summary>
    /// Entity types written by the rack builder into the extended data of its placeholders.
    /// </summary>
    public static class FormsAndFunctions
    {
        public const string PWC_ALDAVIO_XDATA_LOCATION = "LOCATION";
    }

    /// <summary>
    /// Keys of the status messages Utilities raises while it loads drawings.
    /// </summary>
    public static class EXT
    {
        public const string EXT0000994 = "Info";
        public const string EXT0000995 = "Warning";
        public const string EXT0000996 = "Error";
        public const string EXT0000997 = "Done";
    }
}
