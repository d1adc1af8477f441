// Moved from frmDraw.ForwardingHelpers.cs: a helper of another program (AldaVio.DrawingSupport exists nowhere; nothing calls it). It stays out of the build.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EntitySpaces.Core;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.ProjectFile.DAL;
using AldaVio.ProjectFileFunctions;
using static KFAKOBJPIBPMLNGNAKIJCJBLKKDDNPDPMECG.FLPPAAHEGEBLPHOOADLODEFJONIJGEIGCLGM;
namespace AldaVio
{
    public partial class frmDraw
    {
        internal static object GetDrawingValue(Workspace ws, vdDocument doc, string first, string second)
        {
            return AldaVio.DrawingSupport.DrawingValues.GetValue(ws, doc, first, second);
        }
    }
}
