/*
 * Single-row TblRevisionNo entity that supplies the query object esTblRevisionNo needs to load by
 * key with dynamic SQL. GetDynamicQuery and the Query property share one query. Whichever runs
 * first creates it and hooks it with InitQuery, QueryReset drops it, and Load replaces it with a
 * caller's query before running it. The entity has no related-entity properties, and its save
 * hooks do nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
    [Serializable]
	[DebuggerDisplay("TblRevisionNo ({Key})")]
	public class TblRevisionNo : esTblRevisionNo
	{	
		#region ManyToManyProperties
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();					
	
			return props;
		}
		#endregion
		
		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		#region Constructors

		public TblRevisionNo()
		{
		}

		public TblRevisionNo(DataRow row) : base(row)
		{
		}
		#endregion
	
		#region Dynamic Query Object Overrides
		
		protected override IMetadata Meta
		{
			get
			{
				return TblRevisionNoMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Overrides the base version, which returns null, so that LoadByPrimaryKeyDynamic gets a
		/// hooked query to which it can add its key condition.
		/// </summary>
		override protected esTblRevisionNoQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblRevisionNoQuery();
				this.InitQuery(query);
			}				
			
			return this.query;
		}
		
		#region ArrayList Properties
		
		[BrowsableAttribute(false)]
		public TblRevisionNoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblRevisionNoQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}		
		
		public bool Load(TblRevisionNoQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		
		#endregion

		private TblRevisionNoQuery query;
	}
}
