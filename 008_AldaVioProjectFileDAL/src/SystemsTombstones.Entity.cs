/*
 * Concrete entity for one SystemsTombstones record, built the same way as BOMDetailTombstones.
 * Metadata comes from SystemsTombstonesMetadata. A lazily created query, wired by InitQuery,
 * carries the entity's connection and load callback.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("SystemsTombstones ({Id})")]
	public class SystemsTombstones : esSystemsTombstones
	{
		#region AddNew Methods

		/// <summary>
		/// Empty, because no hierarchical properties are declared.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// Nothing happens before or after a save in these key hooks.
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
		
		#region Housekeeping methods
		
		protected override IMetadata Meta
		{
			get
			{
				return SystemsTombstonesMetadata.Meta();
			}
		}		
		
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esSystemsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SystemsTombstonesQuery();
				this.InitQuery(query);
			}
			
			return this.query;
		}
		
		#region QueryReset

		private SystemsTombstonesQuery query;
		
		[Browsable(false)]
		public SystemsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SystemsTombstonesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// Clears the cached query, so the next Query access creates and wires a new one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the caller's and attaches it to this entity. It then
		/// loads it, so the rows fill this entity.
		/// </summary>
		public bool Load(SystemsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
		#endregion

		#region Constructors

		public SystemsTombstones():base() 
		{ 
		}

		public SystemsTombstones(DataRow row):base(row) 
		{
		}
		#endregion
	}
}
