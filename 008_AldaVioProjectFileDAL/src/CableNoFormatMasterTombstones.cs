/*
 * A tombstone entity that records the DeletedPK of a removed record and its DeletedDate under its
 * own Id. It reads its column layout from the shared metadata instance. It keeps one query object
 * that is created lazily and wired through InitQuery in the base class, so rows the query loads
 * fill this entity. A caller can also build a query and run it through Load.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [DebuggerDisplay("CableNoFormatMasterTombstones ({Id})")]
	public class CableNoFormatMasterTombstones : esCableNoFormatMasterTombstones
	{
		/// <summary>
		/// This entity exposes no related child properties, so the list is empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}

		/// <summary>
		/// These three save hooks are empty, so no key values are copied to or from related
		/// entities around a save.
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
		
		public CableNoFormatMasterTombstones()
		{

		}

		public CableNoFormatMasterTombstones(DataRow row)
			: base(row)
		{

		}

		#region LinqToSql

		override protected IMetadata Meta
		{
			get
			{
				return CableNoFormatMasterTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esCableNoFormatMasterTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CableNoFormatMasterTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
			
		[BrowsableAttribute( false )]
		public CableNoFormatMasterTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableNoFormatMasterTombstonesQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query and rewires its load callback and connection to this entity
		/// before loading. The Query getter then returns this same object because the field is
		/// already set.
		/// </summary>
		public bool Load(CableNoFormatMasterTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
        
		private CableNoFormatMasterTombstonesQuery query;		
	}
}
