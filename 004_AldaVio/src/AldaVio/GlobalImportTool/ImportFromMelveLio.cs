/*
 * Copies reference data from an old database into a new one, one table at a time, using
 * EntitySpaces collections on two named connections. Each section reads every old row, adds a new
 * entity, and copies values column by column through the old entity's metadata, matching by
 * property name, then saves the whole collection. Child rows (equipment, inputs, outputs, cable
 * pairs) get their parent link by querying the already saved parent collection in the new
 * database, so the section order matters. Progress goes out through two static events, a static
 * flag allows cancelling between rows, and the per-table counts come back in an
 * ImportReturnResults.
 */
using System;
using System.Linq;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;
using System.Runtime.CompilerServices;
using AldaVio.MelveLio.DAL;
using AldaVio.GlobalImportTool;
namespace AldaVio.GlobalImportTool
{
    public class ImportFromMelveLio
    {
        /// <summary>
        /// Raised once per section with a total of 11 and the section's step index, and once more
        /// at the end with "Done". Every raise is guarded by a null check because invoking an event
        /// with no subscribers throws. The sender is always null.
        /// </summary>
        public static event DALSyncProgressHandler ImportProgressGross;
        /// <summary>
        /// Raised once per copied row with the old table's row count as the total and the row's
        /// index as the current value, so a view can show progress within the current section.
        /// </summary>
        public static event DALSyncProgressHandler ImportProgressFine;

        /// <summary>
        /// Static and shared by all callers. It is checked at the top of every row loop and is
        /// reset to false when an import starts, so setting it before the call has no effect.
        /// </summary>
        public static bool CancelCurrentOperation { get; set; }

        /// <summary>
        /// Runs every section in sequence on the calling thread and returns the counts. On cancel
        /// it returns early: only the sections that already finished have their counts set and
        /// their rows saved.
        /// </summary>
        public static ImportReturnResults ImportMelveLio(esConnectionElement NewConnection, esConnectionElement OldConnection)
        {
            CancelCurrentOperation = false;
            // There are eleven gross steps. ToolProgress is post-incremented, so "Starting Import"
            // reports 0 and "Importing Color Codes" reports 10, which keeps each value below the
            // total of 11.
            int OverallProgress = 11, ToolProgress = 0;
             
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Starting Import"));

            ImportReturnResults ret = new ImportReturnResults();

            // One counter is reused by every section and reset before each one; its final value is
            // that section's count.
            Int32 ImportCount = 0;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Manufacturers"));

            ManufacturersCollection manufacturers = new ManufacturersCollection();
            // The Name chooses which configured connection the collection uses: collections for
            // the new schema use NewConnection, and the Tbl/MelveLio.DAL collections use
            // OldConnection.
            manufacturers.es.Connection.Name = NewConnection.Name;

            TblManufacturersCollection oldManufacturers = new TblManufacturersCollection();
            oldManufacturers.es.Connection.Name = OldConnection.Name;
            // LoadAll reads the whole old table into memory before any copying.
            oldManufacturers.LoadAll();
            foreach (TblManufacturers oldManu in oldManufacturers)
            {
                if (CancelCurrentOperation)
                    return ret;
                Manufacturers manu = manufacturers.AddNew();
                foreach (esColumnMetadata column in oldManu.es.Meta.Columns)
                {
                    // Copies each old column into the property of the same name on the new entity.
                    // The new entity must expose matching property names for the values to land.
                    manu.SetColumn(column.PropertyName, oldManu.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(oldManufacturers.Count,ImportCount, "Importing Manufacturers"));
                ImportCount++;
            }
            // Saving here is needed before the equipment loop, because that loop finds
            // manufacturers with a database query on this collection.
            manufacturers.Save();
            ret.ManufacturersImported = ImportCount;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Equipment"));
            ImportCount = 0;
            EquipmentCollection Equipments = new EquipmentCollection();
            Equipments.es.Connection.Name = NewConnection.Name;
            TblEquipmentCollection OldEquipments = new TblEquipmentCollection();
            OldEquipments.es.Connection.Name = OldConnection.Name;
            OldEquipments.LoadAll();
            foreach (TblEquipment oeq in OldEquipments)
            {
                if (CancelCurrentOperation)
                    return ret;
                // QueryReset removes the previous row's Where clause so that only the current
                // ManufacturerID filters the query. Load then replaces the collection's contents
                // with the matches, so index 0 is the first match.
                manufacturers.QueryReset();
                manufacturers.Query.Where(manufacturers.Query.ManufacturerID == oeq.ManufacturerID);
                // Equipment is only added when its manufacturer is found in the new database. Rows
                // without a match are skipped and not counted.
                if (manufacturers.Query.Load())
                {
                    Equipment eq = Equipments.AddNew();
                    // The new row links to its manufacturer by ManuGUID, while the old row links
                    // by ManufacturerID. The column copy that follows runs after this assignment.
                    eq.FKManufacturer = manufacturers[0].ManuGUID;
                    foreach (esColumnMetadata column in oeq.es.Meta.Columns)
                    {
                        eq.SetColumn(column.PropertyName, oeq.GetColumn(column.PropertyName));
                    }
                    if (ImportProgressFine != null)
                        ImportProgressFine(null, new DALProgressEventArgs(OldEquipments.Count, ImportCount, "Importing Equipment")); 
                    ImportCount++;
                }
            }
            Equipments.Save();
            ret.EquipmentImported = ImportCount;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Inputs"));
            // This section counts from 1 so the message reads "Importing Input 1 of N". For that
            // reason the stored total subtracts 1: with three matched inputs the counter ends at 4
            // and 3 is recorded.
            ImportCount = 1;
            

            InputsCollection Inputs = new InputsCollection();
            Inputs.es.Connection.Name = NewConnection.Name;
            TblInputsCollection oldInputs = new TblInputsCollection();
            oldInputs.es.Connection.Name = OldConnection.Name;
            oldInputs.LoadAll();
            foreach (TblInputs oldInput in oldInputs)
            {
                if (CancelCurrentOperation)
                    return ret;
                // The saved Equipments collection is reused as the lookup. Its query reloads it
                // from the new database with the row whose EquipmentID matches, and index 0
                // supplies the GUID.
                Equipments.QueryReset();
                Equipments.Query.Where(Equipments.Query.EquipmentID == oldInput.EquipmentID);
                if (Equipments.Query.Load())
                {
                    Inputs input = Inputs.AddNew();
                    input.FKEquip = Equipments[0].EquipmentGUID;
                    foreach (esColumnMetadata column in oldInput.es.Meta.Columns)
                    {
                        input.SetColumn(column.PropertyName, oldInput.GetColumn(column.PropertyName));
                    }
                    if (ImportProgressFine != null)
                        ImportProgressFine(null, new DALProgressEventArgs(oldInputs.Count, ImportCount, "Importing Input " + ImportCount + " of " + oldInputs.Count));
                    ImportCount++;
                }
            }
            Inputs.Save();
            ret.InputsImported = ImportCount - 1;
            if(ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Outputs"));
             
            // Counts from 1 like the inputs section, and OutputsImported subtracts 1 again.
            ImportCount = 1;

            OutputsCollection Outputs = new OutputsCollection();
            Outputs.es.Connection.Name = NewConnection.Name;
            TblOutputsCollection oldOutputs = new TblOutputsCollection();
            oldOutputs.es.Connection.Name = OldConnection.Name;
            oldOutputs.LoadAll();
            foreach (TblOutputs oldOutput in oldOutputs)
            {
                if (CancelCurrentOperation)
                    return ret;
                Equipments.QueryReset();
                Equipments.Query.Where(Equipments.Query.EquipmentID == oldOutput.EquipmentID);
                if (Equipments.Query.Load())
                {
                    Outputs output = Outputs.AddNew();
                    output.FkEquipment = Equipments[0].EquipmentGUID;
                    foreach (esColumnMetadata column in oldOutput.es.Meta.Columns)
                    {
                        // Outputs are the only section that skips primary key columns, so the old
                        // key values are not carried over. Every other section copies all columns,
                        // including key columns.
                        if (column.IsInPrimaryKey == false)
                            output.SetColumn(column.PropertyName, oldOutput.GetColumn(column.PropertyName));
                    }
                    if(ImportProgressFine != null)
                        ImportProgressFine(null, new DALProgressEventArgs(oldOutputs.Count, ImportCount, "Importing Output " + ImportCount + " of " + oldOutputs.Count));
                    ImportCount++;
                }
            }
            Outputs.Save();
            ret.OutputsImported = ImportCount - 1;
            if(ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Cable Types"));
             
            
            // Cable types and cable pairs share a single gross step. The pairs section raises no
            // gross event of its own.
            ImportCount = 0;
            CableTypesCollection CablyTypes = new CableTypesCollection();
            CablyTypes.es.Connection.Name = NewConnection.Name;
            TblCableTypesCollection OldCableTypes = new TblCableTypesCollection();
            OldCableTypes.es.Connection.Name = OldConnection.Name;
            OldCableTypes.LoadAll();
            foreach(TblCableTypes  oldCT in OldCableTypes)
            {
                if (CancelCurrentOperation)
                    return ret;
                AldaVio.GlobalDataAccess.CableTypes ct = CablyTypes.AddNew();
                foreach (esColumnMetadata column in oldCT.es.Meta.Columns)
                {
                    ct.SetColumn(column.PropertyName, oldCT.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(OldCableTypes.Count, ImportCount, "Importing Cable Type Master Data"));
                ImportCount++;
            }
            CablyTypes.Save();
            ret.CableTypesImported = ImportCount;

            ImportCount = 0;
            // The pair rows depend on cable types saved just above, which are looked up by
            // CableTypeID through the same QueryReset/Where/Load pattern.
            CablePairsCollection Squeezes = new CablePairsCollection();
            Squeezes.es.Connection.Name = NewConnection.Name;
            TblCablePairsCollection OldSqueeze = new TblCablePairsCollection();
            OldSqueeze.es.Connection.Name = OldConnection.Name;
            OldSqueeze.LoadAll();
            foreach (TblCablePairs oldSqeeze in OldSqueeze)
            {
                if (CancelCurrentOperation)
                    return ret;
                // A pair is only added when its cable type is found in the new database. Pairs
                // without a match are skipped and not counted.
                CablyTypes.QueryReset();
                CablyTypes.Query.Where(CablyTypes.Query.CableTypeID == oldSqeeze.CableTypeID);
                if (CablyTypes.Query.Load())
                {
                    AldaVio.GlobalDataAccess.CablePairs Squeeze = Squeezes.AddNew();
                    // The pair links to its cable type by CableTypeGUID, which is taken from the
                    // row the query reloaded.
                    Squeeze.FKCableType = CablyTypes[0].CableTypeGUID;
                    foreach (esColumnMetadata column in oldSqeeze.es.Meta.Columns)
                    {
                        Squeeze.SetColumn(column.PropertyName, oldSqeeze.GetColumn(column.PropertyName));
                    }
                    if (ImportProgressFine != null)
                        ImportProgressFine(null, new DALProgressEventArgs(OldSqueeze.Count, ImportCount, "Importing Cable Pair Data"));
                    ImportCount++;
                }
            }
            Squeezes.Save();
            ret.CablePairsImported = ImportCount;

            if(ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Connectors"));
             
            
            ImportCount = 0;
            // Connectors, pins, pin-out profiles, signal types and color codes have no parent
            // lookup. Every old row is copied and counted.
            ConnectorsCollection Connectors = new ConnectorsCollection();
            Connectors.es.Connection.Name = NewConnection.Name;
            TblConnectorsCollection OldConnectors = new TblConnectorsCollection();
            OldConnectors.es.Connection.Name = OldConnection.Name;
            OldConnectors.LoadAll();
            foreach (TblConnectors oldCon in OldConnectors)
            {
                if (CancelCurrentOperation)
                    return ret;
                AldaVio.GlobalDataAccess.Connectors con = Connectors.AddNew();
                foreach (esColumnMetadata column in oldCon.es.Meta.Columns)
                {
                    con.SetColumn(column.PropertyName, oldCon.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(OldConnectors.Count, ImportCount, "Importing Connectors"));
                ImportCount++;
            }
            Connectors.Save();
            ret.ConnectorsImported = ImportCount;
            ImportCount = 0;
            if(ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Pin Profiles"));
             
             
            ImportCount = 0;
            PinsCollection Pins = new PinsCollection();
            Pins.es.Connection.Name = NewConnection.Name;
            TblPinsCollection OldPins = new TblPinsCollection();
            OldPins.es.Connection.Name = OldConnection.Name;
            OldPins.LoadAll();
            foreach (TblPins oldco in OldPins)
            {
                if (CancelCurrentOperation)
                    return ret;
                AldaVio.GlobalDataAccess.Pins co = Pins.AddNew();
                foreach (esColumnMetadata column in oldco.es.Meta.Columns)
                {
                    co.SetColumn(column.PropertyName, oldco.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(OldPins.Count, ImportCount, "Importing Pin Profiles"));
                ImportCount++;
            }
            Pins.Save();
            ret.PinsImported = ImportCount;
            ImportCount = 0;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Pin Out Descriptions"));
             
            ImportCount = 0;
            ImportCount = 0;
            PinOutProfilesCollection PinOutProfiles = new PinOutProfilesCollection();
            PinOutProfiles.es.Connection.Name = NewConnection.Name;
            TblPinOutProfilesCollection OldPinOuts = new TblPinOutProfilesCollection();
            OldPinOuts.es.Connection.Name = OldConnection.Name;
            OldPinOuts.LoadAll();
            foreach (TblPinOutProfiles oldpo in OldPinOuts)
            {
                if (CancelCurrentOperation)
                    return ret;
                AldaVio.GlobalDataAccess.PinOutProfiles po = PinOutProfiles.AddNew();
                foreach (esColumnMetadata column in oldpo.es.Meta.Columns)
                {
                    po.SetColumn(column.PropertyName, oldpo.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(OldPinOuts.Count, ImportCount, "Importing Pin Out Descriptions"));
                ImportCount++;
            }
            PinOutProfiles.Save();
            ret.PinOutProfilesImported = ImportCount;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Signal Types"));
             
            ImportCount = 0;
            ImportCount = 0;
            SignalTypesCollection SignalTypes = new SignalTypesCollection();
            SignalTypes.es.Connection.Name = NewConnection.Name;
            // The signal types come from the old DAL's SignalDefault table, which is read here and
            // written as SignalTypes rows in the new database.
            MelveLio.DAL.SignalDefaultCollection OldSignalTypes = new MelveLio.DAL.SignalDefaultCollection();
            OldSignalTypes.es.Connection.Name = OldConnection.Name;
            OldSignalTypes.LoadAll();
            foreach (MelveLio.DAL.SignalDefault oldson in OldSignalTypes)
            {
                if (CancelCurrentOperation)
                    return ret;
                AldaVio.GlobalDataAccess.SignalTypes sson = SignalTypes.AddNew();
                foreach (esColumnMetadata column in oldson.es.Meta.Columns)
                {
                    sson.SetColumn(column.PropertyName, oldson.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(OldSignalTypes.Count, ImportCount, "Importing Signal Types"));
                ImportCount++;
            }
            SignalTypes.Save();
            ret.SignalTypesImported = ImportCount;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing Color Codes"));
             
            ImportCount = 0;
            ImportCount = 0;
            ColorCodesCollection ColorCodes = new ColorCodesCollection();
            ColorCodes.es.Connection.Name = NewConnection.Name;
            TblColorCodesCollection OldColors = new TblColorCodesCollection();
            OldColors.es.Connection.Name = OldConnection.Name;
            OldColors.LoadAll();
            foreach (TblColorCodes tcc in OldColors)
            {
                if (CancelCurrentOperation)
                    return ret;
                AldaVio.GlobalDataAccess.ColorCodes cc = ColorCodes.AddNew();
                foreach (esColumnMetadata column in tcc.es.Meta.Columns)
                {
                    cc.SetColumn(column.PropertyName, tcc.GetColumn(column.PropertyName));
                }
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(OldColors.Count, ImportCount, "Importing Color Codes"));
                ImportCount++;
            }
            ColorCodes.Save();
            ret.ColorCodesImported = ImportCount;
            if(ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress,0, "Done"));
             
             
            if(ImportProgressFine != null)
                ImportProgressFine(null, new DALProgressEventArgs(OverallProgress,0, "Done"));
            // When the method is not cancelled it returns with every count filled in.
            return ret;
        }
    }
}
