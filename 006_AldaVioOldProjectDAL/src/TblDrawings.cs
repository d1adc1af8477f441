/*
 * Ties one drawing entity to its query object. The private query field is created lazily and
 * shared by GetDynamicQuery and the Query property, so both return the same object until
 * QueryReset clears it; Load puts a caller's query in its place. Every path that stores a query
 * passes it to InitQuery first, which sends loaded rows back into this entity.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[DebuggerDisplay("TblDrawings ({DrawingID})")]
	public class TblDrawings : esTblDrawings
	{
		# region class Properties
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
		

		#endregion
		
		#region Constructors
		public TblDrawings ()
		{
		}

		public TblDrawings (DataRow row) : base(row)
		{
		}

		#endregion

		#region Public MetaData Accessor
		
		protected override IMetadata Meta
		{
			get
			{
				return TblDrawingsMetadata.Meta();
			}
		}

		#endregion

		#region Dynamic Query Conversions
		
		protected override esTblDrawingsQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblDrawingsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

	    #endregion
		
		#region Dynamic Linq Query Accessor
		
		[Browsable(false)]		
		public TblDrawingsQuery Query
		{
			get
            {
				if (this.query == null)
				{
					this.query = new TblDrawingsQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Clears the cached query, so the next GetDynamicQuery or Query read builds and
		/// initializes a fresh one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// The passed query replaces any cached one and is loaded through the Query property, which
		/// now returns it unchanged; the result is whatever that Load reports.
		/// </summary>
		public bool Load(TblDrawingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		#region Private data members

		private TblDrawingsQuery query;
		#endregion
	}
}
