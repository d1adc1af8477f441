/*
 * Concrete cable pairs tombstone entity. It gives the base entity its metadata and a lazily built
 * query bound to the entity's connection, so LoadByPrimaryKey and Load fill this one record.
 * GetDynamicQuery, Query and Load all share one cached query field. QueryReset clears that field
 * so the next access starts a fresh query without earlier conditions.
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
	[System.Diagnostics.DebuggerDisplay("CablePairsTombstones ({Id})")]
	public class CablePairsTombstones : esCablePairsTombstones
	{
		/// <summary>
		/// Returns an empty list, so the entity reports no hierarchical properties.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new  List<esPropertyDescriptor>();
		
			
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

		public CablePairsTombstones()
		{

		}	
	
		public CablePairsTombstones(DataRow row)
			: base(row)
		{

		}
       
		protected override IMetadata Meta
		{
			get { return CablePairsTombstonesMetadata.Meta(); }
		}
		
		
		override protected esCablePairsTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CablePairsTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
			
		}
		
		[BrowsableAttribute( false )]
		public CablePairsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CablePairsTombstonesQuery();
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		} 
	
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(CablePairsTombstonesQuery query)
		{
			// Replaces any cached query. InitQuery then points its load callback at this entity,
			// so the loaded row fills it.
			this.query = query;
			this.InitQuery(this.query);		
			return this.Query.Load();
		}
		


		private CablePairsTombstonesQuery query;
	}
}
