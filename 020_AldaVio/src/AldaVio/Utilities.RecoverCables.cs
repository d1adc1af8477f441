/*
 * Writes database cable data back into a drawing. Each cable read from the drawing that has both
 * source and destination system and pin set is matched to a database row, and it takes the row's
 * cable number and GUID. Polylines carrying CableName XData get their labels redrawn through
 * DrawCableFunctions, with an optional auxiliary text taken from the row. Other cables go to
 * UpdateCableInDWG, which rewrites the vdText items found near the polyline's two ends. Both
 * methods use the named selection WCSelection and the bCancelCurrentOperation flag, which the loop
 * checks and UpdateCableInDWG clears.
 */
using System;
using AldaVio.ProjectFile.DAL;
using AldaVio.Delegates;
using AldaVio.Interfaces;
using EntitySpaces.Interfaces;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections; 
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        /// <summary>
        /// Returns false when the drawing yields no cable collection or the run is cancelled, and
        /// true once every cable has been visited; cables that can't be matched are skipped without
        /// any message.
        /// </summary>
        public bool RecoverCablesFromDatabseIntoDrawing(vdDocument VD)
        {
            CablesCollection cables;
            vdSelection sel;

            vdFilterObject fo = new vdFilterObject();

            // Makes Model the active layout before any selection is made.
            vdLayout layOut = (vdLayout)VD.LayOuts.FindName("Model");
            VD.ActiveLayOut = layOut;

            fo.Types.AddItem("vdText");

            // WCSelection is created on first use, then filled through the filter with the
            // drawing's vdText items.
            sel = VD.Selections.FindName("WCSelection");
            if (sel == null)
            {
                VD.Selections.Add("WCSelection");
                sel = VD.Selections.FindName("WCSelection");
            }
            sel.FilterSelect(fo);

            cables = this.GetCablesFromDrawing(VD);
            if (cables == null)
                return false;

            int numTexts=0;

            if (WCGenericEvent != null)
                WCGenericEvent(this, new WCGenericEventArgs("Info", MessageManager.GetMessage("RecoveringCableInfo")));

            foreach (Cables c in cables)
            {
                if (bCancelCurrentOperation)
                    return false;

                // The maximum is Count - 1 and the counter is post-incremented, so three cables
                // report 0, 1 and 2 against a maximum of 2.
                if (Progress != null)
                    Progress(this, new ProgressEventArgs(cables.Count - 1, numTexts++, null));

                // The shared collection is reset for every cable so the previous cable's Where
                // clause and rows don't carry over.
                workspace.DataAccess.CablesCollection.QueryReset();
                CablesCollection query = workspace.DataAccess.CablesCollection;
                query.Query.es.DefaultConjunction = esConjunction.And;

                //Sem as duas pontas completas nao ha como localizar o cabo no banco
                if (string.IsNullOrEmpty(c.SRCSys)) continue;
                if (string.IsNullOrEmpty(c.SRCPin)) continue;
                if (string.IsNullOrEmpty(c.DestSys) || string.IsNullOrEmpty(c.DestPin)) continue;

                // All four endpoint fields must match; when several rows match, only the first row
                // is used below.
                query.Query.Where(query.Query.SRCSys == c.SRCSys, query.Query.SRCPin == c.SRCPin, query.Query.DestSys == c.DestSys, query.Query.DestPin == c.DestPin);
                if (!query.Query.Load()) continue;

                c.CableNo = query[0].CableNo;
                c.DBRef = query[0].CableGUID.ToString();

                vdFigure fig = (vdFigure)VD.FindFromHandle(new vdHandle(c.Handle), typeof(vdPolyline));

                // A handle that doesn't resolve to a polyline is passed to UpdateCableInDWG, and
                // the loop moves on.
                if (!(fig is vdPolyline))
                {
                    UpdateCableInDWG(VD, c, sel);
                    continue;
                }


                vdPolyline pline = (vdPolyline)fig;
                string xdata = (string)pline.GetXData("CableName");
                // Without CableName XData there are no DrawCableInfo settings to redraw with, so
                // only the texts near the ends are updated.
                if (string.IsNullOrEmpty(xdata))
                {
                    UpdateCableInDWG(VD, c, sel);
                    continue;
                }

                DrawCableInfo info = new DrawCableInfo(xdata);
                if (info == null) continue;

                DrawCableFunctions dcf = new DrawCableFunctions(workspace);

                DrawCableInfo.AuxTextVariables textToUse;
                string auxText=null;

                // Redraws the cable number over the whole polyline, from vertex 0 to the last
                // vertex.
                dcf.UpdateCableTextAt(VD, pline, info, c.CableNo, 0, pline.VertexList.Count - 1);

                if (!info.DisplayAuxText) continue;

                auxText = null;
                textToUse = info.AuxTextVar;

                // Picks the auxiliary text from the matched row; a setting not listed here leaves
                // auxText null.
                switch (textToUse)
                {
                    case DrawCableInfo.AuxTextVariables.User1:
                        auxText = query[0].User1;
                        break;

                    case DrawCableInfo.AuxTextVariables.Length:
                        auxText = query[0].Length.ToString();
                        break;

                    case DrawCableInfo.AuxTextVariables.User2:
                        auxText = query[0].User2;
                        break;

                    case DrawCableInfo.AuxTextVariables.User3:
                        auxText = (string)query[0].User3;
                        break;

                    case DrawCableInfo.AuxTextVariables.User4:
                        auxText = query[0].User4;
                        break;
                }

                dcf.UpdateAuxCableTextAt(VD, pline, info, auxText, 0, pline.VertexList.Count - 1);
            }


            VD.RegenMode=false;

            // Reports a final value of 100 once the loop has finished.
            if (Progress != null) Progress(this, new ProgressEventArgs(100, 0, null));

            if (WCGenericEvent != null)
                WCGenericEvent(this, new WCGenericEventArgs("Done", String.Empty));

            return true;
        }

            
        /// <summary>
        /// Returns false when the handle doesn't resolve to a polyline; otherwise it sets the
        /// polyline's tooltip and label, rewrites every vdText found near its first and last
        /// vertices, and returns true.
        /// </summary>
        public bool UpdateCableInDWG(vdDocument VD, Cables cable, vdSelection selTexts)
        {
            //Seleciona o componente a ser alterado
            vdPolyline pline;
            vdFigure tFigure = (vdFigure)VD.FindFromHandle(new vdHandle(cable.Handle), typeof(vdPolyline));


            if (tFigure == null) return false;
            if (!(tFigure is vdPolyline)) return false;
            pline = (vdPolyline)tFigure;

            pline.ToolTip = MessageManager.GetMessage("CableName") + cable.CableNo;
            pline.Label = cable.DBRef;

            vdText txt;
            gPoint pt = null;
            gPoint p1 = null;

            //Calcula o ponto para selecionar os textos/atributos
            pt = (gPoint)pline.VertexList[0];
            p1 = (gPoint)pline.VertexList[pline.VertexList.Count - 1];

            //Guarda os textos encontrados
            vdSelection found;
            found = VD.Selections.FindName("WCSelection");
            if (found == null) found = VD.Selections.Add("WCSelection");
            // Clearing WCSelection drops what the caller put in it, so it ends up holding only the
            // texts near this cable's ends.
            found.RemoveAll();

            vdFilterObject FilterObject;
            vdSelection texts;

            // WCSel is scratch space for each end's window selection and is emptied before each
            // use.
            texts = VD.Selections.FindName("WCSel");
            texts.RemoveAll();

            // The window is 4 units wide and 0.2 high around the vertex; a start vertex at (10, 5)
            // gives corners (8, 4.9) and (12, 5.1).
            gPoints p = new gPoints();
            p.Add(new gPoint(pt.x - 2, pt.y - 0.1));
            p.Add(new gPoint(pt.x + 2, pt.y + 0.1));

            texts.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, p);
            FilterObject = new vdFilterObject();
            FilterObject.Types.AddItem("vdText");
            texts.ApplyFilter(FilterObject);

            foreach (vdFigure text in texts)
            {
                found.AddItem(text, false, vdSelection.AddItemCheck.Nochecking);
            }

            texts = VD.Selections.FindName("WCSel");
            texts.RemoveAll();

            p.Clear();
            p.Add(new gPoint(p1.x - 2, p1.y - 0.1));
            p.Add(new gPoint(p1.x + 2, p1.y + 0.1));

            texts.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, p);
            texts.ApplyFilter(FilterObject);

            foreach (vdFigure text in texts)
            {
                // Failures while adding a text from the end window are ignored, so one item can't
                // stop the rest.
                try
                {
                    found.AddItem(text, false, vdSelection.AddItemCheck.Nochecking);
                }
                catch
                {
                }
            }

            foreach (vdFigure t in found)
            {
                txt = (vdText)t;
                if (txt == null) continue;

                txt.TextString = cable.CableNo;
                txt.ToolTip = MessageManager.GetMessage("CableName") + cable.CableNo;
                txt.Label = cable.DBRef;
                // Links the text to its cable polyline by storing the polyline handle as CableName
                // XData.
                txt.SetXData("CableName", pline.Handle.ToStringValue());
                txt.UpdateFromModel();
            }

            // Clears the cancel flag that the recovery loop checks before each cable.
            bCancelCurrentOperation = false;

            return true;
        }

    }
}
