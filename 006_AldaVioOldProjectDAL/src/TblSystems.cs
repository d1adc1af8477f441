/*
 * Entity for a single table row. It keeps one lazily built query whose loaded rows return to this
 * entity through InitQuery, and it supplies the table metadata to the base class. Query, Load and
 * GetDynamicQuery share the one query field, so a query passed to Load replaces any query that
 * Query had built.
 */
#region Using directives

using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblSystems ({SysID})")]
	public class TblSystems : esTblSystems
	{
		/// <summary>
		/// Returns an empty list, so no hierarchical properties are reported.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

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
	
		#region Parameters & Properties	
		[BrowsableAttribute( false )]
		public TblSystemsQuery Query
		{
			get
			{	
				if (this.query == null)
				{
					this.query = new TblSystemsQuery();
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
		/// Stores the caller's query, wires it to this entity with InitQuery, then loads it. The
		/// Query getter returns that stored instance because the field is no longer null.
		/// </summary>
		public bool Load(TblSystemsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblSystemsMetadata.Meta(); }
		}
		
		protected override esTblSystemsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblSystemsQuery();
				InitQuery(this.query);
			}
			return this.query;
		}

		
		#endregion

		#region Private Properties
		TblSystemsQuery query;
		#endregion
		
		public TblSystems()
		{
		}

		public TblSystems(DataRow row)
			: base(row)
		{
		}
	}
	
}
