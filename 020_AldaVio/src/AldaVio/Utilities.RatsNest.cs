/*
 * Draws a rats-nest view of a cable list by linking each cable's source and destination connection
 * points with a straight two-vertex polyline on the active layout of the drawing, optionally
 * tagging both ends with the cable number. Points come from the Ptslookup table, which
 * FillPtsLookUp rebuilds from the drawing before any lookup. IOPtFromList reads that table with
 * keys built from the input flag, system name and pin name. Cables with missing or unmatched
 * endpoints are skipped and described in the returned text. Progress and info events report the
 * work, and the shared cancel flag can stop the loop early.
 */
using System;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using EntitySpaces.Core;
using System.Windows.Forms;
using VectorDraw.Professional.Constants;
using VectorDraw.Generics;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdPrimaries;

namespace AldaVio
{
    public partial class Utilities
    {
        /// <summary>
        /// Returns the accumulated problem text, which stays empty when every cable was drawn.
        /// Lines already added before a cancel or a skipped cable stay in the layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string RatsNest(CablesCollection cablesCol, vdDocument VD, bool DisplayCableNos)
        {
            string ProblemCableNos = String.Empty;
            gPoint SourcePoint, DestPoint;
            vdPolyline RatsNestLine;
            Vertexes VerXTemp;
            int iTotalCables = 0;
            vdText TagInfo;
            DrawCableFunctions drawCables;
            string strLongestArea;
            DrawCableInfo DetailsToSave;
            int progress = -1;
            string[] ShortCable;

            drawCables = new DrawCableFunctions(this.workspace);

            strLongestArea = String.Empty;

            // The lookup must be refreshed from VD first, since every IOPtFromList call below
            // reads only that cached table.
            FillPtsLookUp(VD, true);

            if (WCGenericEvent != null)
                WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(LanguageStrRepo.Strings.Info, LanguageStrRepo.Strings.ProcRatsNest));

            // An empty collection only raises the info message. The loop then does nothing and an
            // empty string is returned.
            if (cablesCol.Count == 0)
            {
                if (WCGenericEvent != null)
                    WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(LanguageStrRepo.Strings.Info, LanguageStrRepo.Strings.NoCablesToRatsNest));
            }

            foreach (Cables crItem in cablesCol)
            {
                // Checked before each cable, so a cancel stops at a cable boundary and never
                // leaves a half-built line.
                if (bCancelCurrentOperation) break;
                if (Progress != null)
                    Progress(this, new ProgressEventArgs(cablesCol.Count - 1, progress++, "Draw Rats Nest For Cable No " + crItem.CableNo));

                // Source fields are checked before destination ones. Each failure uses continue,
                // so a cable bad on both sides records only its first problem.
                if (String.IsNullOrEmpty(crItem.SRCPin) || String.IsNullOrEmpty(crItem.SRCSys))
                {
                    ProblemCableNos += LanguageStrRepo.Strings.DVLessCableNoPostFix;
                    continue;
                }

                // The source side is looked up with IsInput false and the destination side with
                // true, so the two ends match different key sets in the lookup.
                SourcePoint = IOPtFromList(crItem.SRCSys, crItem.SRCPin, false);
                if (SourcePoint == null)
                {
                    // Appends prior text, the not-found tag, system, ":", pin and separator. For
                    // system "S1" and pin "P3" this adds tag + "S1:P3" + separator.
                    ShortCable = new string[6];

                    ShortCable[0] = ProblemCableNos;
                    ShortCable[1] = LanguageStrRepo.Strings.IOPtNotFoundTag;
                    ShortCable[2] = crItem.SRCSys;
                    ShortCable[3] = ":";
                    ShortCable[4] = crItem.SRCPin;
                    ShortCable[5] = LanguageStrRepo.Strings.ProblemCableSeparator;

                    ProblemCableNos = String.Concat(ShortCable);
                    continue;
                }

                if (String.IsNullOrEmpty(crItem.DestSys) || String.IsNullOrEmpty(crItem.DestPin))
                {
                    ProblemCableNos += LanguageStrRepo.Strings.BrokenCableInfoErr;
                    continue;
                }

                DestPoint = IOPtFromList(crItem.DestSys, crItem.DestPin, true);
                if (DestPoint == null)
                {
                    ShortCable = new string[6];

                    ShortCable[0] = ProblemCableNos;
                    ShortCable[1] = LanguageStrRepo.Strings.IOPtNotFoundTag;
                    ShortCable[2] = crItem.DestSys;
                    ShortCable[3] = ":";
                    ShortCable[4] = crItem.DestPin;
                    ShortCable[5] = LanguageStrRepo.Strings.ProblemCableSeparator;

                    ProblemCableNos = String.Concat(ShortCable);
                    continue;
                }

                // Vertex 0 is the source and vertex 1 the destination. The cable-number tags below
                // rely on this order.
                VerXTemp = new Vertexes();
                VerXTemp.Add(SourcePoint);
                VerXTemp.Add(DestPoint);

                RatsNestLine = new vdPolyline();
                // Ties the new figure to VD and applies the document defaults before it is given
                // geometry and added to the layout.
                RatsNestLine.SetUnRegisterDocument(VD);
                RatsNestLine.setDocumentDefaults();

                RatsNestLine.VertexList = VerXTemp;

                // Stores the cable GUID in the line's extended data, linking the drawn line back
                // to its cable record.
                XDataFunctions.SetWCXD(RatsNestLine, LanguageStrRepo.Strings.CableInfoXD, crItem.CableGUID.ToString(), "", "", "", "", "", "", workspace.CurrentProjectLocation.ProjectName);
                RatsNestLine.ToolTip = String.Format(LanguageStrRepo.Strings.RatsNestDetails,
                                        crItem.CableNo,
                                        crItem.SRCSys,
                                        crItem.SRCPin,
                                        crItem.DestSys,
                                        crItem.DestPin);

                // Carries the GUID and both endpoints into SignalizeItem for the line and its
                // tags. Its ToString also becomes the line's Label at the end.
                DetailsToSave = new DrawCableInfo();
                DetailsToSave.CableGUID = crItem.CableGUID;
                DetailsToSave.StartPoint = SourcePoint;
                DetailsToSave.EndPoint = DestPoint;

                drawCables.SignalizeItem(RatsNestLine, DetailsToSave, workspace.ActiveDrawing, SignalLayers.BaseLayer);
                DrawCableFunctions.SetLineType(VD, RatsNestLine, LanguageStrRepo.Strings.RatsNestLineType, LanguageStrRepo.Strings.RatsNestLineTypeFile);

                // The figure is added to the layout before Update, so it is recalculated as part
                // of the document.
                VD.ActiveLayOut.Entities.AddItem(RatsNestLine);
                RatsNestLine.Update();
                iTotalCables++;

                // One tag per end, both bottom-justified at height 0.25. The source tag is
                // left-justified so its text runs away from the start point. The destination tag
                // is right-justified so its text ends at the end point.
                if (DisplayCableNos)
                {
                    TagInfo = new vdText();
                    TagInfo.SetUnRegisterDocument(VD);
                    TagInfo.setDocumentDefaults();

                    TagInfo.InsertionPoint = VerXTemp[0];
                    TagInfo.Height = 0.25;
                    // Records the line's handle in the tag's extended data so the tag can be
                    // traced back to its line.
                    XDataFunctions.SetWCXD(TagInfo, LanguageStrRepo.Strings.CableNoXD, "", "", "", "", RatsNestLine.Handle.ToStringValue(), "", "", workspace.CurrentProjectLocation.ProjectName);

                    TagInfo.TextString = crItem.CableNo;
                    TagInfo.HorJustify = VdConstHorJust.VdTextHorLeft;
                    TagInfo.VerJustify = VdConstVerJust.VdTextVerBottom;

                    VD.ActiveLayOut.Entities.AddItem(TagInfo);

                    // Builds "sourceTagHandle:destTagHandle", reading each handle after that tag
                    // has been added to the layout.
                    strLongestArea = TagInfo.Handle.ToStringValue() + ":";

                    drawCables.SignalizeItem(TagInfo, DetailsToSave, VD, SignalLayers.CableNO);

                    TagInfo.Invalidate();

                    TagInfo = new vdText();
                    TagInfo.SetUnRegisterDocument(VD);
                    TagInfo.setDocumentDefaults();

                    TagInfo.InsertionPoint = VerXTemp[1];
                    TagInfo.TextString = crItem.CableNo;
                    XDataFunctions.SetWCXD(TagInfo, LanguageStrRepo.Strings.CableNoXD, "", "", "", "", RatsNestLine.Handle.ToStringValue(), "", "", workspace.AppVersion);

                    TagInfo.HorJustify = VdConstHorJust.VdTextHorRight;
                    TagInfo.VerJustify = VdConstVerJust.VdTextVerBottom;
                    TagInfo.Height = 0.25;
                    TagInfo.Update();

                    drawCables.SignalizeItem(TagInfo, DetailsToSave, VD, SignalLayers.CableNO);

                    VD.ActiveLayOut.Entities.AddItem(TagInfo);

                    strLongestArea += TagInfo.Handle.ToStringValue();

                    TagInfo = null;
                }

                // Attaches the collected tag handles to the line as its association data.
                XDataFunctions.SetWCASSOC(RatsNestLine, strLongestArea);
                RatsNestLine.Label = DetailsToSave.ToString();
            }

            // Cleared here so a cancel does not carry over into the next operation.
            bCancelCurrentOperation = false;
            if (Progress != null)
                Progress(this, new ProgressEventArgs(100, 0, null));

            if (WCGenericEvent != null)
                WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(LanguageStrRepo.Strings.Info, ""));

            return ProblemCableNos;
        }

        
        /// <summary>
        /// Scans the insert's attributes in order and returns the first grip point of the first one
        /// whose value equals CP. Input points also need "$" in the attribute's text, and output
        /// points need "*". Returns null when nothing matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public gPoint GetCPPointFromAttribTextString(string CP, vdInsert Insert, bool IsInput)
        {
            for (int counter = 0; counter <= Insert.Attributes.Count - 1; counter++)
            {
                if (IsInput)
                {
                    if (Insert.Attributes[counter].ValueString == CP.ToString() && Insert.Attributes[counter].TextString.Contains("$"))
                        return (gPoint)((vdAttrib)Insert.Attributes[counter]).GetGripPoints()[0];
                }
                else
                {
                    if (Insert.Attributes[counter].ValueString == CP.ToString() && Insert.Attributes[counter].TextString.Contains("*"))
                        return (gPoint)((vdAttrib)Insert.Attributes[counter]).GetGripPoints()[0];
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public gPoint IOPtFromList(string SysName, string IOName, bool IsInput)
        {
            // Concatenating a bool gives "True" or "False". For example, false, "A" and "1" give
            // the key "FalseA1", so source and destination entries never collide.
            var strSearchKey = IsInput + SysName + IOName;
            var bTempCT = Ptslookup.ContainsKey(strSearchKey);

            // ContainsKey guards the indexer, so an unknown point yields null instead of throwing.
            return bTempCT ? Ptslookup[strSearchKey].pt : null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReRouteCables(vdDocument VD)
        {
            ReRouteCables(VD, -1);
        }
    }

 }
