/*
 * Saves a newly numbered cable from the assign-cable-numbers form and updates both the database
 * and the drawing to match. SaveCable first lets OnBeforeCableNumberSave handlers veto the save,
 * then fills the cable from form state, saves it and reloads it if no GUID came back. It then
 * writes the number and auxiliary text onto the cable figure and, when the cable runs through a
 * sheet pointer, onto the matching figure on the other sheet. After that it deletes
 * unassigned-cable records for the numbered figures, adds system and drawing link rows, and can
 * rebuild conductors from a pinout profile. It raises OnCableAdded only at the end.
 */
using DevExpress.XtraEditors;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System;
using System.Windows.Forms;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using AldaVio.Delegates;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmAssignCableNos : DevExpress.XtraEditors.XtraForm
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveCable()
        {
            DrawCableFunctions drawFunctions = null;
            AldaVio.ProjectFile.DAL.Drawings drawing = null;
            string cableLength = null;
            VectorDraw.Professional.vdFigures.vdPolyline otherCable = null;
            frmDraw dwgForm = null;

            // The args start with Validated set to true, so a save goes ahead unless a handler
            // clears it. If a handler clears it, the method returns false before anything is
            // written.
            this.nextNumberArgs = new QueryNextNumberEventArgs(this.cable);
            this.nextNumberArgs.Action = QueryNextNumberEventArgs.NextNumberAction.UserPressed;
            this.nextNumberArgs.Validated = true;
            _app.OnBeforeCableNumberSave(this.nextNumberArgs);
            if (!this.nextNumberArgs.Validated) return false;
            fmCableInfo.ServerTime();

            //Availability here
            this.cable.Available = false;

            // The stored mask is replaced by the first format's simple mask unless keepCableMask
            // is set and the cable already has a mask. This assumes cableNoFormats has at least
            // one entry.
            if (!this.keepCableMask || string.IsNullOrEmpty(this.cable.CableMask))
                this.cable.CableMask = this.cableNoFormats[0].FormatMaskSimple;
            // Stamps the cable with the current revision of the first ProjectInfo row.
            this.cable.ProjectRevision = _app.DataAccess.ProjectInfoCollection[0].CurrentProjectRevision;

            // Manufacturer, part number and description are copied from the form's controls only
            // when the form is showing cable type details.
            if (this.hasCableTypeDetails)
            {
                this.cable.CableTypeManu = this.cboManufacturer.Text;
                this.cable.CableType = this.cboPartNumber.Text;
                this.cable.CableTypeDesc = this.txtDescription.Text;
            }
            // Runs after the type fields are copied, so ApplyCableDefaults sees the values the
            // user chose.
            ApplyCableDefaults(this.cable);
            if (IsMultiCore)
                this.cable.MultiCore = true;

            drawFunctions = new DrawCableFunctions(_app);
            // Attaching adds the form's cable entity to the collection so that Save writes it.
            this.cablesCollection.AttachEntity(this.cable);
            this.cablesCollection.Save();

            //Save Cable Number History
            _app.Commands.AppendHistory(string.Format(xlate.TR("Created Cable #'{0}'"), this.cable.CableNo));

            // If the save left CableGUID empty, the cable is read back by its number and the
            // form's cable and collection are replaced with the stored row. The GUID is needed
            // later for the figure reference and the link rows. A null lookup ends the method with
            // false after the cable is already saved.
            if (!this.cable.CableGUID.HasValue)
            {
                this.cablesCollection.QueryReset();
                this.cablesCollection = this.cablesCollection.FindByCableNumber(this.cable.CableNo);
                if (this.cablesCollection == null) return false;
                this.cable = (AldaVio.ProjectFile.DAL.Cables)this.cablesCollection[0];
            }

            // The signal type used when drawing comes from the cable's User1 field.
            this.drawInfo.SignalType = this.cable.User1;
            drawFunctions.UpdateCableTextAt(
                _app.ActiveDrawing, this.cableFigure, this.drawInfo, this.cable.CableNo, this.srcIndex, this.destIndex);

            // Despite its name, cableLength holds whichever value AuxTextVar picks for the
            // auxiliary text, not only the length. It stays null when AuxTextVar matches none of
            // the cases below.
            cableLength = null;
            switch (this.drawInfo.AuxTextVar)
            {
                case DrawCableInfo.AuxTextVariables.Length:
                    cableLength = this.cable.Length.ToString();
                    break;
                case DrawCableInfo.AuxTextVariables.User1:
                    if (!string.IsNullOrEmpty(this.cable.User1))
                        cableLength = this.cable.User1;
                    else
                        cableLength = string.Empty;
                    break;
                case DrawCableInfo.AuxTextVariables.IPAddress:
                    // This case writes a fixed literal and reads no cable field.
                    cableLength = "255.255.255.255";
                    break;
                case DrawCableInfo.AuxTextVariables.CircuitNumber:
                    if (string.IsNullOrEmpty(this.cable.CktNo))
                        cableLength = string.Empty;
                    else cableLength = this.cable.CktNo;
                    break;
                case DrawCableInfo.AuxTextVariables.User2:
                    cableLength = string.IsNullOrEmpty(this.cable.User2) ? string.Empty : this.cable.User2;
                    break;
                case DrawCableInfo.AuxTextVariables.User3:
                    cableLength = string.IsNullOrEmpty(this.cable.User3) ? string.Empty : this.cable.User3;
                    break;
                case DrawCableInfo.AuxTextVariables.User4:
                    if (string.IsNullOrEmpty(this.cable.User4))
                        cableLength = string.Empty;
                    else cableLength = this.cable.User4;
                    break;
            }

            // Auxiliary text is drawn only when DisplayAuxText is on, but cableLength is worked
            // out either way because the pointed-sheet branch below reuses it.
            if (this.drawInfo.DisplayAuxText)
                drawFunctions.UpdateAuxCableTextAt(_app.ActiveDrawing, this.cableFigure, this.drawInfo, cableLength, this.srcIndex, this.destIndex);

            //Draw Polyline Cable On designated layer
            drawFunctions.SignalizeItem(this.cableFigure, this.drawInfo, _app.ActiveDrawing, SignalLayers.BaseLayer);
            // Stores the cable GUID string in the figure's extended data, which ties the drawn
            // polyline to its database row.
            XDataFunctions.SetWCDB_REF_1(this.cableFigure, this.cable.CableGUID.ToString());

            otherCable = null;
            drawing = null;
            // The current drawing form is captured here so that focus and ActiveDrawing can be set
            // back to it after the pointed-sheet work.
            dwgForm = (frmDraw)_app.ActiveDrawing.ActionControl.FindForm();
            if (IsPointed)
            {
                // For a cable that leaves the sheet through a pointer, this looks up the polyline
                // that continues it on the linked sheet.
                otherCable = SheetPointerFunctions.GetOtherCable(this.sourcePointer, _app.ActiveDrawing, _app);
                if (otherCable != null)
                {
                    frmDraw pointedForm = (frmDraw)_app.ActiveDrawing.ActionControl.FindForm();
                    drawing = (AldaVio.ProjectFile.DAL.Drawings)pointedForm.DrawingsItem;
                    // On the linked figure the text is placed using -1 as the source index and the
                    // last vertex as the destination index.
                    drawFunctions.UpdateCableTextAt(
                        _app.ActiveDrawing, otherCable, this.drawInfo, this.cable.CableNo, -1, otherCable.VertexList.Count - 1);
                    XDataFunctions.SetWCDB_REF_1(otherCable, this.cable.CableGUID.ToString());
                    if (this.drawInfo.DisplayAuxText)
                        drawFunctions.UpdateAuxCableTextAt(
                            _app.ActiveDrawing, otherCable, this.drawInfo, cableLength, -1, otherCable.VertexList.Count - 1);
                    drawFunctions.SignalizeItem(otherCable, this.drawInfo, _app.ActiveDrawing, SignalLayers.BaseLayer);
                    dwgForm.Focus();
                    // Sets ActiveDrawing back to the document of the form captured above.
                    _app.ActiveDrawing = dwgForm.vdScrollableControl1.BaseControl.ActiveDocument;
                }
                else
                {
                    XtraMessageBox.Show(AldaVio.Translation.xlate.TR("Cable Number Insertion Failed"));
                    // Clearing IsPointed keeps the later pointed-sheet cleanup from running with a
                    // null drawing and a null otherCable.
                    this.IsPointed = false;
                }
            }

            // Now that the figure has a number, any unassigned-cable rows for this drawing and
            // figure handle are deleted.
            AldaVio.ProjectFile.DAL.UnassignedCablesCollection unassignedCables = new AldaVio.ProjectFile.DAL.UnassignedCablesCollection();
            unassignedCables.es.Connection.Name = _app.CurrentProjectConnection.Name;
            unassignedCables.Query.Where(unassignedCables.Query.FKDrawing == this.parent.DrawingsItem.DrawingGUID
                , unassignedCables.Query.Handle == this.cableFigure.Handle.ToString());
            if (unassignedCables.Query.Load())
            {
                _app.Commands.AppendHistory(string.Format(xlate.TR("Removed unassigned cable '{0}'"), this.cableFigure.Handle.ToString()));
                unassignedCables.MarkAllAsDeleted();
                unassignedCables.Save();
            }

            // The same cleanup is repeated for the figure on the linked sheet, matched by that
            // sheet's drawing GUID and that figure's handle.
            if (IsPointed)
            {
                // The same collection is reused for the linked sheet's figure; its query is reset
                // first so the criteria above are not combined with the new ones.
                unassignedCables.QueryReset();
                unassignedCables.Query.Where(unassignedCables.Query.FKDrawing == drawing.DrawingGUID
                    , unassignedCables.Query.Handle == otherCable.Handle.ToString());
                if (unassignedCables.Query.Load())
                {
                    _app.Commands.AppendHistory(string.Format(xlate.TR("Removed pointed unassigned cable '{0}'"), this.cableFigure.Handle.ToString()));
                    unassignedCables.MarkAllAsDeleted();
                    unassignedCables.Save();
                }
            }

            // Resets the shared SystemsCollection query. The lookups below use their own new
            // collections on the project connection.
            _app.DataAccess.SystemsCollection.QueryReset();

            // Link rows are written only when the source system name and the destination system
            // name each match a Systems row. If either lookup finds nothing, this whole section is
            // skipped without a message.
            SystemsCollection sourceSystems = new SystemsCollection();
            sourceSystems.es.Connection.Name = _app.CurrentProjectConnection.Name;
            sourceSystems.QueryReset();
            sourceSystems.Query.Where(sourceSystems.Query.Sysname == this.cable.SRCSys);

            if (sourceSystems.Query.Load())
            {
                SystemsCollection destSystems = new SystemsCollection();
                destSystems.es.Connection.Name = _app.CurrentProjectConnection.Name;
                destSystems.QueryReset();
                destSystems.Query.Where(destSystems.Query.Sysname == this.cable.DestSys);

                if (destSystems.Query.Load())
                {
                    Console.WriteLine(sourceSystems[0].SysNameGUID);
                    Console.WriteLine(destSystems[0].SysNameGUID);
                    Guid sourceSysGuid = sourceSystems[0].SysNameGUID.Value;
                    Console.WriteLine(sourceSysGuid.ToString());
                    Guid destSysGuid = destSystems[0].SysNameGUID.Value;
                    Console.WriteLine(destSysGuid.ToString());

                    _app.Commands.AppendHistory(xlate.TR("Saving system name cable links"));

                    // Two link rows are added that differ only in SysNameID: the first points at
                    // the source system and the second at the destination system. This way the
                    // cable can be found from either system. Both rows are written by the single
                    // Save call below.
                    SysnamesCablesSysnames sysNameCablesNames = this.cable.SysnamesCablesSysnamesCollectionByCableID.AddNew();
                    sysNameCablesNames.CableNumber = this.cable.CableNo;
                    sysNameCablesNames.DestPin = this.cable.DestPin;
                    sysNameCablesNames.DestSys = this.cable.DestSys;
                    sysNameCablesNames.CableID = this.cable.CableGUID;
                    sysNameCablesNames.FigureHandle = this.cableFigure.Handle.ToString();
                    sysNameCablesNames.SrcPin = this.cable.SRCPin;
                    sysNameCablesNames.SrcSys = this.cable.SRCSys;
                    sysNameCablesNames.SysNameID = sourceSysGuid;

                    sysNameCablesNames = this.cable.SysnamesCablesSysnamesCollectionByCableID.AddNew();
                    sysNameCablesNames.CableNumber = this.cable.CableNo;
                    sysNameCablesNames.DestPin = this.cable.DestPin;
                    sysNameCablesNames.DestSys = this.cable.DestSys;
                    sysNameCablesNames.CableID = this.cable.CableGUID;
                    sysNameCablesNames.FigureHandle = this.cableFigure.Handle.ToStringValue();
                    sysNameCablesNames.SrcPin = this.cable.SRCPin;
                    sysNameCablesNames.SrcSys = this.cable.SRCSys;
                    sysNameCablesNames.SysNameID = destSysGuid;
                    this.cable.SysnamesCablesSysnamesCollectionByCableID.Save();

                    //Add Start SC
                    CablesDrawingsCablesCollection cablesDrawingsCablesCollection = new CablesDrawingsCablesCollection();
                    cablesDrawingsCablesCollection.es.Connection.Name = _app.CurrentProjectConnection.Name;
                    CablesDrawingsCables cablesDrawingsCables = cablesDrawingsCablesCollection.AddNew();
                    cablesDrawingsCables.CableID = this.cable.CableGUID;
                    cablesDrawingsCables.CableNo = this.cable.CableNo;
                    cablesDrawingsCables.DestPin = this.cable.DestPin;
                    cablesDrawingsCables.DestSys = this.cable.DestSys;
                    cablesDrawingsCables.DrawingID = this.parent.DrawingsItem.DrawingGUID;
                    cablesDrawingsCables.FigureHandle = this.cableFigure.Handle.ToStringValue();
                    cablesDrawingsCables.SrcPin = this.cable.SRCPin;
                    cablesDrawingsCables.SrcSys = this.cable.SRCSys;
                    cablesDrawingsCablesCollection.Save();
                }
            }

            // The project setting is kept as a string with a default of "False", so it is compared
            // against true.ToString(). Pinout conductors are applied only when that setting
            // matches and a pinout name is set.
            object applyPinout = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "ApplyPinoutOnCableSave", false.ToString(), _app);
            if (object.Equals(applyPinout, true.ToString()) && !string.IsNullOrEmpty(this.PinoutName))
            {
                //Save Cable Conductors
                _app.Commands.AppendHistory(string.Format(xlate.TR("Applying pinout '{0}'"), this.PinoutName));
                // Pinout profile rows are read from the global equipment connection, but
                // conductors are written to the project connection.
                AldaVio.GlobalDataAccess.PinOutProfilesCollection pinOutProfilesCollection = new AldaVio.GlobalDataAccess.PinOutProfilesCollection();
                pinOutProfilesCollection.es.Connection.Name = _app.GlobalEquipmentConnection.Name;
                pinOutProfilesCollection.Query.Where(pinOutProfilesCollection.Query.CablePN == this.PinoutName);

                CableConductorsCollection cableConductorsCollection = new CableConductorsCollection();
                cableConductorsCollection.es.Connection.Name = _app.CurrentProjectConnection.Name;
                AldaVio.ProjectFile.DAL.CableConductors cableConductors = null;
                cableConductorsCollection.Query.Where(cableConductorsCollection.Query.CableID == this.cable.CableGUID);
                // Any conductors the cable already has are deleted first, so applying a pinout
                // again replaces them instead of adding duplicates. If the profile then loads no
                // rows, the cable ends up with no conductors.
                if (cableConductorsCollection.Query.Load())
                {
                    cableConductorsCollection.MarkAllAsDeleted();
                    cableConductorsCollection.Save();
                }

                if (pinOutProfilesCollection.Query.Load())
                {
                    foreach (GlobalDataAccess.PinOutProfiles pinProfile in pinOutProfilesCollection)
                    {
                        // Each profile row becomes one conductor of this cable, stamped with the
                        // cable's GUID and project revision. The remaining fields are copied
                        // directly from the profile row.
                        cableConductors = (AldaVio.ProjectFile.DAL.CableConductors)cableConductorsCollection.AddNew();
                        cableConductors.CableID = this.cable.CableGUID;
                        cableConductors.CablePN = pinProfile.CablePN;
                        cableConductors.ColorCode = pinProfile.ColorCode;
                        cableConductors.Conductor = pinProfile.Conductor;
                        cableConductors.Conn1 = pinProfile.Conn1;
                        cableConductors.Conn1JumperedTo = pinProfile.Conn1JumperedTo;
                        cableConductors.Conn2 = pinProfile.Conn2;
                        cableConductors.Conn2JumperedTo = pinProfile.Conn2JumperedTo;
                        cableConductors.CurrentProjectRevision = this.cable.ProjectRevision;
                        cableConductors.TotalBundlesInLayer = pinProfile.TotalBundlesInLayer;
                        cableConductors.WireTagGuid = pinProfile.WireTagGuid;
                        cableConductors.Gauge = pinProfile.Gauge;
                        cableConductors.CableConductorList = pinProfile.CableConductorList;
                        cableConductors.PairColorCode = pinProfile.PairColorCode;
                        cableConductors.PairNumber = pinProfile.PairNumber;
                        cableConductors.TerminationMethod1 = pinProfile.TerminationMethod1;
                        cableConductors.TerminationMethod2 = pinProfile.TerminationMethod2;
                    }

                    cableConductorsCollection.Save();
                }
            }

            // Subscribers hear about the cable only after the drawing and every database write
            // above have finished. The method returns true at this point even if the system links
            // or pinout were skipped.
            _app.OnCableAdded(new CableAddedEventArgs(_app, this.cable));
            return true;
        }

    }
}
