/*
 * Handles drawing-side actions for this form. It reverses a selected polyline's vertexes, opens
 * the terminal-assignment dialog for one insert or a selection, and records cables as
 * unassigned-cable rows in the current project database. Both AddUnassignedCable overloads follow
 * the same steps. Each builds a fresh collection bound by name to the application's current
 * project connection, adds one row, fills it, tags it with the current drawing's GUID and saves
 * it.
 */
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
    public partial class frmDraw : System.Windows.Forms.Form, AldaVio.Interfaces.IGlobalDrawingSettingsChanged
        , AldaVio.Interfaces.IIsDirtySaveAndClose
    {
        public frmDraw()
        {
            this.InitializeComponent();
        }


        #region .VectorDraw Code

        /// <summary>
        /// Prompts the user, reads the grip selection and calls Reverse on the vertexes of its
        /// first item if that item is a polyline. Returns that polyline, or null when nothing was
        /// selected or the first item is not a polyline. The prompt is cleared before returning.
        /// </summary>
        public vdPolyline ReverseVertexes()
        {
            vdPolyline curPline = null;
            this.drawingDocument.Prompt(AldaVio.Translation.xlate.TR("Select Polyline"));
            vdSelection sel = this.GetGripSelection(true);

            if (sel.Count > 0)
            {
                if (sel[0] is vdPolyline)
                {
                    curPline = new vdPolyline();
                    // The cast yields the selected entity itself, not a copy, so the reversal acts
                    // on the object held in the drawing.
                    curPline = (vdPolyline)sel[0];

                    if (null != curPline)
                    {
                        curPline.Vertexes.Reverse();
                    }
                    else
                    {
                        XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("Only one polyline need to be selected!"));
                    }
                }
                else
                {
                    XtraMessageBox.Show(this, AldaVio.Translation.xlate.TR("Only polylines need to be selected!"));
                }
            }

            this.drawingDocument.Prompt(null);

            return curPline;
        }


        internal void drawing_ElementDeselect(object sender, VectorDraw.Professional.EventArguments.vdValidEventArgs e)
        {
        }

        internal void drawing_ElementSelect(object sender, VectorDraw.Professional.EventArguments.vdValidEventArgs e)
        {
        }

        internal void InsertRemoved(VectorDraw.Professional.vdFigures.vdInsert insert)
        {
        }

        public virtual void AssignSysNameToTerminal(VectorDraw.Professional.vdFigures.vdInsert insert)
        {
            // Opens frmAssignTerminal modally for a single insert, initialised with the active
            // document of the scrollable control; the call blocks until the dialog closes.
            frmAssignTerminal frm = new frmAssignTerminal(application);
            frm.InitForm(insert, this.vdScrollableControl1.BaseControl.ActiveDocument);
            frm.ShowDialog();
        }

        public virtual void AssignSysNameToTerminal(VectorDraw.Professional.vdCollections.vdSelection sel)
        {
            // Same dialog, initialised with a whole selection instead of one insert.
            frmAssignTerminal frm = new frmAssignTerminal(application);
            frm.InitForm(sel, this.vdScrollableControl1.BaseControl.ActiveDocument);
            frm.ShowDialog();
        }

        #endregion

        


        /// <summary>
        /// Either port may be null, and its fields are then left unset. The cable name comes from
        /// the destination port's Conn. For example, with pdiDst null, only the handle, source
        /// fields and drawing key are filled, and the row has no cable name.
        /// </summary>
        public void AddUnassignedCable(PortDescriptionInfo pdiSrc, PortDescriptionInfo pdiDst
                                       , string handleString)
        {
            UnassignedCablesCollection curCol = new UnassignedCablesCollection();
            // Setting the connection name makes the new row save into the currently open project's
            // database.
            curCol.es.Connection.Name = this.application.CurrentProjectConnection.Name;
            UnassignedCables unassignedCable = curCol.AddNew();

            if (null != pdiDst)
            {
                unassignedCable.DestSys = pdiDst.Sys.Sysname;
                unassignedCable.DestConn = pdiDst.Name;
                // The pin field takes the port's type.
                unassignedCable.DestPin = pdiDst.Type;

                unassignedCable.CableName = pdiDst.Conn;
            }

            unassignedCable.Handle = handleString;

            if (null != pdiSrc)
            {
                unassignedCable.SRCConn = pdiSrc.Name;
                unassignedCable.SRCPin = pdiSrc.Type;
                unassignedCable.SRCSys = pdiSrc.Sys.Sysname;
            }

            // Links the row to the drawing shown in this form.
            unassignedCable.FKDrawing = this.DrawingsItem.DrawingGUID;
            curCol.Save();
        }


        /// <summary>
        /// Copies a cable's source and destination system, connector and pin, its number and its
        /// handle into a new unassigned-cable row for this drawing.
        /// </summary>
        public void AddUnassignedCable(Cables cable)
        {
            // A null or empty handle stops the method before any row is created.
            if (string.IsNullOrEmpty(cable.Handle))
                throw new NullReferenceException("The cable has no handle.");

            UnassignedCablesCollection curCol = new UnassignedCablesCollection();
            curCol.es.Connection.Name = this.application.CurrentProjectConnection.Name;
            UnassignedCables unassignedCable = curCol.AddNew();


            unassignedCable.DestSys = cable.DestSys;
            unassignedCable.DestConn = cable.DestConn;
            unassignedCable.DestPin = cable.DestPin;

            unassignedCable.CableName = cable.CableNo;
            unassignedCable.SRCConn = cable.SRCConn;
            unassignedCable.SRCPin = cable.SRCPin;
            unassignedCable.SRCSys = cable.SRCSys;

            unassignedCable.FKDrawing = this.DrawingsItem.DrawingGUID;

            unassignedCable.Handle = cable.Handle;
            // Save writes the single row added above.
            curCol.Save();
        }



    }
}
