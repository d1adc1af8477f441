using System;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable()]
	[System.Diagnostics.DebuggerDisplay("TblPinOutProfiles ({PtoPKey})")]
	public class TblPinOutProfiles : esTblPinOutProfiles
	{
		private TblPinOutProfilesQuery query;
		/// <summary>
		/// The table has no related entities, so an empty list is returned.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor>  GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;		
		}
	
		/// <summary>
		/// The table has no parent or child entities whose keys need copying around a save.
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
		
		
		/// <summary>
		/// Initializes a new instance of the <c>TblPinOutProfiles</c> class.
		/// </summary>
		public TblPinOutProfiles() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <c>TblPinOutProfiles</c> class.
		/// </summary>
		/// <param name="row">A <see cref="DataRow"/> with which to seed the <c>TblPinOutProfiles</c> object.</param>
		public TblPinOutProfiles(DataRow row) : base(row)
		{
		}
	
		/// <summary>
		/// Specifies the metadata for EntitySpaces. It is a mechanism which stores 
		/// information about your database, for example: table and column properties.
		/// </summary>
		/// <returns>Returns an IMetadata object that describes your table and columns.</returns>
		protected override IMetadata Meta
		{
			get 
			{ 
				return TblPinOutProfilesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Returns a TblPinOutProfilesQuery object that is used to construct SQL against TblPinOutProfiles.
		/// </summary>
		protected override esTblPinOutProfilesQuery GetDynamicQuery()
		{
			// The query is cached and reused, so Where conditions from earlier loads stay on it
			// until QueryReset is called.
			if (this.query == null)
			{
				this.query = new TblPinOutProfilesQuery();
				base.InitQuery(this.query);
			}
			return query;
		} 
		
		/// <summary>
		/// Used to return a TblPinOutProfilesQuery object that is populated with the current entity property values.
		/// </summary>
		[BrowsableAttribute( false )]
		public TblPinOutProfilesQuery Query
		{
			get
			{
				// This shares its cache with GetDynamicQuery, so both return the same query
				// object.
				if (this.query == null)
				{
					this.query = new TblPinOutProfilesQuery();
					base.InitQuery(this.query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Resets this instance of TblPinOutProfiles's local query object so that the 
		/// next time DynamicQuery, Query, or QueryReset are called a new instance is created for them.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(TblPinOutProfilesQuery query)
		{
			// Replaces the cached query, so later LoadByPrimaryKey calls reuse the caller's query
			// along with any conditions already on it.
			this.query = query;
			base.InitQuery(this.query);
			// Goes through Query, which returns the query just assigned because it is no longer
			// null.
			return this.Query.Load();
		}
	}
}
