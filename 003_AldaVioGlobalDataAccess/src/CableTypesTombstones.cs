using System; 
using System.Data; 
using System.Data.Common; 
using System.Xml.Serialization; 
using System.ComponentModel; 
using System.Security.Permissions; 

using EntitySpaces.Core; 
using EntitySpaces.Interfaces; 

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Concrete CableTypesTombstones entity; it has no child properties and no key handling around
	/// saves.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("CableTypesTombstones ({Id})")]
	public class CableTypesTombstones : esCableTypesTombstones
	{	
		private CableTypesTombstonesQuery query;

		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// No hierarchical child collections are exposed.
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			
			return props;
		}
	
		/// <summary>
		/// Empty since the key is not generated during save here.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		/// <summary>
		/// Called after the SqlCommand has executed to perform any steps
		/// needed such as refreshing AutoGuid columns.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}

		/// <summary>
		/// Called after the SqlCommand has executed to perform any steps
		/// needed such as refreshing AutoGuid columns by using additional
		/// queries. Note. This method is called only when an insert was just
		/// performed to guarentee that no subsquent updated have occured since.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		public CableTypesTombstones()
		{
		}
	
		///<Summary>
		///This constructor hydrates a <see ref="CableTypesTombstones"/> object from a DataRow.
		///</Summary>
		public CableTypesTombstones(DataRow row) : base(row)
		{
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return CableTypesTombstonesMetadata.Meta();
			}
		}
		
		protected override esCableTypesTombstonesQuery GetDynamicQuery()
		{
			// Query is cached per entity; QueryReset clears it.
			if (this.query is null)
			{
				this.query = new CableTypesTombstonesQuery();
                InitQuery(this.query);
			}

			return this.query as CableTypesTombstonesQuery;
		}
	
		#region Query Logic

		[BrowsableAttribute( false )]
		public CableTypesTombstonesQuery Query
		{
			get
			{
				if(query is null)
				{
					query = new CableTypesTombstonesQuery();
                    InitQuery(query);
				}

				return query as CableTypesTombstonesQuery;
			}
		}
		
		/// <summary>
		/// Resets the underlying CableTypesTombstonesQuery
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// Loads this CableTypesTombstones instance with data using CableTypesTombstonesQuery
		/// </summary>
		public bool Load(CableTypesTombstonesQuery query)
		{
			// Replaces the cached query and binds it to this entity before loading; more than one
			// matching row throws.
			this.query = query;
            InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
	}
}
