/*
 * Concrete KitsRelations entity. It supplies the query object the base class needs for dynamic
 * loads and records a tombstone whenever the row is marked deleted. Query and GetDynamicQuery
 * share one lazily created KitsRelationsQuery, wired through InitQuery, until QueryReset clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("KitsRelations ({KitRelationGUID})")]
	public class KitsRelations : esKitsRelations
	{
		/// <summary>
		/// Acts only when the entity belongs to a KitsRelationsCollection; the cast throws if the
		/// owner is some other type. A fresh tombstone collection on the tombstone connection loads
		/// rows whose DeletedPK equals this key. A new tombstone stamped with local time is added
		/// to the owner's tombstone collection only when that load finds nothing, so a key that
		/// already has a stored tombstone gets no second one.
		/// </summary>
		public override void MarkAsDeleted()
		{
			KitsRelationsCollection kitsRelationsCollection = (KitsRelationsCollection)this.Collection;
			if(kitsRelationsCollection != null)
			{
				KitsRelationsTombstonesCollection tombstone = kitsRelationsCollection.GetTombstonesCollection();
	            KitsRelationsTombstonesCollection collection = new KitsRelationsTombstonesCollection();
				collection.es.Connection = tombstone.es.Connection;
				collection.Query.Where(collection.Query.DeletedPK.Equal(KitRelationGUID));
                         
				if (!collection.Query.Load())
				{
	                 KitsRelationsTombstones kitsItemsTomb = tombstone.AddNew();
				     kitsItemsTomb.DeletedDate = DateTime.Now;
                     kitsItemsTomb.DeletedPK = KitRelationGUID;
					Console.WriteLine("Added Tombstone");
				}
			}
			base.MarkAsDeleted();
		}

		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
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
		
		
		#region esDynamicQuery
		override protected esKitsRelationsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new KitsRelationsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
				
		#region Query Logic
		[BrowsableAttribute( false )]
		public KitsRelationsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new KitsRelationsQuery();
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
		/// Replaces any current query with the caller's and wires it to this entity. It then loads
		/// through the Query property, which now returns that same instance.
		/// </summary>
		public bool Load(KitsRelationsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		
		KitsRelationsQuery query;		
		#endregion

		#region Metadata
		override protected IMetadata Meta 
		{
			get { return KitsRelationsMetadata.Meta(); }
		}	
		#endregion		
		
		#region Constructors
		public KitsRelations()
		{
		}
		
		public KitsRelations(DataRow row)
			: base(row)
		{
		}
		#endregion
	}
}
