using System;
using System.IO;
using System.Linq;
using AldaVio.Permissions.DAL;
using PermissionRow = AldaVio.Permissions.DAL.Permissions;
using Xunit;

namespace AldaVio.Tests
{
    /// <summary>The permissions library (007) on a database made from the shipped permissions schema.</summary>
    public class PermissionsDalTests
    {
        /// <summary>Builds a permissions database from Support/Database/Permissions.sql and connects to it as DataAccess does.</summary>
        static string NewPermissionsDatabase()
        {
            // Each test builds its own database from the shipped script, so rows added here never
            // reach another test.
            string file = GlobalDalTests.DatabaseFromScript("permissions", "020_AldaVio", "Support", "Database", "Permissions.sql");
            return EntitySpacesTests.Connect("Data Source = " + file, "esDefault");
        }

        static PermissionsFunctions Functions(string connection)
        {
            // PermissionsFunctions reads and writes through this collection, so it must be bound
            // to the connection first.
            PermissionsCollection perms = new PermissionsCollection();
            perms.es.Connection.Name = connection;
            return new PermissionsFunctions(perms);
        }

        [Fact]
        public void GroupUserAndCommandPermissionAreAddedAndReadBack()
        {
            string connection = NewPermissionsDatabase();

            PermissionsCollection admins = new PermissionsCollection();
            admins.es.Connection.Name = connection;
            admins.Query.Where(admins.Query.GroupName == "Administrators");
            Assert.True(admins.Query.Load());
            // The 36 comes from the rows the shipped script grants Administrators. Changing that
            // script changes this count.
            Assert.Equal(36, admins.Count);

            PermissionsFunctions functions = Functions(connection);
            functions.CreateGroup("Engineers", "Drawing office");
            functions.CreateUser("alice", "Engineers");
            functions.AddPermissionGroup("Engineers", "cmdDrawCable");
            // A user whose group does not exist is refused with an ArgumentException, not stored.
            Assert.Throws<ArgumentException>(() => functions.CreateUser("bob", "Nobody"));

            UsersCollection users = new UsersCollection();
            users.es.Connection.Name = connection;
            users.Query.Where(users.Query.UserName == "alice");
            Assert.True(users.Query.Load());
            Assert.Equal("Engineers", users[0].Group);

            GroupsCollection groups = new GroupsCollection();
            groups.es.Connection.Name = connection;
            groups.Query.Where(groups.Query.GroupName == "Engineers");
            Assert.True(groups.Query.Load());
            Groups engineers = groups[0];
            Assert.Equal("Drawing office", engineers.Description);
            PermissionsCollection granted = engineers.PermissionsCollectionByFKGroups;
            // The new group has 37 permission rows, one of them the command added above.
            Assert.Equal(37, granted.Count);
            // The collection is cast to List<PermissionRow> so LINQ can be used. If it stopped
            // deriving from that list, the cast would throw.
            PermissionRow command = ((System.Collections.Generic.List<PermissionRow>)granted).Single(p => p.Name == "cmdDrawCable");
            Assert.Equal(true, command.AllowEdit);
            Assert.Equal("Engineers", command.GroupName);
        }

        [Fact]
        public void StoredRightsAreAppliedToACollectionOfThatTable()
        {
            string connection = NewPermissionsDatabase();
            PermissionsFunctions functions = Functions(connection);
            UsersCollection users = new UsersCollection();
            users.es.Connection.Name = connection;
            // Passing a collection stores a permission row named after its table. Here that is
            // "Users", which the query below looks up.
            functions.AddPermissionGroup("Everyone", users);

            PermissionsCollection perms = new PermissionsCollection();
            perms.es.Connection.Name = connection;
            perms.Query.Where(perms.Query.GroupName == "Everyone", perms.Query.Name == "Users");
            Assert.True(perms.Query.Load());
            // Only the delete right is cleared and saved. Each flag then reads back differently,
            // which shows the three are applied separately.
            perms[0].AllowDelete = false;
            perms.Save();

            functions.SetPermissionsOnCollection("Everyone", users);
            Assert.False(users.AllowDelete);
            Assert.True(users.AllowEdit);
            Assert.True(users.AllowNew);
        }
    }
}
