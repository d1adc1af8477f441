/*
 * Concrete single-row entity that builds, caches and runs typed queries. The Query property and
 * GetDynamicQuery both create a query lazily and pass it through the base class's InitQuery, which
 * routes the loaded rows back into this entity. QueryReset clears the cache so that the next
 * access starts a new query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("RelatedProjectsSettingsTombstones ({Id})")]
	public class RelatedProjectsSettingsTombstones : esRelatedProjectsSettingsTombstones
	{
		/// <summary>
		/// Cached query shared by Query, GetDynamicQuery and Load; it is null until first needed or
		/// after QueryReset.
		/// </summary>
		private RelatedProjectsSettingsTombstonesQuery query;
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
		    List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
	
		#region Query Logic

		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esRelatedProjectsSettingsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new RelatedProjectsSettingsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion

		public RelatedProjectsSettingsTombstones()
		{
		}

		public RelatedProjectsSettingsTombstones(DataRow row) : base(row)
		{
		}

		#region Protected
		protected override IMetadata Meta
		{
			get
			{
				return RelatedProjectsSettingsTombstonesMetadata.Meta();
			}
		}

		#endregion
	
		[System.ComponentModel.Browsable(false)]
		public RelatedProjectsSettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsSettingsTombstonesQuery();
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
		/// Replaces the cached query with the caller's query and hooks it to this entity before
		/// loading, so its result fills this object and later Query calls return that same query.
		/// </summary>
		public bool Load(RelatedProjectsSettingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
