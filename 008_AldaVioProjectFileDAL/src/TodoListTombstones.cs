using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("TodoListTombstones ({Id})")]
	public class TodoListTombstones : esTodoListTombstones
	{	
		private TodoListTombstonesQuery query;
		/// <summary>
		/// Returns an empty list, so the entity exposes no related collections.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}

		#region Apply Pre Save Keys
		/// <summary>
		/// Left empty because there are no related keys to copy before or after a save.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion

		#region Apply Post Save Keys
		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion

		#region Apply Post One Save Keys
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
				
		#region Constructors
		
		public TodoListTombstones()
		{
		}		
			
		public TodoListTombstones(DataRow row) : base(row)
		{
		}
		
		#endregion
				
		#region Overrides
		
		override protected IMetadata Meta
		{
			get { return TodoListTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created lazily and shared by every Query access until QueryReset clears it.
		/// </summary>
		override protected esTodoListTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{			
				this.query = new TodoListTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		#endregion
		
		
		#region Properties

        
		///<summary>
		/// Provides access to the query that returned the currently loaded entity.
		///</summary>
		[BrowsableAttribute(false)]
		public TodoListTombstonesQuery Query
		{
			get
			{
				return GetDynamicQuery() as TodoListTombstonesQuery;
			}
		}

		#region QueryReset
		/// <summary>
		/// Removes the current executable query object so the next call to 
		/// Query will get a fresh one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		#endregion

		#region Load
		/// <summary>
		/// Loads an entity from the database using a user instantiated query.
		/// </summary>
		public bool Load(TodoListTombstonesQuery query)
		{
			// The query replaces the cached one and is bound to this entity. OnQueryLoaded throws
			// if it returns more than one row.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		#endregion
	}
}
