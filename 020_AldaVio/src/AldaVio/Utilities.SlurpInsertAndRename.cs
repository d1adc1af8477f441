namespace AldaVio
{
    using EntitySpaces.Core;
    using InputBoxes;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VectorDraw.Professional.Components;
    using VectorDraw.Professional.vdFigures;
    using VectorDraw.Professional.vdObjects;
    using vdxFcnv;
    using AldaVio;
    using AldaVio.Delegates;
    using AldaVio.GlobalDataAccess;
    using AldaVio.Interfaces;
    using AldaVio.ProjectFile.DAL;
    using AldaVio.Translation;

    /// <summary>
    /// Summary description for Utilities.
    /// </summary>

    public partial class Utilities : IUtilities
    {
        //TR:ed
        /// <summary>
        /// Looks up in the global database the equipment named by the manufacturer and part number of the system behind the given equipment insert.
        /// If either value is missing, the user picks them through the equipment search.
        /// The user is asked for the equipment type, a missing manufacturer is created, and a new global equipment record is created
        /// with the inputs/outputs of the system; its GUID is written to the insert.
        /// </summary>
        /// <param name="ins">The equipment insert to use as the initial information for the search.</param>
        /// <param name="VD">The drawing document the equipment insert belongs to</param>
        /// <returns>True if an equipment record was created, false if no system, manufacturer, part number or equipment type was available.</returns>
        public bool SlurpInsert(vdInsert ins, vdDocument VD)
        {
            Systems sys;
            GlobalDataAccess.Manufacturers manu;
            GlobalDataAccess.Equipment equip;
            global::InputBoxes.InputBoxes inputBox = new global::InputBoxes.InputBoxes();

            if (ins == null) return false;

            string man = "";
            string part = "";

            sys = GetSystemFromInsert(ins, VD);
            if (sys == null) return false;

            man = sys.Manufacturer;
            part = sys.EquipmentName;

            // missing information, so let the user pick it through the search
            if (string.IsNullOrEmpty(man) || string.IsNullOrEmpty(part))
            {
                EquipmentAdvancedSearchSett sett = new EquipmentAdvancedSearchSett(this.workspace);

                // Search results overwrite both values, including one the system already had.
                sett.GetSettFromInsert(out man, out part);

                if (string.IsNullOrEmpty(man))
                    return false;
                if (string.IsNullOrEmpty(part))
                    return false;
            }

            // ask the user what kind of equipment type this will be
            string equipType = (string)inputBox.ShowInputBox("Please enter the equipment type", "Equipment Type", "");
            // Cancelling or leaving the type blank stops before anything is written to the
            // database.
            if (string.IsNullOrEmpty(equipType)) return false;

            // look up the manufacturer name
            GlobalDataAccess.ManufacturersCollection manufacturers = this.workspace.DataAccess.GlobalManufacturersCollection;
            // Resetting drops any earlier filter left on the shared collection; without it the
            // name condition would be combined with a stale query.
            manufacturers.QueryReset();
            manufacturers.Query.Where(manufacturers.Query.ManufacturerName == man);
            manu = null;

            // When several manufacturers share the name, the first loaded one is used.
            if (manufacturers.Query.Load())
            {
                manu = (GlobalDataAccess.Manufacturers)manufacturers[0];
            }
            else
            {
                // create a whole new manufacturer record quickly from this insert
                manu = manufacturers.AddNew();
                // A new manufacturer gets its name as the short name too, since nothing else is
                // known about it.
                manu.ManufacturerName = man;
                manu.ManufacturerID = man;
                manu.EndEdit();
                manufacturers.Save();
            }

            // fill in the new global equipment record and save it
            equip = this.workspace.DataAccess.GlobalEquipmentCollection.AddNew();
            // The new equipment is bound to the manufacturer's GUID, which needs the manufacturer
            // saved just above when it is new.
            equip.FKManufacturer = manu.ManuGUID;
            equip.ManufacturerName = manu.ManufacturerName;
            equip.EquipmentName = part;
            // A system without a description stores an empty string, not null.
            equip.EquipmentDescription = sys.Description ?? string.Empty;
            equip.EquipmentType = equipType;
            equip.EndEdit();
            this.workspace.DataAccess.GlobalEquipmentCollection.Save();

            // copy the inputs
            GlobalDataAccess.InputsCollection inputs = DisplayedSystemInputs(VD, sys.Handle);
            foreach (GlobalDataAccess.Inputs i in inputs)
            {
                // Each input is re-keyed to the saved equipment's GUID before attaching; the
                // equipment must be saved first so the GUID has a value.
                i.FKEquip = equip.EquipmentGUID.Value;
                equip.InputsCollectionByFKEquip.AttachEntity(i);
            }
            equip.InputsCollectionByFKEquip.Save();

            // copy the outputs
            GlobalDataAccess.OutputsCollection outputs = DisplayedSystemOuputs(VD, sys.Handle);
            foreach (GlobalDataAccess.Outputs o in outputs)
            {
                o.FkEquipment = equip.EquipmentGUID.Value;
                equip.OutputsCollectionByFkEquipment.AttachEntity(o);
            }
            equip.OutputsCollectionByFkEquipment.Save();

            // save the equipment reference
            SafeSetAttributeValue(ins, "EquipmentGUID", equip.EquipmentGUID.ToString());
            return true;
        }

        
        /// <summary>
        /// Get a list of all the drawings that are currently open in the MDI.
        /// </summary>
        /// <returns>Return a list of drawings that are currently open in the MDI.</returns>
        public static List<Drawings> GetOpenDrawingsList(Workspace ws)
        {
            List<Drawings> openDrawings = new List<Drawings>();

            foreach (Form innerForm in ws.MainForm.MdiChildren)
                if (innerForm is frmDraw)
                {
                    frmDraw fDraw = (frmDraw)innerForm;

                    // Unlike the instance overload, a drawing not found in the project adds null
                    // to the list.
                    Drawings thisDrawing = ws.DataAccess.DrawingsCollection.GetFromFilePath(fDraw.vdScrollableControl1.BaseControl.ActiveDocument.FileName);
                    openDrawings.Add(thisDrawing);
                }

            return openDrawings;
        }

        /// <summary>
        /// Get a list of all the drawings that are currently open in the MDI.
        /// </summary>
        /// <returns>Return a list of drawings that are currently open in the MDI.</returns>
        public List<Drawings> GetOpenDrawingsList()
        {
            List<Drawings> openDrawings = new List<Drawings>();

            // for each drawing
            foreach (Form innerForm in this.workspace.MainForm.MdiChildren)
            {
                // if this is a drawing form
                if (innerForm is frmDraw)
                {
                    // get the drawing form
                    frmDraw fDraw = (frmDraw)innerForm;

                    // find it in the project
                    Drawings thisDrawing = workspace.DataAccess.DrawingsCollection.GetFromFilePath(fDraw.vdScrollableControl1.BaseControl.ActiveDocument.FileName);

                    // add it
                    if (thisDrawing != null)
                        openDrawings.Add(thisDrawing);
                }
            }
            // return all of the results
            return openDrawings;
        }



        /// <summary>
        /// Request to rename the system
        /// </summary>
        /// <param name="OldSys">Old system</param>
        /// <param name="sNewSysName">New System Name</param>
        /// <param name="sOutMessages">Lists the errors/messages from files that couldn't access, Cables database update</param>
        /// <returns>Success on success, NameAlreadyExists if a system with the new name already exists</returns>
        /// <example>
        /// <code>
        ///   string sOutMessages;
        ///   Systems oldsystem = (Systems)Workspace.DataAccess.SystemsCollection[cbxSystemName.SelectedIndex - 1];
        ///   if (Workspace.Utilities.RenameSysName(oldsystem, txtNewSysName.Text, out sOutMessages))
        /// </code>
        /// </example>
        public RenameSysNameResults RenameSysName(Systems OldSys, string sNewSysName, out string sOutMessages)
        {
            string sOutMessage1;
            string sOutMessage2;
            SystemsCollection systems;

            sOutMessage1 = "";
            sOutMessage2 = "";

            // make sure the new name is not in use yet
            this.workspace.DataAccess.SystemsCollection.QueryReset();
            this.workspace.DataAccess.SystemsCollection.Query.Where(this.workspace.DataAccess.SystemsCollection.Query.Sysname == sNewSysName);

            if (this.workspace.DataAccess.SystemsCollection.Query.Load())
            {
                // Nothing has been changed at this point, so the caller gets a null message with
                // this result rather than an empty string.
                sOutMessages = null;
                return RenameSysNameResults.NameAlreadyExists;
            }

            // update the cables
            sOutMessage1 = UpdateSystemInCablesDB(OldSys, true, sNewSysName);

            // we need to update the systems of the project
            systems = new SystemsCollection();
            // A fresh collection bound to the current project connection, so the renamed system is
            // saved to the project file rather than through the shared data access collections.
            systems.es.Connection.ConnectionString = this.workspace.CurrentProjectConnection.ConnectionString;
            systems.QueryReset();
            systems.Query.Where(systems.Query.SysNameGUID == OldSys.SysNameGUID);

            // When the project has no matching system, the cables have already been renamed above
            // and Success is still returned; only the message reports it.
            if (!systems.Query.Load())
            {
                sOutMessage2 = string.Format("No system {0} found in the project.", OldSys.Sysname);
            }
            else
            {
                // update the drawings to the new sysname
                sOutMessage2 = UpdateSystemInAllDrawings(systems, sNewSysName, GetOpenDrawingsList(this.workspace));

                // The rename is applied to the loaded entities and to OldSys; systems.Save then
                // writes whatever the loaded collection holds.
                OldSys.Sysname = sNewSysName;
                foreach (Systems s in systems)
                    s.Sysname = sNewSysName;

                // save this
                systems.Save();
            }

            sOutMessages = sOutMessage1 + sOutMessage2;
            return RenameSysNameResults.Success;
        }

        /// <summary>
        /// Collects the systems of all drawings in the project.
        /// </summary>
        /// <param name="OpenDrawings">A list of open drawings, whose systems are 'off limits'</param>
        /// <returns>a collection of systems in the drawings, not collecting systems in drawings that are open</returns>
        public SystemsCollection GetSystemsFromAllDrawings(List<Drawings> OpenDrawings)
        {
            SystemsCollection collectSystems = new SystemsCollection();
            SystemsCollection drawingSystems = null;
            // One off-screen document component is reused for every drawing; each open replaces
            // the previous contents.
            vdDocumentComponent comp = new vdDocumentComponent();

            //TR:ed

            this.workspace.DataAccess.DrawingsCollection.QueryReset();
            // All project drawings are reloaded, so the loop sees the current database state
            // rather than an earlier filtered result.
            workspace.DataAccess.DrawingsCollection.LoadAll();

            int iProgress = -1;

            // for each drawing in the database
            foreach (AldaVio.ProjectFile.DAL.Drawings dwg in workspace.DataAccess.DrawingsCollection)
            {
                // The first call passes -1 as the position and each call advances it, so with 5
                // drawings the positions go -1,0,1,2,3 against a maximum of 4; a skipped or
                // unloadable drawing still counts.
                if (Progress != null) this.Progress(this, new ProgressEventArgs(workspace.DataAccess.DrawingsCollection.Count - 1, iProgress++, null));

                // A cancel returns null rather than the systems collected so far.
                if (this.bCancelCurrentOperation)
                    return null;

                // if the file exist
                if (System.IO.File.Exists(dwg.DrawingPath))
                {
                    // if this one is in the collection already, skip it
                    if (OpenDrawings.Contains(dwg))
                        continue;

                    // if the excludeflag is set, skip it
                    if (dwg.ExcludeFromProject == true)
                        continue;

                    // update the message
                    if (this.WCGenericEvent != null) this.WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(EXT.EXT0000994, string.Format(AldaVio.Translation.xlate.TR("Loading of drawing {0} ..."), dwg.DrawingName)));

                    // open the drawing
                    if (!ConversionUtilities.OpenDwg(comp.Document, dwg.DrawingPath.ToString()))
                    {
                        // if it missing
                        if (this.WCGenericEvent != null) this.WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(EXT.EXT0000995, string.Format(AldaVio.Translation.xlate.TR("Unable to load drawing {0}, skipping."),dwg.DrawingName)));
                        continue;
                    }

                    // get the systems from the drawing
                    drawingSystems = GetSystemsFromDrawing(comp.Document);
                    // A drawing that yields no systems is skipped without a message.
                    if (drawingSystems == null)
                        continue;

                    // add all of the systems to the main collection
                    foreach (Systems s in drawingSystems)
                        collectSystems.AttachEntity(s);
                }
                //TR:ED
                else if (!string.IsNullOrEmpty(dwg.DrawingPath) && (this.WCGenericEvent != null))
                    this.WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(EXT.EXT0000996, string.Format(AldaVio.Translation.xlate.TR("Cannot Find Drawing {0} in the drawings directory"), (object)dwg.DrawingPath)));
            }

            // make sure the progress bar ends
            if (this.Progress != null) this.Progress(this, new ProgressEventArgs(100, 0, null));

            // update the message
            if (this.WCGenericEvent != null) this.WCGenericEvent(this, new AldaVio.Delegates.WCGenericEventArgs(EXT.EXT0000997, string.Empty));

            // done
            return collectSystems;
        }
    }
}
