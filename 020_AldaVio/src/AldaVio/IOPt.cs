using VectorDraw.Geometry;

namespace AldaVio
{
    public partial class IOPt
    {
        /// <summary>
        /// The system name of the connection point; it is joined into ToString.
        /// </summary>
        public string SysName;
        public bool IsInput;
        public string sName;
        public gPoint pt;
        public override string ToString()
        {
            // The bool comes first as "True" or "False" with no separator, so "True" + "A" + "B"
            // gives "TrueAB".
            return IsInput + SysName + sName;
        }
        public IOPt()
        {
            HEIMPFOIEFEIJIPBBFAHEMOAKHOIMNCOKNDF.MPJECJNINNPALCFJAMIKBDPJGODKPHDOBFFC.SLV0fFIsptsZtjvFft17();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }

}
