/*
 * Entity for one tombstone row, built on the abstract base esTblProjectPrefsTombstones, which adds
 * only the query plumbing. Its one cached query is created on demand by Query and wired to this
 * entity through InitQuery. Loading runs through that query into this object, and the load throws
 * if more than one row comes back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblProjectPrefsTombstones ({Id})")]
	public class TblProjectPrefsTombstones : esTblProjectPrefsTombstones
	{		
		#region Events Code
		protected override void ApplyPreSaveKeys()
		{
		
		}
		protected override void ApplyPostSaveKeys()
		{
		
		}
		/// <summary>
		/// There are no related child collections or entities, so the list is empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		
		protected override void ApplyPostOneSaveKeys() 
		{
		
		}		
		#endregion

		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get { return TblProjectPrefsTombstonesMetadata.Meta(); }
		}		

		protected override esTblProjectPrefsTombstonesQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new TblProjectPrefsTombstonesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}   		
		
		/// <summary>
		/// Lazily creates and wires the query, so conditions added through it apply when that query
		/// is loaded.
		/// </summary>
		[BrowsableAttribute(false)] 
		public TblProjectPrefsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblProjectPrefsTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Allows you to Load an entity by passing in a query calculated on the fly.
		/// </summary>
		public bool Load(TblProjectPrefsTombstonesQuery query)
		{
			// The caller's query replaces any cached one and is wired to this entity before
			// loading, so its result rows fill this entity through OnQueryLoaded.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblProjectPrefsTombstonesQuery query;
		
		#endregion

		#region Constructors

		public TblProjectPrefsTombstones()
			: base()
		{
		}
		
		public TblProjectPrefsTombstones(DataRow row)
			: base(row)
		{
		}
		#endregion
	}
}
