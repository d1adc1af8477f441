using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;

using System.Data.Common;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("ProjectRevisionsTombstones ({Id})")]
	public class ProjectRevisionsTombstones : esProjectRevisionsTombstones
	{
		#region Custom Properties
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
		
			return props;
		}

		#endregion

		/// <summary>
		/// The cached query is shared by GetDynamicQuery, Query and Load, so criteria added earlier
		/// remain until QueryReset is called.
		/// </summary>
		private ProjectRevisionsTombstonesQuery query;
		
		/// <summary>
		/// This callback is invoked from Save() and stores any temporary keys to their 
		/// respective properties. Only useful when a table's primary key is generated
		/// by SQL (Such as an Identity Seed or with a function like NEWID()) and you 
		/// need to retain which record the entity previously represented but its keys
		/// have been returned with their new values from the database.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// This callback is invoked from Save() and is invoked after the 
		/// CommandBuilders are called but before the individual transactions.
		/// It's used internally for the correct processing of 'Deep Save' operations.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}

		/// <summary>
		/// This callback is invoked from Save() and is invoked only if a row has
		/// been inserted and can be used to populate key information from the just
		/// saved row.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#region Constructors

		public ProjectRevisionsTombstones()
			: base()
		{
		}

		public ProjectRevisionsTombstones(DataRow row)
			: base(row)
		{
		}

		#endregion
		
		#region Metadata
		override protected IMetadata Meta 
		{
			get 
			{ 
				return ProjectRevisionsTombstonesMetadata.Meta(); 
			}
		}
        #endregion
		 
		#region Dynamic Query Interface
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esProjectRevisionsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new ProjectRevisionsTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}		
		#endregion
		
		#region Custom Methods
		
		[System.ComponentModel.Browsable(false)]
		public ProjectRevisionsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectRevisionsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Clears the cached query so the next access starts with no criteria.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(ProjectRevisionsTombstonesQuery query)
		{
			// Replaces any cached query, so a query object passed in is bound to this entity and
			// its connection.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion		
	}
}
