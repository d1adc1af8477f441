using System;

using QWhale.Syntax.Engine;
using AldaVio.Interfaces;
using AldaVio;
using QWhale.Preprocessor;
using QWhale.Common;
using QWhale.Editor;
using QWhale.ScriptHelper;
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
