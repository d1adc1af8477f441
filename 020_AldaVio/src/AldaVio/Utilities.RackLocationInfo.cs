using VectorDraw.Geometry;

namespace AldaVio
{
    public partial class Utilities
    {
        /// <summary>
        /// What a rack location marker (a text in the drawing) tells about the rack it names: the
        /// location text, the marker's point, the rack's unit count, its slot count and whether
        /// elevations count down from the top (3D).
        /// </summary>
        internal struct RackLocationInfo
        {
            internal string Location;
            internal gPoint MarkerPoint;
            internal int RackUnits;
            internal int SlotCount;
            internal bool Use3DInfo;
        }
    }
}
