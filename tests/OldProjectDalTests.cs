using System;
using System.IO;
using AldaVio.OldProject.DAL;
using Mono.Data.Sqlite;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The old project format library (006) reading an old project database (an Access file, here SQLite).</summary>
    public class OldProjectDalTests
    {
        static void Exec(string file, string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void RowsOfAnOldProjectDatabaseLoadThroughTheOldProjectClasses()
        {
            // A unique file name in the temp folder keeps parallel or repeated runs from sharing a
            // database.
            string file = Path.Combine(Path.GetTempPath(), "oldproject-" + Guid.NewGuid().ToString("N") + ".mdb");
            EntitySpacesTests.CreateDatabase(file, TblLocalProjectMetadata.Meta(), TblBuildingMetadata.Meta(), TblRoomMetadata.Meta(),
                TblCablesMetadata.Meta(), TblPreferencesMetadata.Meta());
            Exec(file, "INSERT INTO tblLocalProject (ProjectKey, ProjectName, ProjectDescription) VALUES (@p0, @p1, @p2)", 1, "Stadium", "North stand refit");
            Exec(file, "INSERT INTO tblBuilding (BuildingID, Building) VALUES (@p0, @p1)", 3, "North stand");
            // Both rooms reuse @p1, so each row gets BuildingID 3. This gives building 3 two rooms
            // for the relation read below.
            Exec(file, "INSERT INTO tblRoom (RoomID, BuildingID, Room) VALUES (@p0, @p1, @p2), (@p3, @p1, @p4)", 10, 3, "Control room", 11, "Rack room");
            Exec(file, "INSERT INTO tblCables (CableID, CableNo, SRCSys, DestSys) VALUES (@p0, @p1, @p2, @p3)", 7, "101", "AMP-1", "SPK-1");
            Exec(file, "INSERT INTO tblPreferences (PrefsKey, UserID) VALUES (@p0, @p1)", 1, 5);
            // Entity objects are bound by the name Connect returns, not by the connection string.
            string connection = EntitySpacesTests.Connect("Data Source=" + file, "esDefault");

            TblLocalProjectCollection projects = new TblLocalProjectCollection();
            projects.es.Connection.Name = connection;
            Assert.True(projects.LoadAll());
            Assert.Equal("Stadium", projects[0].ProjectName);

            TblBuilding building = new TblBuilding();
            building.es.Connection.Name = connection;
            Assert.True(building.LoadByPrimaryKey(3));
            TblRoomCollection rooms = building.TblRoomCollectionByBuildingID;
            // Sorting descending puts "Rack room" ahead of "Control room", so index 0 is fixed
            // whatever order the rows are stored in.
            rooms.Sort = "Room DESC";
            Assert.Equal(2, rooms.Count);
            Assert.Equal("Rack room", rooms[0].Room);

            TblCablesCollection cables = new TblCablesCollection();
            cables.es.Connection.Name = connection;
            // Only cable 7 has source system "AMP-1", so the load must find exactly that row.
            cables.Query.Where(cables.Query.SRCSys == "AMP-1");
            Assert.True(cables.Query.Load());
            Assert.Equal("SPK-1", cables[0].DestSys);

            TblPreferences prefs = new TblPreferences();
            prefs.es.Connection.Name = connection;
            Assert.True(prefs.LoadByPrimaryKey(1));
            Assert.Equal(5, prefs.UserID);
        }
    }
}
