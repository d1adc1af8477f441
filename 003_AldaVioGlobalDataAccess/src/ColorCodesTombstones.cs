/*
 * Represents one row of a table with Id, DeletedPK and DeletedDate columns, and ties it to its
 * metadata and its typed dynamic query. It adds no hierarchical properties and does nothing to
 * keys before or after a save. GetDynamicQuery and Query create the same query lazily and share it
 * through one field. The primary-key load therefore runs on whatever was already built through
 * Query, until QueryReset clears the field.
 */
using System;
using System.Data;

using System.Data.SqlClient;

using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[DebuggerDisplay("ColorCodesTombstones ({Id})")]
	public class ColorCodesTombstones : esColorCodesTombstones
	{
		/// <summary>
		/// Returns a new empty list, so this entity exposes no parent or child navigation
		/// properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		
		/// <summary>
		/// 	Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// 	Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}
		
		/// <summary>
		/// 	Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
				
		public ColorCodesTombstones()
		{
		}

		public ColorCodesTombstones(DataRow row)
			: base(row)
		{
		}
	
		protected override IMetadata Meta
		{
			get
			{
				return AldaVio.GlobalDataAccess.ColorCodesTombstonesMetadata.Meta();
			}
		}
		
		override protected esColorCodesTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ColorCodesTombstonesQuery();
				base.InitQuery(this.query);
			}
			
			return this.query;
		}

		[Browsable(false)]
		public ColorCodesTombstonesQuery Query
		{
			get	
			{
				if (this.query == null)
				{
					this.query = new ColorCodesTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// After the field is cleared, the next call to Query or GetDynamicQuery builds and wires a
		/// new query with no conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the caller's query, so conditions built earlier through
		/// Query are dropped. InitQuery must run first so the result table comes back into this
		/// entity and the entity's connection is used.
		/// </summary>
		public bool Load(ColorCodesTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		private ColorCodesTombstonesQuery query;		
	}
}
