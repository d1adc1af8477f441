/*
 * Concrete entity for one CablesTombstones row, holding the query object that its base class uses
 * to load data. GetDynamicQuery throws away any cached query and builds a fresh one on every call,
 * while the Query property and Load keep and reuse a single one. Every query goes through
 * InitQuery, so its results populate this entity.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;


using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'CablesTombstones' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("CablesTombstones ({Id})")]
	public class CablesTombstones : esCablesTombstones
	{	
		private CablesTombstonesQuery query;
		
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

		public CablesTombstones()
		{
		}
	
		public CablesTombstones(DataRow row)
			: base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return CablesTombstonesMetadata.Meta(); }
		}
		
		
		protected override esCablesTombstonesQuery GetDynamicQuery()
		{
			// Reset first so each primary-key load starts from a query with no conditions left
			// over from earlier Where calls.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new CablesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		#region Dynamic Query Implementation

		[BrowsableAttribute( false )]
		public CablesTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CablesTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(CablesTombstonesQuery query)
		{
			// The caller's query replaces the cached one and is wired to this entity; Query then
			// returns that same query and runs the load.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion

	}
}
