using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblRack ({RackID})")]
	public class TblRack : esTblRack
	{
		#region Housekeeping methods		
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// No related child collections are exposed for this table.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// Used internally when ForeignKeyAttribute(s) exist. This is sample code and must be hooked up.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Used internally when esDerivedFromAttribute exists. This is sample code and must be hooked up.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}
		
		/// <summary>
		/// Used internally when OneToOneAttribute exists. This is sample code and must be hooked up.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		public TblRack()
		{
		}

		public TblRack(DataRow row) : base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return TblRackMetadata.Meta(); }
		}

		/// <summary>
		/// The query is cached per entity and initialized once; QueryReset discards it so the next
		/// access starts clean.
		/// </summary>
		protected override esTblRackQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRackQuery();
				this.InitQuery(query);
			}
			return query;
		}

		[BrowsableAttribute(false)]
		public TblRackQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRackQuery();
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
		/// The passed query replaces the cached one and is rebound to this entity before loading.
		/// </summary>
		public bool Load(TblRackQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblRackQuery query;
		#endregion
	}
}
