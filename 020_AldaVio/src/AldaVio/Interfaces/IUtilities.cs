using System;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using AldaVio.Delegates;

namespace AldaVio.Interfaces
{
    /// <summary>
    /// Contract for placing project systems into a drawing and for renaming a system across
    /// drawings.
    /// </summary>
    public interface IUtilities
    {
        int GridSpacing { get; set; }
        void ConnectToSQLServer();
        /// <summary>
        /// Returns true only when at least one system was processed and the run was not cancelled.
        /// </summary>
        bool BuildProjectSystemsInDrawing(SystemsCollection systemsCol, vdDocument VD, int GridSpacing, int MaxCols, bool PullFromProjectCablesDBOnly, VectorDraw.Geometry.gPoint StartingPoint, DisplayPropertyInfo pi, AldaVio.GlobalDataAccess.SignalTypesCollection LimitToTheseSignalTypes, bool SortDisplayOrder);
        string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<Drawings> OpenDrawings);
        string UpdateSystemInAllDrawings(AldaVio.ProjectFile.DAL.SystemsCollection SystemsCol, string sNewSysName, List<Drawings> OpenDrawings, DrawingsCollection drawingsCol);

        #region Progress Event Handlers
        /// <summary>
        /// Raised once per system during a build, then once more when the build finishes.
        /// </summary>
        event ProgressHandler Progress;
        event WCGenericEventHandler WCGenericEvent;
        #endregion
    }
}
