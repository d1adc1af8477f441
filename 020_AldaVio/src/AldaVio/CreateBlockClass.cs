/*
 * Adds to the partial CreateBlock class, which implements ICreateBlock, a nested enum of error
 * codes.
 */
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.GlobalDataAccess;
using CSScriptLibrary;
using VectorDraw.Render;
using VectorDraw.Generics;
using System.Windows.Forms;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        public enum CreateBlockErrors
        {
            /// <summary>
            /// NONE is declared first, so its value is zero and it is the default for any
            /// uninitialized field of this enum.
            /// </summary>
            NONE,
            EMPTY_BLOCKREF_STRING,
            ERR_UNSPECIFIED
        }
    }
}
