/*
 * Concrete entity for one named path row, built on esNamedPaths. It holds a private query object
 * that GetDynamicQuery, Query and Load connect to this entity through InitQuery, so query results
 * fill this instance. Before a delete is marked, it adds a tombstone holding the deleted key and
 * the local time to the owning collection's tombstones collection, unless the store already has
 * one for that key.
 */
using System;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("NamedPaths ({NamedPathGUID})")]
	public class NamedPaths : esNamedPaths
	{		
		public NamedPaths() 
		{	
		}
		
		public NamedPaths(DataRow row) : base(row)
		{
		}

						
		#region DynamicQuery Accessor

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esNamedPathsQuery GetDynamicQuery()
		{
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new NamedPathsQuery();	
				this.InitQuery(query);	
			}
					
			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public NamedPathsQuery Query
		{
			get
			{
				// Unlike GetDynamicQuery, this getter reuses the cached query, so conditions added
				// earlier stay in place until QueryReset clears the field.
				if(this.query == null)
				{
					this.query = new NamedPathsQuery();						
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{		
			this.query = null;
		}		
				
		public bool Load(NamedPathsQuery query)
		{
			// The caller's query replaces the cached one and is connected to this entity, so its
			// results fill this instance through OnQueryLoaded.
			this.query = query;
			this.InitQuery(this.query);
            return this.Query.Load();
		}		

		private NamedPathsQuery query;

		#endregion	
							
		#region BackupAndRestore 

		public override void MarkAsDeleted()
		{
		    NamedPathsCollection coll = (NamedPathsCollection)this.Collection;
            // An entity that is not in a collection has no tombstones collection, so no tombstone
            // is written for it.
            if (coll != null)
            {
                NamedPathsTombstonesCollection coll2 = coll.GetTombstonesCollection();
                NamedPathsTombstonesCollection tombstones = new NamedPathsTombstonesCollection();
                tombstones.es.Connection = coll2.es.Connection;
                // The lookup runs on a separate collection using the tombstones connection, so a
                // key already tombstoned in the store is not added a second time.
                tombstones.Query.Where(tombstones.Query.DeletedPK.Equal(this.NamedPathGUID));

                if (!tombstones.Query.Load())
                {
                    // The tombstone is only added to the collection in memory; nothing in this
                    // method saves it.
                    NamedPathsTombstones tombstone = coll2.AddNew();
                    tombstone.DeletedDate = DateTime.Now;
                    tombstone.DeletedPK = this.NamedPathGUID;
                    System.Console.WriteLine("Added Tombstone");
                }

            }

            // The base marking runs whether or not a tombstone was added.
            base.MarkAsDeleted();
		}

		#endregion

		#region Protected Overrides

		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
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

		protected override IMetadata Meta
		{
			get { return NamedPathsMetadata.Meta(); }	
		}

		#endregion
}
}
