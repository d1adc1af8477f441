using System.Security.Cryptography;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Constants;


namespace AldaVio
{
    public partial class Utilities : AldaVio.Interfaces.IUtilities
    {
    }
}
