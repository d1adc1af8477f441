/*
 * RevisionNo is the concrete entity built on esRevisionNo. It supplies the table metadata and one
 * cached query, shared by Query, GetDynamicQuery and Load and bound to this entity through
 * InitQuery. Deleting an entity that belongs to a collection also queues a tombstone row with the
 * deleted key and time, unless one is already stored.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.ComponentModel;
using System.Diagnostics;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("RevisionNo ({DbRevGUID})")]
	public class RevisionNo : esRevisionNo
	{
		public RevisionNo()
		{
		}

		public RevisionNo(System.Data.DataRow row) : base(row)
		{
		}
		
		#region Custom Properties
		public override void MarkAsDeleted()
		{
			// A standalone entity has no collection, so no tombstone is written and only the base
			// deletion runs.
			RevisionNoCollection coll = (RevisionNoCollection)base.Collection;
			if (coll != null)
			{
				RevisionNoTombstonesCollection ts = coll.GetTombstonesCollection();
				// The existence check runs in a separate collection on the same connection, so
				// loading it leaves the pending rows in ts untouched.
				RevisionNoTombstonesCollection newMarker = new RevisionNoTombstonesCollection();
				newMarker.es.Connection = ts.es.Connection;
				
				newMarker.Query.Where(newMarker.Query.DeletedPK.Equal(this.DbRevGUID));
				// Load returns false when no stored tombstone has this key; only then is a new one
				// added to ts.
				if(!newMarker.Query.Load())
				{
					RevisionNoTombstones o = ts.AddNew();
					o.DeletedDate = DateTime.Now;
					o.DeletedPK = this.DbRevGUID;
					
					Console.WriteLine("Added Tombstone");
				}
			}

			base.MarkAsDeleted();
		}
		#endregion
		
	
		#region Housekeeping methods

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		override protected void ApplyPreSaveKeys()
		{
		}

		override protected void ApplyPostSaveKeys()
		{
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion
		
		
		override protected IMetadata Meta
		{
			get { return RevisionNoMetadata.Meta(); }
		}
		
		#region Query Logic
		/// <summary>
		/// Builds the query on first use and caches it, so Query, this method and LoadByPrimaryKey
		/// all add to the same object.
		/// </summary>
		protected override esRevisionNoQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new RevisionNoQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		[BrowsableAttribute( false )]
		public RevisionNoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RevisionNoQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// The next access to Query builds a fresh query, dropping any Where clauses added before.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(RevisionNoQuery query)
		{
			// The caller's query replaces the cached one and is rewired, so its results populate
			// this entity through OnQueryLoaded.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		
		private RevisionNoQuery query;
	}
}
