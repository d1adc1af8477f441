/*
 * Single-record entity for the jack field table that supplies its metadata and a lazily built,
 * cached query object. The base class loads through that query, and callers can reset the query or
 * swap in their own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.MelveLio.DAL;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblJackFields ({JackFieldID})")]
	public class TblJackFields : esTblJackFields
	{
		/// <summary>
		/// Cached query shared by GetDynamicQuery, Query and Load; every creation path passes it to
		/// InitQuery so its results populate this entity.
		/// </summary>
		private AldaVio.MelveLio.DAL.TblJackFieldsQuery query;
		
		#region Custom Properties

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}
		#endregion

		#region Custom Events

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

		public TblJackFields()
		{
		}
		public TblJackFields(DataRow row) : base(row)
		{
		}
		protected override IMetadata Meta
		{
			get{ return TblJackFieldsMetadata.Meta();}
		}
		protected override esTblJackFieldsQuery GetDynamicQuery()
		{
		    if (this.query == null)
		    {
		        this.query = new TblJackFieldsQuery();
		        base.InitQuery(this.query);
		    }
		    return this.query;
		}

		[BrowsableAttribute(false)]
		public TblJackFieldsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblJackFieldsQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			// The next access to Query or GetDynamicQuery builds and wires a fresh query.
			this.query = null;
		}
		
		public bool Load(TblJackFieldsQuery query)
		{
			this.query = query;
			// Wiring happens before Query is read, so the getter sees a non-null field and returns
			// this query unchanged.
			base.InitQuery(this.query);
			return Query.Load();
		}
	}
}
