/*
 * Checks the project data layer against fresh project databases built from the SQL creation
 * script, with no user interface involved. NewProjectDatabase registers a named connection, and
 * every collection is pointed at a database by setting its connection name before it loads or
 * saves. AddDrawingWithCable writes a fixed set of rows: one drawing, two systems, one cable and
 * the cable's link to the drawing. AssertDrawingWithCable reads them back and follows the links,
 * so the same pair checks both a plain round trip and a synchronized copy. The synchronizer tests
 * export one database into a second empty one, and treat any stats entry whose collection name
 * contains "FAILED" as an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The project data library (008) on project databases made from the shipped schema.</summary>
    public class ProjectFileDalTests
    {
        /// <summary>Makes a new project database file from the schema and registers a connection to it.</summary>
        static esConnectionElement NewProjectDatabase()
        {
            // The path parts lead to the creation script, and the returned path is the new
            // database file. The connection name below is built from this path, so two databases
            // made in one test get separate names as long as their paths differ.
            string file = GlobalDalTests.DatabaseFromScript("project", "020_AldaVio", "Support", "Database", "CreateProjectDatabase.sql");
            // The provider factory is a global setting: it is created only when no earlier call
            // has set it, and later calls reuse it.
            if (esProviderFactory.Factory == null)
                esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();
            esConnectionElement element = new esConnectionElement();
            element.Name = "Project " + file;
            element.ConnectionString = "Data Source=" + file;
            element.ProviderMetadataKey = "VISTADB";
            element.SqlAccessType = esSqlAccessType.DynamicSQL;
            // The element is added to the global connection list. Collections find it later only
            // through its Name, which callers pass on to es.Connection.Name.
            esConfigSettings.ConnectionInfo.Connections.Add(element);
            return element;
        }

        /// <summary>A drawing with a cable between two systems, as a drawing job stores them.</summary>
        static void AddDrawingWithCable(string connection)
        {
            // The drawing is saved on its own first. The link added at the end of this method goes
            // through this drawing object.
            DrawingsCollection drawings = new DrawingsCollection();
            drawings.es.Connection.Name = connection;
            Drawings drawing = drawings.AddNew();
            drawing.DrawingName = "Rack room";
            drawing.DrawingPath = "Drawings/RackRoom.vcd";
            drawings.Save();

            // The systems are saved before the cable. The cable refers to them only by the name
            // text in SRCSys and DestSys, not by a key.
            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = connection;
            Systems amp = systems.AddNew();
            amp.Sysname = "AMP-1";
            amp.EquipmentName = "Amplifier";
            Systems speaker = systems.AddNew();
            speaker.Sysname = "SPK-1";
            speaker.EquipmentName = "Speaker";
            systems.Save();

            CablesCollection cables = new CablesCollection();
            cables.es.Connection.Name = connection;
            Cables cable = cables.AddNew();
            cable.CableNo = "C-001";
            cable.SRCSys = "AMP-1";
            cable.SRCPin = "OUT 1";
            cable.DestSys = "SPK-1";
            cable.DestPin = "IN";
            cables.Save();

            // The link is added to the drawing's own child collection, and drawing.Save() below is
            // what writes it. Its CableID and CableNo are copied from the cable after
            // cables.Save(), which makes the link agree with the stored cable row.
            CablesDrawingsCables onDrawing = drawing.CablesDrawingsCablesCollectionByDrawingID.AddNew();
            onDrawing.CableID = cable.CableGUID;
            onDrawing.FigureHandle = "1F";
            onDrawing.CableNo = cable.CableNo;
            drawing.Save();
        }

        /// <summary>Reloads the drawing, follows its cable to both systems and checks them.</summary>
        static void AssertDrawingWithCable(string connection)
        {
            DrawingsCollection drawings = new DrawingsCollection();
            drawings.es.Connection.Name = connection;
            // Assert.Single requires exactly one drawing, so this check only holds on a database
            // that was empty before AddDrawingWithCable ran.
            Assert.True(drawings.LoadAll());
            Drawings drawing = Assert.Single(drawings);
            Assert.Equal("Rack room", drawing.DrawingName);
            CablesDrawingsCables onDrawing = Assert.Single(drawing.CablesDrawingsCablesCollectionByDrawingID);

            CablesCollection cables = new CablesCollection();
            cables.es.Connection.Name = connection;
            // The find loads its rows into the cables collection itself, which is why the next
            // line can take the single cable from that same collection.
            Assert.NotNull(cables.FindBySourceSystem("AMP-1"));
            Cables cable = Assert.Single(cables);
            // The cable reached through its source system must be the same row the drawing link
            // points at.
            Assert.Equal(onDrawing.CableID, cable.CableGUID);
            Assert.Equal("SPK-1", cable.DestSys);

            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = connection;
            // The system is found by the cable's DestSys text, the same name-based link the cable
            // was saved with.
            Assert.NotNull(systems.FindBySysName(cable.DestSys));
            Assert.Equal("Speaker", Assert.Single(systems).EquipmentName);
        }

        [Fact]
        public void DrawingSystemsAndCableAreSavedAndReloaded()
        {
            // Builds the data in a new database and reads it back through the same connection
            // name.
            string connection = NewProjectDatabase().Name;
            AddDrawingWithCable(connection);
            AssertDrawingWithCable(connection);
        }

        [Fact]
        public void DuplicateSourcePortListsEveryCableOnIt()
        {
            // The second cable shares the first cable's source system and pin (AMP-1 / OUT 1) but
            // has a different destination. SPK-2 is never added as a system, and nothing here
            // requires it, because cables store system names as plain text.
            string connection = NewProjectDatabase().Name;
            AddDrawingWithCable(connection);
            CablesCollection cables = new CablesCollection();
            cables.es.Connection.Name = connection;
            Cables second = cables.AddNew();
            second.CableNo = "C-002";
            second.SRCSys = "AMP-1";
            second.SRCPin = "OUT 1";
            second.DestSys = "SPK-2";
            second.DestPin = "IN";
            cables.Save();

            CablesCollection duplicates = new CablesCollection();
            duplicates.es.Connection.Name = connection;
            // Both cables share source port AMP-1 / OUT 1, so both are listed. The comparison
            // sorts the cable numbers, which makes row order irrelevant.
            Assert.True(duplicates.LoadDuplicateSrcPorts());
            Assert.Equal(new[] { "C-001", "C-002" }, duplicates.Select(c => c.CableNo).OrderBy(n => n));
            // The destinations are SPK-1 / IN and SPK-2 / IN, so no destination port is shared.
            // The same collection is reused, and the empty result also shows that this load
            // replaces the rows of the previous one.
            duplicates.LoadDuplicateDestPorts();
            Assert.Empty(duplicates);
        }

        [Fact]
        public void SynchronizerCopiesProjectIntoEmptyDatabase()
        {
            esConnectionElement project = NewProjectDatabase();
            esConnectionElement copy = NewProjectDatabase();
            AddDrawingWithCable(project.Name);

            // Exports from the filled project database into the empty copy. Failures are not
            // thrown but reported in the returned stats, which the next line inspects.
            List<SyncStats> stats = new wcSynchronizer().SynchronizeAll(project, copy, null, null, SyncDirection.Export, ConflictDirective.Fail);

            Assert.DoesNotContain(stats, s => s.CollectionName.Contains("FAILED"));
            // The copy must pass the same checks the source passes in the round-trip test.
            AssertDrawingWithCable(copy.Name);
        }

        [Fact]
        public void SynchronizerCarriesEditedCableLinksIntoCopy()
        {
            // Adds a row tying the cable's end to system AMP-1 under figure handle 1F. The first
            // export below copies it together with the drawing link, and the second export must
            // carry the renumbering of both rows.
            esConnectionElement project = NewProjectDatabase();
            esConnectionElement copy = NewProjectDatabase();
            AddDrawingWithCable(project.Name);
            CablesCollection cables = new CablesCollection();
            cables.es.Connection.Name = project.Name;
            Cables cable = cables.FindBySourceSystem("AMP-1")[0];
            SystemsCollection systems = new SystemsCollection();
            systems.es.Connection.Name = project.Name;
            SysnamesCablesSysnamesCollection ends = new SysnamesCablesSysnamesCollection();
            ends.es.Connection.Name = project.Name;
            SysnamesCablesSysnames end = ends.AddNew();
            end.FigureHandle = "1F";
            end.CableID = cable.CableGUID;
            end.SysNameID = systems.FindBySysName("AMP-1")[0].SysNameGUID;
            end.CableNumber = "C-001";
            ends.Save();
            // This first export only seeds the copy; its stats are not checked.
            new wcSynchronizer().SynchronizeAll(project, copy, null, null, SyncDirection.Export, ConflictDirective.Fail);

            // The cable is renumbered on the project side later on.
            System.Threading.Thread.Sleep(1100);
            // The pause above is just over one second, so these edits fall in a later second than
            // the first export.
            CablesDrawingsCablesCollection onDrawings = new CablesDrawingsCablesCollection();
            onDrawings.es.Connection.Name = project.Name;
            onDrawings.LoadAll();
            onDrawings[0].CableNo = "C-101";
            onDrawings.Save();
            // ends is still bound to the project connection, so LoadAll reloads the saved row
            // before it is renumbered.
            ends.LoadAll();
            ends[0].CableNumber = "C-101";
            ends.Save();
            List<SyncStats> stats = new wcSynchronizer().SynchronizeAll(project, copy, null, null, SyncDirection.Export, ConflictDirective.Fail);

            Assert.DoesNotContain(stats, s => s.CollectionName.Contains("FAILED"));
            onDrawings = new CablesDrawingsCablesCollection();
            onDrawings.es.Connection.Name = copy.Name;
            onDrawings.LoadAll();
            // Assert.Single shows that the renumbered link replaced the copied one in the copy
            // rather than being added beside it.
            Assert.Equal("C-101", Assert.Single(onDrawings).CableNo);
            ends = new SysnamesCablesSysnamesCollection();
            ends.es.Connection.Name = copy.Name;
            ends.LoadAll();
            Assert.Equal("C-101", Assert.Single(ends).CableNumber);
        }

        [Fact]
        public void SynchronizerCopiesACableShownOnTwoDrawings()
        {
            esConnectionElement project = NewProjectDatabase();
            esConnectionElement copy = NewProjectDatabase();
            AddDrawingWithCable(project.Name);
            // A second drawing, Stage, gets its own link to the same cable (figure handle 2A). The
            // export must therefore carry two link rows that point at one cable.
            DrawingsCollection drawings = new DrawingsCollection();
            drawings.es.Connection.Name = project.Name;
            Drawings second = drawings.AddNew();
            second.DrawingName = "Stage";
            second.DrawingPath = "Drawings/Stage.vcd";
            drawings.Save();
            CablesCollection cables = new CablesCollection();
            cables.es.Connection.Name = project.Name;
            CablesDrawingsCables onStage = second.CablesDrawingsCablesCollectionByDrawingID.AddNew();
            onStage.CableID = cables.FindBySourceSystem("AMP-1")[0].CableGUID;
            onStage.FigureHandle = "2A";
            onStage.CableNo = "C-001";
            second.Save();

            List<SyncStats> stats = new wcSynchronizer().SynchronizeAll(project, copy, null, null, SyncDirection.Export, ConflictDirective.Fail);

            Assert.DoesNotContain(stats, s => s.CollectionName.Contains("FAILED"));
            CablesDrawingsCablesCollection onDrawings = new CablesDrawingsCablesCollection();
            onDrawings.es.Connection.Name = copy.Name;
            onDrawings.LoadAll();
            // The figure handles are sorted, so the order in which the copy returns the links does
            // not matter.
            Assert.Equal(new[] { "1F", "2A" }, onDrawings.Select(l => l.FigureHandle).OrderBy(h => h));
            // The stage link deleted on the project side leaves the copy on a two-way sync.
            CablesDrawingsCablesCollection here = new CablesDrawingsCablesCollection();
            here.es.Connection.Name = project.Name;
            here.LoadAll();
            // Single also checks that the project holds exactly one link with handle 2A before it
            // is deleted.
            here.Single(l => l.FigureHandle == "2A").MarkAsDeleted();
            here.Save();
            stats = new wcSynchronizer().SynchronizeAll(project, copy, null, null, SyncDirection.Bidirectional, ConflictDirective.Fail);
            Assert.DoesNotContain(stats, s => s.CollectionName.Contains("FAILED"));
            onDrawings = new CablesDrawingsCablesCollection();
            onDrawings.es.Connection.Name = copy.Name;
            onDrawings.LoadAll();
            // Only the 1F link may remain in the copy after the two-way run.
            Assert.Equal(new[] { "1F" }, onDrawings.Select(l => l.FigureHandle).OrderBy(h => h));
        }
    }
}
