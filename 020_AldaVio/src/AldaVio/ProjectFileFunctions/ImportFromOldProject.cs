using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFileFunctions
{
    /// <summary>
    /// Copies an old-format project (the tbl* tables) into a new project database, one table at a
    /// time, in a fixed order. Columns are copied where both tables have a column of that name; the
    /// new Guid keys are made here, and the old integer keys are mapped to them so that circuits,
    /// cables, conductors and format details keep their relations. Project info comes first so
    /// that the rows holding a ProjectID point at it.
    /// </summary>
    public class ImportFromOldProject
    {
        public static event DALSyncProgressHandler ImportProgressGross;
        public static event DALSyncProgressHandler ImportProgressFine;

        /// <summary>
        /// Polled once per source row. Setting it makes the import return early with the counts
        /// gathered so far; the table in progress is not saved.
        /// </summary>
        public static bool CancelCurrentOperation { get; set; }

        delegate void RowMapper(esEntity oldRow, esEntity newRow);

        // The number of gross steps and the step reached, passed to the gross progress handler.
        static int OverallProgress, ToolProgress;
        static string OldConnectionName, NewConnectionName;

        /// <summary>
        /// Both connections are used only by name. They may name the same database when the old
        /// tables sit next to the new ones.
        /// </summary>
        public static ImportReturnResults ImportOld(esConnectionElement NewConnection, esConnectionElement OldConnection)
        {
            CancelCurrentOperation = false;
            OverallProgress = 23;
            ToolProgress = 0;
            NewConnectionName = NewConnection.Name;
            OldConnectionName = OldConnection.Name;
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Starting Import"));

            ImportReturnResults ret = new ImportReturnResults();
            Guid projectID = Guid.Empty;
            ret.ProjectInfoImported = Copy(new TblProjectSummaryCollection(), new ProjectInfoCollection(), "Project Info",
                (o, n) => { if (projectID == Guid.Empty) projectID = ((ProjectInfo)n).ProejctInfoGUID.Value; });
            if (CancelCurrentOperation) return ret;
            ret.AccountInfoImported = Copy(new TblAccountInfoCollection(), new AccountInfoCollection(), "Account Info",
                (o, n) => SetProject(n, "ProjectID", projectID));
            if (CancelCurrentOperation) return ret;
            ret.RevisionsImported = Copy(new TblRevCounterCollection(), new ProjectRevisionsCollection(), "Revisions",
                (o, n) =>
                {
                    TblRevCounter rev = (TblRevCounter)o;
                    ProjectRevisions newRev = (ProjectRevisions)n;
                    newRev.RevisionName = rev.RevShort;
                    newRev.RevisionDescription = rev.RevLong;
                    newRev.RevisionDate = rev.Date;
                    SetProject(n, "ProjectID", projectID);
                });
            if (CancelCurrentOperation) return ret;
            ret.DrawingsImported = Copy(new TblDrawingsCollection(), new DrawingsCollection(), "Drawings",
                (o, n) => SetProject(n, "ProjectID", projectID));
            if (CancelCurrentOperation) return ret;
            ret.SystemsImported = Copy(new TblSystemsCollection(), new SystemsCollection(), "Systems", null);
            if (CancelCurrentOperation) return ret;

            Dictionary<int, Guid> circuits = new Dictionary<int, Guid>();
            ret.CircuitsImported = Copy(new TblCktCollection(), new CircuitsCollection(), "Circuits",
                (o, n) => circuits[((TblCkt)o).CktID.Value] = ((Circuits)n).CktGUID.Value);
            if (CancelCurrentOperation) return ret;
            Dictionary<int, Guid> cables = new Dictionary<int, Guid>();
            ret.CablesImported = Copy(new TblCablesCollection(), new CablesCollection(), "Cables",
                (o, n) =>
                {
                    TblCables cable = (TblCables)o;
                    Guid ckt;
                    int oldCkt;
                    cables[cable.CableID.Value] = ((Cables)n).CableGUID.Value;
                    // The old cable names its circuit by the circuit's number as text.
                    if (int.TryParse(cable.CktID, out oldCkt) && circuits.TryGetValue(oldCkt, out ckt))
                        ((Cables)n).CktID = ckt;
                });
            if (CancelCurrentOperation) return ret;
            ret.CableConductorsImported = Copy(new TblCableConductorsCollection(), new CableConductorsCollection(), "Cable Conductors",
                (o, n) =>
                {
                    Guid cable;
                    if (((TblCableConductors)o).CableID.HasValue && cables.TryGetValue(((TblCableConductors)o).CableID.Value, out cable))
                        ((CableConductors)n).CableID = cable;
                });
            if (CancelCurrentOperation) return ret;
            ret.NamedPathsImported = Copy(new TblNamedPathsCollection(), new NamedPathsCollection(), "Named Paths", null);
            if (CancelCurrentOperation) return ret;

            // A format detail names its format by the master's FormatName.
            Dictionary<string, Guid> formats = new Dictionary<string, Guid>();
            ret.CableNoFormatsImported = Copy(new TblCableNoFormatMasterCollection(), new CableNoFormatMasterCollection(), "Cable No Formats",
                (o, n) => { if (((TblCableNoFormatMaster)o).FormatName != null) formats[((TblCableNoFormatMaster)o).FormatName] = ((CableNoFormatMaster)n).FormatGUID.Value; });
            if (CancelCurrentOperation) return ret;
            ret.CableNoFormatDetailsImported = Copy(new TblCableNoFormatDetailCollection(), new CableNoFormatDetailCollection(), "Cable No Format Details",
                (o, n) =>
                {
                    Guid format;
                    if (((TblCableNoFormatDetail)o).CableFormat != null && formats.TryGetValue(((TblCableNoFormatDetail)o).CableFormat, out format))
                        ((CableNoFormatDetail)n).FKCableFormatMaster = format;
                });
            if (CancelCurrentOperation) return ret;
            ret.SignalTypesImported = Copy(new TblSignalTypeCollection(), new ProjectSignalTypesCollection(), "Signal Types", null);
            if (CancelCurrentOperation) return ret;
            ret.TodoImported = Copy(new TblTodoCollection(), new TodoListCollection(), "Todo List",
                (o, n) => SetProject(n, "ProjectID", projectID));
            if (CancelCurrentOperation) return ret;
            ret.BOMMastersImported = Copy(new TblBOMMasterCollection(), new BOMMasterCollection(), "BOM", null);
            if (CancelCurrentOperation) return ret;
            ret.BOMDetailsImported = Copy(new TblBOMCollection(), new BOMDetailCollection(), "BOM Details", null);
            if (CancelCurrentOperation) return ret;

            Dictionary<string, Guid> sales = new Dictionary<string, Guid>();
            ret.SalesImported = Copy(new TblPPISalesCollection(), new SalesMasterDataCollection(), "Sales",
                (o, n) =>
                {
                    SetProject(n, "ProjectID", projectID);
                    if (((TblPPISales)o).DocNo != null)
                        sales[((TblPPISales)o).DocNo] = ((SalesMasterData)n).SalesMasterGUID.Value;
                });
            if (CancelCurrentOperation) return ret;
            ret.SalesRowsImported = Copy(new TblPPISalesRowDataCollection(), new SalesRowDataCollection(), "Sales Rows",
                (o, n) =>
                {
                    Guid master;
                    if (((TblPPISalesRowData)o).DocNo != null && sales.TryGetValue(((TblPPISalesRowData)o).DocNo, out master))
                        ((SalesRowData)n).FKMaster = master;
                });
            if (CancelCurrentOperation) return ret;
            ret.DiscrepanciesImported = Copy(new TblDiscrepancyReportCollection(), new DiscrepancyReportCollection(), "Discrepancy Report", null);
            if (CancelCurrentOperation) return ret;
            ret.SettingsImported = Copy(new TblDefaultDisplaySettingsCollection(), new DefaultDisplaySettingsCollection(), "Display Settings", null)
                + Copy(new AldaVio.OldProject.DAL.TblProjectPrefsCollection(), new AldaVio.ProjectFile.DAL.TblProjectPrefsCollection(), "Project Preferences", null);
            if (CancelCurrentOperation) return ret;
            ret.LocksImported = Copy(new TblLockCablesCollection(), new LockCablesCollection(), "Cable Locks", null)
                + Copy(new TblLockSysCollection(), new LockSysCollection(), "System Locks", null);
            return ret;
        }

        static void SetProject(esEntity newRow, string column, Guid projectID)
        {
            if (projectID != Guid.Empty)
                newRow.SetColumn(column, projectID);
        }

        /// <summary>
        /// Loads every old row and adds one new row for it: a new Guid for each Guid key, the value
        /// of each column both tables name alike (other Guid columns are relations, set by map),
        /// then map. Everything is written in one Save after the loop.
        /// </summary>
        static int Copy(esEntityCollection oldRows, esEntityCollection newRows, string title, RowMapper map)
        {
            if (ImportProgressGross != null)
                ImportProgressGross(null, new DALProgressEventArgs(OverallProgress, ToolProgress++, "Importing " + title));
            oldRows.es.Connection.Name = OldConnectionName;
            newRows.es.Connection.Name = NewConnectionName;
            oldRows.LoadAll();
            int ImportCount = 0;
            foreach (esEntity oldRow in oldRows)
            {
                if (CancelCurrentOperation)
                    return ImportCount;
                esEntity newRow = newRows.AddNewEntity();
                foreach (esColumnMetadata column in newRow.es.Meta.Columns)
                {
                    if (column.Type == typeof(Guid))
                    {
                        if (column.IsInPrimaryKey)
                            newRow.SetColumn(column.Name, Guid.NewGuid());
                        continue;
                    }
                    esColumnMetadata oldColumn = oldRow.es.Meta.Columns.FindByColumnName(column.Name);
                    if (oldColumn != null && oldColumn.Type != typeof(byte[]) && oldRow.GetColumn(oldColumn.Name) != null)
                        newRow.SetColumn(column.Name, oldRow.GetColumn(oldColumn.Name));
                }
                if (map != null)
                    map(oldRow, newRow);
                ImportCount++;
                if (ImportProgressFine != null)
                    ImportProgressFine(null, new DALProgressEventArgs(oldRows.Count, ImportCount, "Importing " + title + " " + ImportCount + " of " + oldRows.Count));
            }
            newRows.Save();
            return ImportCount;
        }
    }
}
