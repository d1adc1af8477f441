/*
 * Concrete BOM master entity that supplies the query object its base class loads through. One
 * query is created lazily, wired to this entity's connection and load callback, and then reused by
 * both GetDynamicQuery and the Query property until QueryReset discards it.
 */
using System;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.Common;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblBOMMaster ({FileID})")]
	public class TblBOMMaster : esTblBOMMaster
	{
		#region Convenience methods
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		#endregion
		
		#region Foreign Key Traversal
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		#region Default ( Constructors )

		public TblBOMMaster() 
		{ 
		}

		public TblBOMMaster(DataRow row) : base(row)
		{
		}

		#endregion
		
		#region get Metadata
		protected override IMetadata Meta
		{
			get { return TblBOMMasterMetadata.Meta(); }
		}
		#endregion

		#region Dynamic query
		protected override esTblBOMMasterQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new TblBOMMasterQuery();
				InitQuery(query);
			}
			return query;
		}

		[BrowsableAttribute(false)]
		public TblBOMMasterQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new TblBOMMasterQuery();
					base.InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// After this, the next Query or GetDynamicQuery access builds and wires a new query
		/// object.
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// The caller's query replaces the cached one and is wired to this entity before loading,
		/// so its results populate this entity.
		/// </summary>
		public bool Load(TblBOMMasterQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblBOMMasterQuery query;
		#endregion
	}
}
