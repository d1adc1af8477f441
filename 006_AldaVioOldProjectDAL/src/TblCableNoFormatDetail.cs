/*
 * Concrete entity for TblCableNoFormatDetail data, built on esTblCableNoFormatDetail, which
 * defines the column properties. GetDynamicQuery and Query share one lazily built query object
 * that InitQuery wires so that loading it fills this entity. LoadByPrimaryKeyDynamic in the base
 * puts its Where on that same cached object. Load installs a caller's query in its place, and
 * QueryReset drops the cached one so the next access builds a fresh query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces.Interfaces;

			using EntitySpaces.Core;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblCableNoFormatDetail ({Id})")]
	public class TblCableNoFormatDetail : esTblCableNoFormatDetail
	{
		#region DynamicQuery, QueryReset and Load functions
		private TblCableNoFormatDetailQuery query;
		
		protected override esTblCableNoFormatDetailQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblCableNoFormatDetailQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		/// <summary>
		/// No hierarchical child properties are exposed, so an empty list is returned.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{	
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// The three key hooks are left empty: no key values are copied to or from other objects
		/// around a save.
		/// </summary>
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
		public TblCableNoFormatDetail() : base() 
		{
		}
		public TblCableNoFormatDetail(DataRow row) : base(row) 
		{
		}
		
		protected override IMetadata Meta
		{
			get { return TblCableNoFormatDetailMetadata.Meta();  }
		}
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public TblCableNoFormatDetailQuery Query
		{
			get
			{
				if(this.query == null) 
				{
					this.query = new TblCableNoFormatDetailQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblCableNoFormatDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
