/*
 * Concrete entity for a single PinOutProfiles row on top of esPinOutProfiles: it supplies the
 * metadata, owns the cached query that the base load methods use, and records a tombstone before
 * deletion. GetDynamicQuery, Query, Load and QueryReset share the one query field, and each query
 * stored there goes through InitQuery so its results load into this entity.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("PinOutProfiles ({PinoutGUID})")]	
	public class PinOutProfiles : esPinOutProfiles
	{
		/// <summary>
		/// No hierarchical child properties are exposed; the list returned is always empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		public PinOutProfiles()
		{
			
		}
	
		public PinOutProfiles(DataRow row)
			: base(row)
		{
			
		}
		
		#region IDynamicQuery
		
		protected override IMetadata Meta
		{
			get { return PinOutProfilesMetadata.Meta(); }
		}	
		
		#region Dynamic Query Methods

	/// <summary>
	/// Internal method called by collections
	/// </summary>
	/// <returns></returns>
	protected override esPinOutProfilesQuery GetDynamicQuery()
	{
		if (this.query == null)
		{
			this.query = new PinOutProfilesQuery();
			this.InitQuery(this.query);
		}
		

		return this.query;
	}
	#endregion // Dynamic Query Methods
	
		[System.ComponentModel.Browsable(false)]
		public PinOutProfilesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PinOutProfilesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}	
	
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		
		/// <summary>
		/// Replaces the cached query with the caller's, binds it to this entity, then loads through
		/// the Query property, which now returns that same object.
		/// </summary>
		public bool Load(PinOutProfilesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private PinOutProfilesQuery query;
		
		#endregion		
				
		#region Extended Methods
		
		public override void MarkAsDeleted()
		{
			// Outside a collection no tombstone is written. Inside one, a separate tombstone query
			// on the collection's connection looks for a DeletedPK equal to this PinoutGUID, and a
			// tombstone dated DateTime.Now is added to the collection's tombstone list only when
			// none was loaded.
			PinOutProfilesCollection coll = (PinOutProfilesCollection)this.Collection;
			if (coll != null)
			{
				PinOutProfilesTombstonesCollection tombs = coll.GetTombstonesCollection();
				PinOutProfilesTombstonesCollection tombstones = new PinOutProfilesTombstonesCollection();
				tombstones.es.Connection = tombs.es.Connection;
				tombstones.Query.Where(tombstones.Query.DeletedPK.Equal(this.PinoutGUID));
				if(!tombstones.Query.Load())
				{
					PinOutProfilesTombstones tomb = tombs.AddNew();
					tomb.DeletedDate = DateTime.Now;
					tomb.DeletedPK = this.PinoutGUID;
					Console.WriteLine("Added Tombstone");
				}
			}
			base.MarkAsDeleted();
		}
		
		#endregion

	}
}
