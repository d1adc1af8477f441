using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;

using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;
using VectorDraw.Serialize;
using CSScriptLibrary;
using System.Data;
using AldaVio.Delegates;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Linq.Expressions;
using VectorDraw.Actions;

namespace AldaVio
{
    public partial class Utilities : IUtilities
    {
        /// <summary>
        /// Updates the project system attribute in the drawing.
        /// </summary>
        /// <param name="ins">The  instance.</param>
        /// <param name="SystemToUpdate">The system to update.</param>
        /// <returns>True if the attributes were written.</returns>
        public bool UpdateSystemInDrawing(vdInsert ins, Systems SystemToUpdate)
        {
            string strSeparator = null;
            bool bUpdated;

            strSeparator = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, "RackElevationSeparator", "-",
                workspace);
            bUpdated = false;

            if (ins != null)
            {
                // Each attribute is written only when its value is present, so an empty or null
                // field leaves whatever value the block already holds rather than blanking it.
                if (!IsNullEmptyDBNull(SystemToUpdate.Sysname))
                    SafeSetAttributeValue(ins,
                        "FUNC", SystemToUpdate.Sysname);

                if (!string.IsNullOrEmpty(SystemToUpdate.Manufacturer))
                    SafeSetAttributeValue(ins,
                        "MANUF", ((AldaVio.ProjectFile.DAL.esSystems)SystemToUpdate).Manufacturer);

                if (!IsNullEmptyDBNull(SystemToUpdate.EquipmentName))
                    SafeSetAttributeValue(ins, "EQUIPMENT TYPE", SystemToUpdate.EquipmentName);

                // Elevation and rack letter are written exclusively: with an elevation the rack
                // letter is folded into "ELEV" (for example "B" + "-" + "12" gives "B-12" with the
                // default separator); only without one is "RACK Letter" set on its own.
                if (!IsNullEmptyDBNull(SystemToUpdate.Elevation))
                {
                    SafeSetAttributeValue(ins,
                        "ELEV", SystemToUpdate.RackLetter + strSeparator + SystemToUpdate.Elevation);
                }
                else if (!string.IsNullOrEmpty(SystemToUpdate.RackLetter))
                {
                    SafeSetAttributeValue(ins, "RACK Letter", SystemToUpdate.RackLetter);
                }

                if (!IsNullEmptyDBNull(SystemToUpdate.SubSystemName))
                    SafeSetAttributeValue(ins,
                        "SUBSYSTEM", SystemToUpdate.SubSystemName);

                if (!string.IsNullOrEmpty(SystemToUpdate.DBRef))
                    SafeSetAttributeValue(ins, "DWGREF", SystemToUpdate.DBRef);

                if (!string.IsNullOrEmpty(SystemToUpdate.User1))
                    SafeSetAttributeValue(ins, "USER1", SystemToUpdate.User1);

                if (!IsNullEmptyDBNull(SystemToUpdate.User2))
                    SafeSetAttributeValue(ins, "USER2", SystemToUpdate.User2);

                if (!IsNullEmptyDBNull(SystemToUpdate.User3))
                    SafeSetAttributeValue(ins, "USER3", SystemToUpdate.User3);

                if (!string.IsNullOrEmpty(SystemToUpdate.User4))
                    SafeSetAttributeValue(ins, "USER4", SystemToUpdate.User4);

                if (!string.IsNullOrEmpty(SystemToUpdate.DeviceDes))
                    SafeSetAttributeValue(ins,
                        "DEVICE DES",
                        SystemToUpdate.DeviceDes);

                if (!IsNullEmptyDBNull(SystemToUpdate.EquipmentName))
                    SafeSetAttributeValue(ins,
                        "PART NUMBER", SystemToUpdate.EquipmentName);

                // The result is true whenever an insert was supplied, even if every field was
                // empty and no attribute changed.
                bUpdated = true;

                // The tooltip is built from the raw fields, so missing values show as blanks
                // rather than being skipped like the attributes above.
                ins.ToolTip = string.Format("Manufacturer: {0} {1}  System Name: {2}",
                    SystemToUpdate.Manufacturer, SystemToUpdate.EquipmentName, SystemToUpdate.Sysname);

                // The insert is labelled with the system's GUID, which ties the drawing block back to
                // its project record.
                ins.Label = SystemToUpdate.SysNameGUID.ToString();
            }

            if (ins != null)
            {
                ins.Invalidate();
                ins.Document.CommandAction.RefreshView();
            }

            // Listeners are notified even when no insert was given, so they fire on every call.
            if (WCGenericEvent != null)
                WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs("Update", ""));

            // The cancel flag is cleared on the way out, so a cancel request applies only to the
            // operation in progress.
            bCancelCurrentOperation = false;
            return bUpdated;
        }

        /// <summary>
        /// Build a project systtem in the drawing
        /// </summary>
        /// <param name="sys">The sys.</param>
        /// <param name="VD">The  document.</param>
        public bool BuildProjectSystemInDrawing(AldaVio.ProjectFile.DAL.Systems sys, vdDocument VD)
        {
            AldaVio.GlobalDataAccess.Equipment equipFromSys = null;

            equipFromSys = GetEquipmentFromSystem(sys);

            return BuildProjectSystemInDrawing(sys, VD, null, equipFromSys, null, false);
        }

        /// <summary>
        /// Build a project system in the drawing at the given location
        /// </summary>
        /// <param name="sys">The sys.</param>
        /// <param name="VD">The  document.</param>
        /// <param name="Location">The starting point.</param>
        public bool BuildProjectSystemInDrawing(AldaVio.ProjectFile.DAL.Systems sys, vdDocument VD, gPoint Location)
        {
            AldaVio.GlobalDataAccess.Equipment equipFromSys = null;

            equipFromSys = GetEquipmentFromSystem(sys);

            return BuildProjectSystemInDrawing(sys, VD, Location, equipFromSys, null, false);
        }

        /// <summary>
        /// Get the global equipment for a project system
        /// </summary>
        /// <param name="sys">The sys.</param>
        /// <returns>The matching global equipment, or null.</returns>
        public AldaVio.GlobalDataAccess.Equipment GetEquipmentFromSystem(AldaVio.ProjectFile.DAL.Systems sys)
        {
            AldaVio.GlobalDataAccess.EquipmentCollection globEquipCol = null;
            AldaVio.GlobalDataAccess.Equipment globEq = null;

            // The shared manufacturer query is reset before the early return, so no filter from an
            // earlier lookup carries over into the next one.
            workspace.DataAccess.GlobalManufacturersCollection.QueryReset();

            if (String.IsNullOrEmpty(sys.Manufacturer))
                return null;

            workspace.DataAccess.GlobalManufacturersCollection.Query.Where(
                    workspace.DataAccess.GlobalManufacturersCollection.Query.ManufacturerName == sys.Manufacturer);

            // Returns null when no manufacturer matches; otherwise only the first match is used,
            // so duplicate manufacturer names resolve to whichever loads first.
            if (!workspace.DataAccess.GlobalManufacturersCollection.Query.Load())
                return null;

            globEquipCol = (AldaVio.GlobalDataAccess.EquipmentCollection)workspace.DataAccess.GlobalManufacturersCollection[0].EquipmentCollectionByFKManufacturer;

            // Equipment is matched by name within that manufacturer only; duplicates again resolve
            // to the first row loaded.
            globEquipCol.Query.Where(globEquipCol.Query.EquipmentName == sys.EquipmentName);

            if (globEquipCol.Query.Load())
            {
                globEq = globEquipCol[0];
                return globEq;
            }

            return null;
        }

        /// <summary>
        /// Builds a project system in the drawing.  Puts information in the drawing that is coming from the 
        /// global database.  
        /// </summary>
        /// <param name="sys">The system.</param>
        /// <param name="VD">The document.</param>
        /// <param name="Location">The starting point.</param>
        /// <param name="equip">The global equipment of the system.</param>
        /// <param name="pi">The display settings.</param>
        /// <param name="SortDisplayOrder">If true, inputs and outputs are sorted by display order.</param>
        public bool BuildProjectSystemInDrawing(AldaVio.ProjectFile.DAL.Systems sys, vdDocument VD, gPoint Location,
            AldaVio.GlobalDataAccess.Equipment equip, DisplayPropertyInfo pi, bool SortDisplayOrder)
        {
            int maxDepth = 0;
            Box fBb = null;
            vdFigure fig = null;
            CreateBlock createblock;

            // Callers may pass null for default display settings, but the shape mode and stock
            // shape number are always forced afterwards, overriding any passed values.
            if (pi == null)
                pi = new DisplayPropertyInfo(PresetModes.DefaultValues);
            pi.ShapeMode = ShapeModes.StockShape;
            pi.StockShapeNumber = 0;

            vdSelection vdSel = new vdSelection();
            createblock = new CreateBlock(workspace);
            createblock.VD = VD;

            // A pending cancel stops the build before anything is changed on the equipment or the
            // drawing.
            if (bCancelCurrentOperation)
                return false;

            if (equip == null)
                return false;

            // Every input and output is marked as selected so the block is built with all of the
            // equipment's connections.
            foreach (AldaVio.GlobalDataAccess.Inputs inputCard in equip.InputsCollectionByFKEquip)
                inputCard.IsSelected = true;
            foreach (AldaVio.GlobalDataAccess.Outputs outputCard in equip.OutputsCollectionByFkEquipment)
                outputCard.IsSelected = true;

            // The sort is set on the equipment's collections themselves, so the order persists for
            // later users of the same equipment object.
            if (SortDisplayOrder)
            {
                equip.InputsCollectionByFKEquip.Sort = "DisplayOrder ASC";
                equip.OutputsCollectionByFkEquipment.Sort = "DisplayOrder ASC";
            }
            else
            {
                equip.InputsCollectionByFKEquip.Sort = "InputName";
                equip.OutputsCollectionByFkEquipment.Sort = "OutputName";
            }

            createblock.CreateBlockInDrawing(true, Location, null, false, pi, sys, equip);

            //Get existing RACK-1 (the drawing's selection of that name, made when it has none)
            vdSel = VD.Selections.FindName("RACK-1");
            if (vdSel == null)
                vdSel = VD.Selections.Add("RACK-1");
            vdSel.Select(VectorDraw.Render.RenderSelect.SelectingMode.NonZero, null);

            // If the new block cannot be found, listeners are told "Rack not found" and false is
            // returned.
            if (vdSel.Count == 0)
            {
                if (Error != null)
                    Error(this, new AldaVio.Delegates.WCGenericEventArgs("Build", "Rack not found"));
                return false;
            }

            // The temporary label is cleared so the next build's lookup finds only its own new
            // block and not this one.
            vdSel[0].Label = "";

            fig = vdSel[0];

            //Get the bounding box of that rack
            if (fig != null)
                fBb = fig.BoundingBox;

            // The max depth is the rack height plus a margin of 5 units, counted only when the
            // rack is taller than one grid spacing; for example a height of 30 with a spacing of
            // 20 gives 35.
            if (fBb.Height > GridSpacing && fBb.Height + 5 > maxDepth)
                maxDepth = (int)fBb.Height + 5;

            // A full regeneration is needed so the new block and its attribute values are
            // displayed.
            VD.ExecuteCommand(VectorDraw.Professional.Constants.CommandNames.ReGenAll, null);

            bCancelCurrentOperation = false;
            return true;
        }


        /// <summary>
        /// Builds the project systems in drawing.
        /// </summary>
        /// <param name="systemsCol">The project systems.</param>
        /// <param name="VD">The AldaVio document to draw them on.</param>
        /// <param name="GridSpacing">The grid spacing</param>
        public bool BuildProjectSystemsInDrawing(AldaVio.ProjectFile.DAL.SystemsCollection systemsCol,
            vdDocument VD, int GridSpacing, int MaxCols, bool PullFromProjectCablesDBOnly,
            gPoint StartingPoint, DisplayPropertyInfo pi, SignalTypesCollection LimitToTheseSignalTypes)
        {
            // This overload always passes false for the final option and forwards every other
            // argument unchanged.
            return BuildProjectSystemsInDrawing(systemsCol, VD, GridSpacing, MaxCols, PullFromProjectCablesDBOnly,
                StartingPoint, pi, LimitToTheseSignalTypes, false);
        }
    }
}
