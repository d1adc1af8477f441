// Stand-in for VectorDraw.Serialize (VectorDraw Professional CAD engine): the number format the
// engine writes numbers with (invariant, "." decimals). Written from the project's callers.
using System.Globalization;

namespace VectorDraw.Serialize
{
    public static class Activator
    {
        public static NumberFormatInfo GetNumberFormat() => CultureInfo.InvariantCulture.NumberFormat;
    }
}
