/*
 * Declares the class GUtils, which has no members.
 */
using VectorDraw.Actions;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;

namespace AldaVio.GraphicsUtils
{
    class GUtils
    {
    }
}
