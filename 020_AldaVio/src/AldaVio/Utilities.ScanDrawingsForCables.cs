/*
 * Rebuilds, for each drawing in the current project, the stored records of the cables it holds by
 * opening the drawing file and reading cables from it. Drawings are loaded through the current
 * project connection and reported one by one through the Progress and WCGenericEvent events. For
 * each drawing, the old cable links and unassigned-cable rows are deleted, then rebuilt from
 * GetCablesFromDrawing. A cable with no source system becomes an unassigned row. Any other cable
 * becomes a drawing link, plus two system rows when both systems and the stored cable are found.
 */
using System;
using System.Linq;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Geometry;
using AldaVio.ProjectFile.DAL;
using AldaVio.Interfaces;
using AldaVio.Delegates;
using AldaVio.Translation;

namespace AldaVio {
    public partial class Utilities : IUtilities {

        public void ScanDrawingsForCables() {
            // When the string table check fails, the method returns before anything is loaded,
            // scanned or saved.
            if (!StringProtection.StringTable.IsIntact(224))
                return;

            DrawingsCollection drawings = new DrawingsCollection();
            // LoadAll reads through the current project's connection, so only that project's
            // drawings are scanned.
            drawings.es.Connection.Name = workspace.CurrentProjectConnection.Name;
            drawings.LoadAll();
            drawings.Sort = StringProtection.StringTable.Get(52006);

            for (int currDrawingNo = 0; currDrawingNo < drawings.Count; currDrawingNo++) {
                Drawings currDrawing = drawings[currDrawingNo];

                // Progress gets the last index as its maximum and the current index as its
                // position, so five drawings report 0 through 4 out of 4. Excluded and unopenable
                // drawings are still reported.
                if (Progress != null)
                    Progress(this, new ProgressEventArgs(drawings.Count - 1, currDrawingNo, null));

                if (WCGenericEvent != null)
                    WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(52040),StringProtection.StringTable.Get(52052) + currDrawing.DrawingName)); 

                // A null ExcludeFromProject counts as included. Only an explicit true skips the
                // drawing, and it does so before the file is opened or any of its records are
                // touched.
                if (currDrawing.ExcludeFromProject != null)
                    if (currDrawing.ExcludeFromProject.Value)
                        continue;
                    
                // Each drawing gets a fresh document component. If Open fails, an error message is
                // raised and that drawing's stored cable records stay as they were.
                vdDocumentComponent vdcmp = new vdDocumentComponent();
                vdcmp.Document.New();

                if (!vdcmp.Document.Open(currDrawing.DrawingPath)) {
                    if (WCGenericEvent != null)
                        WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(52080), xlate.TR(StringProtection.StringTable.Get(52092)) + currDrawing.DrawingName));
                    continue;
                }

                // Old links and unassigned rows are deleted and saved before cables are read. So a
                // drawing whose cable list comes back null ends up with neither.
                currDrawing.CablesDrawingsCablesCollectionByDrawingID.MarkAllAsDeleted();
                currDrawing.UnassignedCablesCollectionByFKDrawing.MarkAllAsDeleted();
                currDrawing.Save();

                // This ensures the document carries the drawing's path as FileName before it is
                // handed to GetCablesFromDrawing.
                if (string.IsNullOrEmpty(vdcmp.Document.FileName))
                    vdcmp.Document.FileName = currDrawing.DrawingPath;

                CablesCollection cables = GetCablesFromDrawing(vdcmp.Document);
                if (cables == null)
                    continue;

                foreach (Cables currCable in cables) {
                    SystemsCollection ssystems;
                    SystemsCollection dsystems;
                    Guid srcsysGUID;
                    Guid destsysGUID;

                    // A cable without a source system cannot be tied to a system. It is stored as
                    // an unassigned row for this drawing, with both endpoints, its type, handle,
                    // the first project's GUID and the current user name.
                    if (string.IsNullOrEmpty(currCable.SRCSys)) {
                        UnassignedCables newUnassigned = currDrawing.UnassignedCablesCollectionByFKDrawing.AddNew();
                        newUnassigned.SRCSys = currCable.SRCSys;
                        newUnassigned.SRCPin = currCable.SRCPin;
                        newUnassigned.SRCConn = currCable.SRCConn;
                        newUnassigned.CableType = currCable.CableType;
                        newUnassigned.ProjectID = workspace.DataAccess.ProjectInfoCollection[0].ProejctInfoGUID;
                        newUnassigned.Handle = currCable.Handle;
                        newUnassigned.FKDrawing = currDrawing.DrawingGUID;
                        newUnassigned.DestSys = currCable.DestSys;
                        newUnassigned.DestPin = currCable.DestPin;
                        newUnassigned.DestConn = currCable.DestConn;
                        newUnassigned.CreatedBy = Environment.UserName;
                        
                        continue;
                    }
                    
                    // The drawing link is added before the system lookups. It is therefore kept
                    // even when a system or the stored cable is missing and the loop moves to the
                    // next cable.
                    CablesDrawingsCables newCable = currDrawing.CablesDrawingsCablesCollectionByDrawingID.AddNew();
                    SysnamesCablesSysnames newSysCable;

                    Cables dbCable;

                    newCable.CableID = currCable.CableGUID;
                    newCable.DrawingID = currDrawing.DrawingGUID;
                    newCable.CableNo = currCable.CableNo;
                    newCable.SrcSys = currCable.SRCSys;
                    newCable.SrcPin = currCable.SRCPin;
                    newCable.DestSys = currCable.DestSys;
                    newCable.DestPin = currCable.DestPin;
                    newCable.FigureHandle = currCable.Handle;

                    workspace.DataAccess.SystemsCollection.QueryReset();

                    // Source and destination systems are looked up by name in separate collections
                    // on the project connection. If either name has no match, the cable gets no
                    // system rows.
                    ssystems = new SystemsCollection();
                    ssystems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                    ssystems.QueryReset();
                    ssystems.Query.Where(ssystems.Query.Sysname.Equal(currCable.SRCSys));
                    if (!ssystems.Query.Load())
                        continue;

                    dsystems = new SystemsCollection();
                    dsystems.es.Connection.Name = workspace.CurrentProjectConnection.Name;
                    dsystems.QueryReset();
                    dsystems.Query.Where(dsystems.Query.Sysname.Equal(currCable.DestSys));
                    if (!dsystems.Query.Load())
                        continue;

                    Console.WriteLine(ssystems[0].Sysname);
                    Console.WriteLine(dsystems[0].Sysname);
                    srcsysGUID = ssystems[0].SysNameGUID.Value;
                    Console.WriteLine(srcsysGUID.ToString());
                    destsysGUID = dsystems[0].SysNameGUID.Value;
                    Console.WriteLine(destsysGUID.ToString());

                    workspace.DataAccess.CablesCollection.QueryReset();
                    // The stored cable is found by the GUID read from the drawing.
                    dbCable = workspace.DataAccess.CablesCollection.FindByPrimaryKey(currCable.CableGUID.Value);
                    
                    if (dbCable == null) {
                        workspace.DataAccess.CablesCollection.Save();
                        continue;
                    }

                    // The cable's existing system rows are deleted and saved first, so a rescan
                    // replaces them instead of adding duplicates.
                    dbCable.SysnamesCablesSysnamesCollectionByCableID.MarkAllAsDeleted();
                    dbCable.Save();

                    // Two rows take the cable data from the stored cable and the figure handle
                    // from the drawing. They differ only in SysNameID: the first holds the source
                    // system, the second the destination, linking the cable to both ends.
                    newSysCable = dbCable.SysnamesCablesSysnamesCollectionByCableID.AddNew();
                    newSysCable.CableNumber = dbCable.CableNo;
                    newSysCable.DestPin = dbCable.DestPin;
                    newSysCable.DestSys = dbCable.DestSys;
                    newSysCable.DrawingName = dbCable.DrawingName;
                    newSysCable.FigureHandle = currCable.Handle;
                    newSysCable.SrcPin = dbCable.SRCPin;
                    newSysCable.SrcSys = dbCable.SRCSys;
                    newSysCable.SysNameID = srcsysGUID;

                    newSysCable = dbCable.SysnamesCablesSysnamesCollectionByCableID.AddNew();
                    newSysCable.CableNumber = dbCable.CableNo;
                    newSysCable.DestPin = dbCable.DestPin;
                    newSysCable.DestSys = dbCable.DestSys;
                    newSysCable.DrawingName = dbCable.DrawingName;
                    newSysCable.FigureHandle = currCable.Handle;
                    newSysCable.SrcPin = dbCable.SRCPin;
                    newSysCable.SrcSys = dbCable.SRCSys;
                    newSysCable.SysNameID = destsysGUID;

                    workspace.DataAccess.CablesCollection.Save();
                }
            }

            // Changed project data and the drawings collection are saved once, after every drawing
            // has been scanned.
            workspace.DataAccess.SaveProjectDataIfChanged();
            drawings.Save();
        }
    }
}
