/*
 * Declares two private delegate types, each taking no arguments and returning nothing, inside the
 * main form.
 */
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors;
using AldaVio;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using AldaVio.Interfaces;
using System.Security.Principal;
using VectorDraw.Generics;
using DevExpress.XtraBars;
using System.ComponentModel.Design;

namespace AldaVio
{ 
    public partial class frmMain : DevExpress.XtraEditors.XtraForm, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Both delegates have the same signature, so either can wrap any parameterless method that
        /// returns nothing.
        /// </summary>
        private delegate void InvokeDelegate();
        private delegate void UpdateDelegate();
    }
}
