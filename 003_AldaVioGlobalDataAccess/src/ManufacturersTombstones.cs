/*
 * Represents one ManufacturersTombstones row with Id, DeletedPK and DeletedDate columns and links
 * it to its metadata. GetDynamicQuery and the Query property build one typed query lazily and
 * share it through a single field. As a result, LoadByPrimaryKey in the base class adds its key
 * condition to the same object a caller may already have set up. The hierarchical and save-key
 * hooks are left empty, so saving this entity changes no related keys.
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
	[DebuggerDisplay("ManufacturersTombstones ({Id})")]
	public class ManufacturersTombstones : esManufacturersTombstones
	{
		/// <summary>
		/// No navigation properties are exposed, so the list is left empty.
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
				
		public ManufacturersTombstones()
		{
		}

		public ManufacturersTombstones(DataRow row)
			: base(row)
		{
		}
	
		protected override IMetadata Meta
		{
			get
			{
				return AldaVio.GlobalDataAccess.ManufacturersTombstonesMetadata.Meta();
			}
		}
		
		override protected esManufacturersTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new ManufacturersTombstonesQuery();
				base.InitQuery(this.query);
			}
			
			return this.query;
		}

		[Browsable(false)]
		public ManufacturersTombstonesQuery Query
		{
			get	
			{
				if (this.query == null)
				{
					this.query = new ManufacturersTombstonesQuery();
					base.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Clears the cached query, so the next Query or GetDynamicQuery access starts again from
		/// an unconditioned, newly wired query.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller-built query and wires it to this entity before loading. Without
		/// InitQuery, the loaded table would not populate this entity.
		/// </summary>
		public bool Load(ManufacturersTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		private ManufacturersTombstonesQuery query;		
	}
}
