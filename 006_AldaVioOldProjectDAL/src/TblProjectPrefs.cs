/*
 * Single-row entity for the prefs table: it hands its metadata to the base class and keeps one
 * lazily built query in a private field. Both Query and GetDynamicQuery return that field, so
 * LoadByPrimaryKey in the base class and queries built by callers share it. QueryReset drops the
 * query, and Load swaps in a query the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.OldProject.DAL
{	
    [Serializable]
	[DebuggerDisplay("TblProjectPrefs ({PPrefID})")]
	public class TblProjectPrefs : esTblProjectPrefs
	{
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

		public TblProjectPrefs()
		{
		}

		public TblProjectPrefs(DataRow row)
			: base(row)
		{
		}
		
		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}

		override protected esTblProjectPrefsQuery GetDynamicQuery()
		{
			// The query is built once and wired by InitQuery so its results come back to this
			// entity; later calls reuse it.
			if (this.query == null)
			{
				this.query = new TblProjectPrefsQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		#region Dynamic Query Methods

		[Browsable(false)]
		public TblProjectPrefsQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new TblProjectPrefsQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(TblProjectPrefsQuery query)
		{
			// Replacing the field makes Query return the caller's query from now on, until
			// QueryReset clears it.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();	
		}

		#endregion
		
		private TblProjectPrefsQuery query;	
	}
}
