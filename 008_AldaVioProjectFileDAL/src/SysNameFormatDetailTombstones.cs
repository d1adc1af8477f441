/*
 * Concrete single-record entity for the detail tombstone table. It supplies the metadata singleton
 * and a lazily built query to the base entity, so LoadByPrimaryKey and Load both run a query whose
 * load callback fills this object.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using System.Collections.Generic;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("SysNameFormatDetailTombstones ({Id})")]
	public class SysNameFormatDetailTombstones : esSysNameFormatDetailTombstones
	{
		private SysNameFormatDetailTombstonesQuery query;
		#region GetHierarchicalProperties
				
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> properties = new List<esPropertyDescriptor>();
			
			return properties;
		}	
		
		#endregion
		
		#region ApplyKeys
		
		/// <summary>
		/// These save-time key hooks are empty, so saving this entity copies no key values to or
		/// from other entities.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			return;
		}
		
		protected override void ApplyPostSaveKeys()
		{
			return;
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
			return;
		}
		
		#endregion
		
		/// <summary>
		/// Default constructor, no record is setup.  
		/// </summary>
		public SysNameFormatDetailTombstones()
		{}

		public SysNameFormatDetailTombstones(DataRow row) : base(row)
		{}
				
		#region IDynamicQuerySource Members

		protected override IMetadata Meta
		{
			get { return SysNameFormatDetailTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Clears the cached query first, so each call starts with no earlier Where conditions;
		/// LoadByPrimaryKeyDynamic is one such caller. It then wires the new query to this entity's
		/// load callback and connection.
		/// </summary>
		protected override esSysNameFormatDetailTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SysNameFormatDetailTombstonesQuery();
				this.InitQuery(query);
			}		
			return this.query;
		}
				
		#endregion
	
	
		#region Custom Provider Properties
		
		/// <summary>
		/// Unlike GetDynamicQuery, this getter keeps an existing query, so conditions built through
		/// it stay until QueryReset is called.
		/// </summary>
		[BrowsableAttribute(false)]
		public SysNameFormatDetailTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SysNameFormatDetailTombstonesQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}

        /// <summary>
        /// Adopts the caller's query and rewires its callback and connection to this entity. It
        /// then loads through Query, which now returns that same instance.
        /// </summary>
        public bool Load(SysNameFormatDetailTombstonesQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return Query.Load();
        }

		#endregion
	}
}
