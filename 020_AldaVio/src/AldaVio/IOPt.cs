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
        public string Conn;
        public gPoint pt;
        public override string ToString()
        {
            // The bool comes first as "True" or "False" with no separator, then the pin when one is
            // set, so "True" + "A" + "B" + "2" gives "TrueAB2" (the key IOPtFromList asks for).
            return IsInput + SysName + sName + Conn;
        }
        public IOPt()
        {
            RuntimeProtection.Bootstrap.Initialize();
            CallObjectConstructor(this);
        }
        /// <summary>
        /// Proxy of the base (object) constructor call; object's constructor does no work.
        /// </summary>
        internal static void CallObjectConstructor(object b)
        {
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
