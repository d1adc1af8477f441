using System;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'LockCablesTombstones' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("LockCablesTombstones ({Id})")]
	public class LockCablesTombstones : esLockCablesTombstones
	{	
		#region Hierarchical Members
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Empty, since no related entities need keys copied to them before or after saving.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}		
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		#region Constructors
		public LockCablesTombstones()
		{
	
		}
		
		public LockCablesTombstones(DataRow row)
			: base(row)
		{
			
		}
		#endregion	
		#region Properties
		/// <summary>
		/// Gets the Metadata object filled with valid metadata for this table.
		/// </summary>
		override protected IMetadata Meta 
		{
			get
			{
				return LockCablesTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esLockCablesTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if(this._query == null)
			{
				this._query = new LockCablesTombstonesQuery();
				this.InitQuery(this._query);
			}
			return this._query;
		}		
		#endregion	
		#region Query Logic	

		/// <summary>
		/// Specifies the query that is used to load the data for this entity
		/// </summary>
		[BrowsableAttribute( false )]
		public LockCablesTombstonesQuery Query
		{
			get
			{		
				if(this._query == null)
				{
					this._query = new LockCablesTombstonesQuery();
					this.InitQuery(this._query);
				}
				return this._query;
			}
		}

		/// <summary>
		/// A convenience method to reset the Query of this entity
		/// </summary>
		public void QueryReset()
		{
			// Discards all accumulated conditions; the next access builds a fresh query.
			this._query = null;
		}

		/// <summary>
		/// Loads a DynamicQuery into an Entity.
		/// </summary>
		/// <param name="query">A query returning all columns and rows for this entity.</param>
		/// <returns>True if successful, False if not.</returns>
		public bool Load(LockCablesTombstonesQuery query)
		{
			// Replaces any existing query and rebinds the given one to this entity's connection
			// and load callback before running it.
			this._query = query;
			this.InitQuery(this._query);
			return this.Query.Load();
		}

		private LockCablesTombstonesQuery _query;

		#endregion
	}
}
