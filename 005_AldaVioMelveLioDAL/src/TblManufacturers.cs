/*
 * Concrete single-row manufacturer entity that the data layer creates and loads. It builds one
 * TblManufacturersQuery on first use and wires it through the base InitQuery so that a finished
 * load fills this entity. It keeps that query until QueryReset or Load replaces it. The base
 * class's primary-key loader reaches this query through the GetDynamicQuery override.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblManufacturers ({ManufacturerID})")]
	public class TblManufacturers : esTblManufacturers
	{
		/// <summary>
		/// Returns a new empty list on each call, so no related properties are offered for
		/// hierarchical binding.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{	
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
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

		
		public TblManufacturers()
		{
		}
		
		public TblManufacturers(DataRow row) : base(row)
		{
		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return TblManufacturersMetadata.Meta(); }
		}
		
		/// <summary>
		/// Builds the query the same way the Query property does, and both use the same field, so
		/// whichever runs first creates and wires the query.
		/// </summary>
		protected override esTblManufacturersQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblManufacturersQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		[BrowsableAttribute( false )]
		public TblManufacturersQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblManufacturersQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// With the cached query dropped, the next Query or GetDynamicQuery access builds and wires
		/// a fresh one, and conditions added to the old query are no longer used.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// The caller's query replaces the cached one and is wired to this entity before loading,
		/// so its results fill this object; the return value is the query's Load result.
		/// </summary>
		public bool Load(TblManufacturersQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	
		private TblManufacturersQuery query;
		#endregion
	}
}
