/*
 * Manages groups, users and per-table permission rows over one shared PermissionsCollection. That
 * collection's connection is reused for every GroupsCollection and UsersCollection built here.
 * Each permission lookup first calls QueryReset, so earlier Where clauses are not combined with
 * the new one. CreateGroup saves a group and then gives it the default permission set: one row per
 * table name, with add, edit and delete all allowed. SetPermissionsOnCollection later copies those
 * flags onto a loaded collection. Duplicate names and missing groups are reported with
 * ArgumentException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.Permissions.DAL;

namespace AldaVio.Permissions.DAL
{
	public class PermissionsFunctions
	{
		PermissionsCollection col;

		public PermissionsFunctions(PermissionsCollection collection)
		{
			col = collection;
		}

		/// <summary>
		/// Adds a permissions entry for a given group and table. If table is an entity collection, use AddPermissionGroup(string, esEntityCollection) overload
		/// </summary>
		public void AddPermissionGroup(string groupName, esEntityCollection collection)
		{
			// Uses the collection's destination table name as the permission item name, which is
			// the same name SetPermissionsOnCollection looks up.
			this.AddPermissionGroup(groupName, collection.es.Destination);
		}

		/// <summary>
		/// Adds 36 table entries one at a time, each with its own query and save. Entries that
		/// already exist are skipped, so calling this again only fills gaps. A missing group throws
		/// on the first entry.
		/// </summary>
		public void CreateDefaultPermissionGroupSet(string GroupName)
		{ 
			//Settings entries.
			this.AddPermissionGroup(GroupName, "CableTypes");
			this.AddPermissionGroup(GroupName, "ColorCodes");
			this.AddPermissionGroup(GroupName, "Connectors");
			this.AddPermissionGroup(GroupName, "Kits");
			this.AddPermissionGroup(GroupName, "Manufacturers");
			this.AddPermissionGroup(GroupName, "Equipment");
			this.AddPermissionGroup(GroupName, "Inputs");
			this.AddPermissionGroup(GroupName, "Outputs");
			this.AddPermissionGroup(GroupName, "PinOutProfiles");
			this.AddPermissionGroup(GroupName, "Pins");
			this.AddPermissionGroup(GroupName, "Preferences");
			this.AddPermissionGroup(GroupName, "SignalTypes");

			//project data
			this.AddPermissionGroup(GroupName, "AccountInfo");
			this.AddPermissionGroup(GroupName, "BOMMaster");
			this.AddPermissionGroup(GroupName, "BOMDetail");
			this.AddPermissionGroup(GroupName, "CableNoFormatMaster");
			this.AddPermissionGroup(GroupName, "Cables");
			this.AddPermissionGroup(GroupName, "Chases");
			this.AddPermissionGroup(GroupName, "Circuits");
			this.AddPermissionGroup(GroupName, "DefaultDisplaySettings");
			this.AddPermissionGroup(GroupName, "DiscrepancyReport");
			this.AddPermissionGroup(GroupName, "DrawingRevisions");
			this.AddPermissionGroup(GroupName, "Drawings");
			this.AddPermissionGroup(GroupName, "NamedPaths");
			this.AddPermissionGroup(GroupName, "ProjectInfo");
			this.AddPermissionGroup(GroupName, "ProjectRevisions");
			this.AddPermissionGroup(GroupName, "ProjectSettings");
			this.AddPermissionGroup(GroupName, "RelatedProjects");
			this.AddPermissionGroup(GroupName, "RelatedProjectsSettings");
			this.AddPermissionGroup(GroupName, "SalesMasterData");
			this.AddPermissionGroup(GroupName, "SalesRowData");
			this.AddPermissionGroup(GroupName, "Systems");
			this.AddPermissionGroup(GroupName, "TodoList");
			this.AddPermissionGroup(GroupName, "WorkOrder");
			this.AddPermissionGroup(GroupName, "WorkOrderDetail");

			
			//Reports
			this.AddPermissionGroup(GroupName, "Reports");


		}

		
		/// <summary>
		/// Adds a permissions entry for a given group and table. If table is an entity collection, use AddPermissionGroup(string, esEntityCollection) overload
		/// </summary>
		public void AddPermissionGroup(string groupName, string permissionItem)
		{
			//if it exists
			col.QueryReset();
			// An existing row for this group and item means nothing is added.
			col.Query.Where(col.Query.GroupName == groupName && col.Query.Name == permissionItem);
			if (col.Query.Load())
			{
				return;
			}


			GroupsCollection g = new GroupsCollection();
			g.es.Connection = col.es.Connection;

			g.Query.Where(g.Query.GroupName == groupName);
			// The new row needs the group's key, so the group must already exist.
			if (!g.Query.Load())
			{
				throw new ArgumentException("Group Name does not exist. Please create the group first.");
			}

			Permissions p = col.AddNew();
			p.AllowAddNew = true;
			p.AllowDelete = true;
			p.AllowEdit = true;
			p.Name = permissionItem;
			p.GroupName = groupName;
			// If several groups share the name, the first loaded one supplies the key.
			p.FKGroups = g[0].Pk;
			// Saves the whole shared collection, including the row added above.
			col.Save();
		
		}

		/// <summary>
		/// Applies user permissions to an entity collection. If entity is a permissions entity, user permissions cannot be applied!
		/// </summary>
		public void SetPermissionsOnCollection(string groupName, esEntityCollection collection)
		{
			// Returns early for a PermissionsCollection, so its own add, edit and delete flags are
			// never replaced here.
			if (collection is PermissionsCollection)
			{
				return;
			}


			col.QueryReset();
			col.Query.Where(col.Query.GroupName == groupName && col.Query.Name == collection.es.Destination);
			if (col.Query.Load())
			{
				// Flags are copied only when exactly one row matches. With none or several
				// matches, the target keeps its current settings.
				if (col.Count == 1)
				{
					// Equals(null) is true for a Nullable without a value, so a null flag becomes
					// false. For example, stored values null, true, true give delete false, edit
					// true, new true.
					collection.AllowDelete = col[0].AllowDelete.Equals(null) ? false : col[0].AllowDelete.Value;
					collection.AllowEdit = col[0].AllowEdit.Equals(null) ? false : col[0].AllowEdit.Value;
					collection.AllowNew = col[0].AllowAddNew.Equals(null) ? false : col[0].AllowAddNew.Value;
				}
			}

		}
		
		
		/// <summary>
		/// performs duplicate checking
		/// </summary>
		public void CreateGroup(string groupName, string description)
		{
			GroupsCollection coll = new GroupsCollection();
			coll.es.Connection = col.es.Connection;
			coll.Query.Where(coll.Query.GroupName == groupName);
			// Load returns true when any group with this name exists.
			if (coll.Query.Load())
			{
				throw new ArgumentException("Group Name already exists");
			}
			


			Groups group = coll.AddNew();
			group.GroupName = groupName;
			group.Description = description;
			try { coll.Save(); }
			catch { throw; }
			
			// Runs after the group is saved, because AddPermissionGroup reads the group back to
			// get its key.
			this.CreateDefaultPermissionGroupSet(groupName);
		}


		public void CreateUser(string userName, string groupName)
		{
			
			//don't create a user of a missing group!
			GroupsCollection g = new GroupsCollection();
			g.es.Connection = col.es.Connection;
			g.Query.Where(g.Query.GroupName == groupName);
			if (!g.Query.Load())
			{
				throw new ArgumentException("Group Name does not exist");
			}


			UsersCollection users = new UsersCollection();
			users.es.Connection = col.es.Connection;
			users.Query.Where(users.Query.UserName == userName);
			if (users.Query.Load())
			{
				throw new ArgumentException("User Name Already Exists");
			}

			//we know the group exists and the user isn't already there
			Users u = users.AddNew();
			// Links the user to the group by name, not by key.
			u.Group = groupName;
			u.UserName = userName;
			try { users.Save(); }
			catch { throw; }
		}

	}
}
