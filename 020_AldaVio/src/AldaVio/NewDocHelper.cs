using System;
using System.Windows.Forms;

using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Generics;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.UndoRedo;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    public class NewDocHelper
    {
        #region Private
        
        /// <summary>
        /// PTF_Schematic module workspace
        /// </summary>
        private Workspace m_ws;
        /// <summary>
        /// text size for textes in output space
        /// </summary>
        private double m_dOutputTextHeight;
        /// <summary>
        /// text size for textes in model space
        /// </summary>
        private double m_dModelTextHeight;
        /// <summary>
        /// text color object
        /// </summary>
        private vdColor m_textcolor;
        
        #endregion
        
        #region Public
        
        /// <summary>
        /// construct schematic module boundaries helper object set's default colors/text heights
        /// </summary>
        /// <param name="ws">workspace</param>
        public NewDocHelper(Workspace ws)
        {
            m_ws = ws;
            m_dOutputTextHeight = .04;
            m_dModelTextHeight = .25;
            m_textcolor = new vdColor(vdColor.ColorType.DeepSkyBlue);
        }
        /// <summary>
        /// construct schematic module boundaries helper object
        /// </summary>
        /// <param name="ws">workspace</param>
        /// <param name="outputHt">text size for textes in output space</param>
        /// <param name="modelHt">text size for textes in model space</param>
        public NewDocHelper(Workspace ws, double outputHt, double modelHt)
        {
            m_ws = ws;
            m_dOutputTextHeight = outputHt;
            m_dModelTextHeight  = modelHt;
            m_textcolor = new vdColor(vdColor.ColorType.DeepSkyBlue);
        }
        public vdColor Color
        {   
            get { return m_textcolor; }
            set { m_textcolor = value; }
        }
        public double OutputTxtHeight
        {
            get { return m_dOutputTextHeight; }
            set { m_dOutputTextHeight = value; }
        }
        public double ModelTextHeight
        {
            get { return m_dModelTextHeight; }
            set { m_dModelTextHeight = value; }
        }
      
        /// <summary>
        /// Creates boundaries of schematic module in a layout
        /// </summary>
        /// <returns>returns false</returns>
        public bool CreateBoundaries()
        {
            return CreateBoundaries("");
        }
        /// <summary>
        /// Creates boundaries of schematic module in a layout
        /// </summary>
        /// <param name="sLayoutName">name of layout is required to create boundaries, empty for all layouts</param>
        /// <returns>returns false</returns>
        public bool CreateBoundaries(string sLayoutName)
        {
            bool result = false;
            vdDocument doc = (vdDocument)m_ws.ActiveDrawing;
            // This opens an undo group that is closed below, so every entity and layer added for
            // all viewports is undone as one step.
            doc.UndoHistory.StoreUndoGroup(true, Strings.CMD_New_Drawing);
            // The active text style is saved here and restored before returning, so the caller's
            // style is unchanged afterwards.
            vdTextstyle storedTxtStyle = doc.ActiveTextStyle;
          
            vdViewport viewport = null;
            vdLayout layout = null;
            
            // An empty name processes every viewport in every layout, and a name processes only
            // that layout's viewports.
            if(sLayoutName == "")
            {
                foreach (vdLayout Object in doc.LayOuts)
                {
                    foreach (vdFigure enti in Object.Entities)
                    {
                        if (enti is vdViewport)
                        {
                            viewport = (enti as vdViewport);
                            //insert Boundaries
                            xcreateBoundaries(viewport, Object.Name);
                        }
                    }
                }
            }
            else
            {
                // If the name matches no layout, nothing is drawn, but the undo group is still
                // opened and closed.
                layout = doc.LayOuts.FindName(sLayoutName);
                if (layout != null)
                {
                    foreach (vdFigure enti in layout.Entities)
                    {
                        if (enti is vdViewport)
                        {
                            viewport = (enti as vdViewport);
                            //insert Boundaries
                            xcreateBoundaries(viewport, layout.Name);
                        }
                    }
                }
            }
            doc.UndoHistory.StoreUndoGroup(false, Strings.CMD_New_Drawing);
            layout = null;
            viewport = null;
            doc.ActiveTextStyle  =  storedTxtStyle;
            return result;
        }
        /// <summary>
        /// Draws boundaries of module in document
        /// </summary>
        /// <param name="viewport">vdViewport object</param>
        /// <param name="layoutName">name of the layout holding the viewport</param>
        /// <returns>returns true</returns>
        private bool xcreateBoundaries(vdViewport viewport, string layoutName)
        {
            // Deleted viewports are skipped and still count as handled.
            if (viewport.Deleted) return true;

            vdDocument doc = (vdDocument)m_ws.ActiveDrawing;
            // When the viewport has a clip object, a clone of it becomes the border instead of a
            // plain rectangle.
            vdPrimary primar = null;
            //Get the clip object of the viewport
            if (viewport.ClipObj != null)
                primar = (vdPrimary)((vdPrimary)viewport.ClipObj).Clone(doc);

            vdRect vRect = new vdRect();
            vdLineType vLate = new vdLineType();
            //! set document for line type
            vLate.SetUnRegisterDocument(doc);
            vLate = (vdLineType)doc.LineTypes.FindName("Continuous");//linetype for the rectangel lines

            // With the default heights the ratio is 0.04 / 0.25 = 0.16, so a viewport 10 units
            // high gets a border 10 / 0.16 = 62.5 units high in model space.
            double ratio = m_dOutputTextHeight / m_dModelTextHeight;
            double top = viewport.Height / ratio;
            double left = viewport.Width / ratio;

            // There is one layer per layout, named from the layout, and it is reused on later
            // calls. Its pen colour is set again each time, so a changed Color applies to the
            // whole layer.
            vdLayer layerToInsert = (vdLayer)doc.Layers.FindName("Boundaries_" + layoutName);
            if (layerToInsert == null) layerToInsert = doc.Layers.Add("Boundaries_" + layoutName);
            layerToInsert.PenColor  =  m_textcolor;

            if (primar == null)
            {
                //! Set the insertion point
                vRect.InsertionPoint = new gPoint(0, 0, 0);
                vRect.Width = left;//Width of the rectangle
                vRect.Height = top;//Height of the rectangle
                vRect.LineType  = vLate;
                vRect.PenColor.ByLayer  =  true;
                vRect.SetUnRegisterDocument(doc);
                //Add the rectangle to the document
                doc.Model.Entities.AddItem(vRect);
                vRect.Layer = layerToInsert;
                vRect.Update();
                vRect.Invalidate();
            }
            else
            {
                vdSelection sel = null;
                sel = doc.Selections.FindName("BoundariesSelection");
                if (sel == null) sel = doc.Selections.Add("BoundariesSelection");
                // The named selection is shared between calls, so it is emptied first. Otherwise
                // figures from earlier viewports would be moved and scaled again.
                sel.RemoveAll();
                vdFigure figrec = (vdFigure)primar;
                figrec.SetUnRegisterDocument(doc);
                figrec.LineType = vLate;
                figrec.Layer = layerToInsert;
                figrec.PenColor.ByLayer = true;
                doc.Model.Entities.AddItem(figrec);
                // The box is read before the move, so its lower-left corner is where the clip
                // figure sits in model space.
                Box clipBox = figrec.BoundingBox;
                sel.AddItem(figrec, false, vdSelection.AddItemCheck.Nochecking);
                // The figure's lower-left corner is moved to the origin and then scaled about the
                // origin by 1/ratio. Its corner stays at (0,0), the same as the plain rectangle.
                gPoint pt = new gPoint(clipBox.Left, clipBox.Bottom);
                //Move the selection to point (0,0)
                doc.CommandAction.CmdMove(sel, pt, new gPoint(0, 0));
                //Scale the selection the 1/ratio
                doc.CommandAction.CmdScale(sel, new gPoint(0, 0), 1 / ratio);
            }

            string strText = "";
            object[] txt = new object[12];
            txt[0] = "Layout: ";
            txt[1] = layoutName;
            txt[2] = ", Scale ";
            txt[3] = doc.lunits.FormatLength(viewport.Width);
            txt[4] = ", Height ";
            txt[5] = doc.lunits.FormatLength(viewport.Height);
            txt[6] = ", Width ";
            txt[7] = m_dOutputTextHeight;
            txt[8] = ", ltscale ";
            txt[9] = ratio;
            txt[10] = ", Tscale ";
            txt[11] = m_dModelTextHeight;
            strText = string.Concat(txt);

            //set the deafult font height for texts
            vdText vTxt = new vdText();
            vTxt.SetUnRegisterDocument(doc);
            vTxt.setDocumentDefaults();
            vTxt.TextString = strText;
            // The caption starts at half the border width, with its top on the border's top edge,
            // so the text hangs down inside the border.
            vTxt.InsertionPoint = new gPoint(left / 2.0, top);
            vTxt.PenColor.ByLayer = true;
            vTxt.Height  =  0.25;
            vTxt.VerJustify   =  VdConstVerJust.VdTextVerTop;
            vTxt.HorJustify = VdConstHorJust.VdTextHorLeft;
            doc.Model.Entities.AddItem(vTxt);
            vTxt.Layer = layerToInsert;
            vTxt.Invalidate();

            // If the layout can't be found, the border and caption stay in model space but the
            // viewport is not re-centred.
            vdLayout layout = (vdLayout)doc.LayOuts.FindName(layoutName);
            if (layout == null) return true;
            doc.ActiveLayOut = layout;
            ((vdLayout)doc.ActiveLayOut).ActiveViewPort = viewport;

            //center the viewport on the boundaries
            Matrix mat = new Matrix();
            // The box is read after the move and scale, so it describes the border as it now lies
            // in model space.
            Box box = (primar != null) ? ((vdFigure)primar).BoundingBox : vRect.BoundingBox;
            gPoint midPoint = box.MidPoint;
            gPoint newCenter = new gPoint();
            mat.TranslateMatrix(viewport.ViewCenter);
            // Translating (midPoint - ViewCenter) by ViewCenter gives the border's midpoint, so
            // the viewport is centred on the border.
            mat.TransformPt(midPoint - viewport.ViewCenter, newCenter);
            viewport.ViewCenter = newCenter;
            Box viewportBox = viewport.BoundingBox;
            viewport.ViewSize = viewport.ViewSize / ratio;
            viewport.ViewSize = viewportBox.Height / ratio;

            ((vdLayout)doc.ActiveLayOut).ActiveViewPort = null;
            m_ws.ActiveDrawing.Redraw(true);
            doc.ActiveLayOut = doc.Model;
            doc.ActiveLayer = (vdLayer)doc.Layers.FindName("0");
          
            return true;
        }
        #endregion
        
     
       
    }
}
