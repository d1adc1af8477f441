/*
 * Concrete single-row entity for TblPPISalesRowData that supplies table metadata and a lazily
 * created query to the abstract base. Base methods such as LoadByPrimaryKey build and run their
 * query through the GetDynamicQuery override here. The cached query is reused until QueryReset
 * clears it or Load swaps in one built by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblPPISalesRowData ({Pk})")]
	public class TblPPISalesRowData : esTblPPISalesRowData
	{
		#region Foreign Keys
		/// <summary>
		/// Returns an empty list, so this entity reports no hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
		#endregion		

		#region Key ApplyKeys functions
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

		#region Query Logic
		TblPPISalesRowDataQuery query;

		/// <summary>
		/// Creates the query on first use and passes it through InitQuery, which routes its results
		/// back to this entity and shares the connection. Later calls return the same instance.
		/// </summary>
		protected override esTblPPISalesRowDataQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPPISalesRowDataQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		[BrowsableAttribute(false)]
		public TblPPISalesRowDataQuery Query
		{
			get { return (TblPPISalesRowDataQuery)this.GetDynamicQuery(); }
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the caller's, wires it to this entity, and runs it; the
		/// rows arrive through OnQueryLoaded.
		/// </summary>
		public bool Load(TblPPISalesRowDataQuery query)
		{
			this.query  = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion
		protected override IMetadata Meta
		{
			get { return TblPPISalesRowDataMetadata.Meta(); }
		}

		public TblPPISalesRowData() {}

		public TblPPISalesRowData(DataRow row) : base(row) {}
	}
}
