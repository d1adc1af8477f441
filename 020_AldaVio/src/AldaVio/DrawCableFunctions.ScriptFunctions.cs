using System;

using AldaVio.Interfaces;
using AldaVio;
using QWhale.Common;
using QWhale.Editor;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Render;
using VectorDraw.Professional.vdFigures;
using QWhale;

namespace AldaVio
{
    #region Script Functions for Compiler version 6.1

    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
    }

    #endregion

}
