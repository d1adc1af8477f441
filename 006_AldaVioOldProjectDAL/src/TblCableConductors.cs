/*
 * Single cable-conductor row entity built on the generated base class. It supplies the column
 * metadata and keeps one cached query, which both the public Query property and the base class's
 * dynamic-SQL path (GetDynamicQuery) return. The query is created on first use and wired to this
 * entity through InitQuery.
 */
using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblCableConductors ({PtoPID})")]	
	public class TblCableConductors : esTblCableConductors
	{		
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}

	
		/// <summary>
		/// ApplyPreSaveKeys - allows for any pre save processing such as auto key generation.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// ApplyPostSaveKeys - allows for any post save processing such as auto key generation.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}



		public TblCableConductors() : base()
		{
		}
		
		public TblCableConductors(DataRow row) : base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return TblCableConductorsMetadata.Meta(); }
		}

		[BrowsableAttribute( false )]
		public TblCableConductorsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new TblCableConductorsQuery();
					base.InitQuery(query);
				}
					
				return query;
				
			}
		}
		
		
		private TblCableConductorsQuery query;
		protected override esTblCableConductorsQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new TblCableConductorsQuery();
				base.InitQuery(query);
			}
				
			return query;
		}
		
		public void QueryReset()
		{
			query = null;
		}

		/// <summary>
		/// Swaps in the caller's query and wires it to this entity's load callback and connection.
		/// It then loads through Query, which returns this same instance instead of building a new
		/// one.
		/// </summary>
		public bool Load(TblCableConductorsQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
