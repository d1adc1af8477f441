// Moved from frmDraw.TerminalsAndUnassignedCables.cs: a handler of another program (UnassignDialog, designData, ConnectedForms and ReferencedElementRemovingArgs exist nowhere; nothing wires it). It stays out of the build.
using System;
using System.Windows.Forms;
using VectorDraw.Render;
using VectorDraw.Generics;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Dialogs;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using VectorDraw.Serialize;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional;
using InputBoxes;
namespace AldaVio
{
    public partial class frmDraw
    {
        internal void RemovingReferencedElements(object pSender, AldaVio.ReferencedElementRemovingArgs pRefElemArg)
        {
            // The using block disposes the dialog once its modal loop ends.
            using (UnassignDialog unassignDlg = new UnassignDialog(designData.uData, pRefElemArg, this.application.CurrentProjectConnection.Name))
            {
                unassignDlg.ShowDialog();
            }

            // The cables form is refreshed after the dialog closes, whatever the user chose.
            ConnectedForms.UpdateCablesForm(this.application);
        }
    }
}
