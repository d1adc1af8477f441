/*
 * Concrete entity for one DrawingStatesEnumTombstones row, holding the query object its base class
 * uses for loading. GetDynamicQuery resets and rebuilds the query on every call, while Query and
 * Load keep one cached query. Each query passes through InitQuery so that loaded data fills this
 * entity.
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
	/// Encapsulates the 'DrawingStatesEnumTombstones' table
	/// </summary>
	[Serializable]
	[DebuggerDisplay("DrawingStatesEnumTombstones ({Id})")]
	public class DrawingStatesEnumTombstones : esDrawingStatesEnumTombstones
	{	
		private DrawingStatesEnumTombstonesQuery query;
		
		/// <summary>
		/// Returns an empty list, so no hierarchical properties are reported for this entity.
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

		public DrawingStatesEnumTombstones()
		{
		}
	
		public DrawingStatesEnumTombstones(DataRow row)
			: base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return DrawingStatesEnumTombstonesMetadata.Meta(); }
		}
		
		
		protected override esDrawingStatesEnumTombstonesQuery GetDynamicQuery()
		{
			// Clearing the cache means a primary-key load never inherits Where conditions added to
			// an earlier query.
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new DrawingStatesEnumTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		#region Dynamic Query Implementation

		[BrowsableAttribute( false )]
		public DrawingStatesEnumTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingStatesEnumTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(DrawingStatesEnumTombstonesQuery query)
		{
			// The supplied query becomes the cached one and is hooked to this entity before Query
			// hands it back to run.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		#endregion

	}
}
