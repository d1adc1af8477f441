/*
 * Wraps one tombstone row in a concrete entity, binding the abstract base to its metadata and
 * owning the dynamic query used to load it. The base class's primary-key load calls
 * GetDynamicQuery. That method resets and rebuilds the cached query here and wires it to this
 * entity through InitQuery, so loaded rows fill this object. The save-key hooks and the
 * hierarchical property list are empty, so the entity exposes no child relationships.
 */
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using System;
using System.ComponentModel;
using System.Data;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("BOMMasterTombstones ({Id})")]
	public class BOMMasterTombstones : esBOMMasterTombstones
	{
		#region Custom Properties
		#endregion
		
		#region Custom Methods
		#endregion

		#region GetHierarchicalProperties

		/// <summary>
		/// Returns an empty list, so no related collections are exposed as hierarchical properties.
		/// </summary>
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();

			
			return props;
		}			
		
		#endregion		
		
		
		#region ApplyPreSaveKeys
		
		protected override void ApplyPreSaveKeys()
		{
		}
		#endregion

		#region ApplyPostSaveKeys

		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion

		#region ApplyPostOneSaveKeys
		
		protected override void ApplyPostOneSaveKeys()
		{

		}
		#endregion		
		
		#region Constructors

		public BOMMasterTombstones()
		{
		}

		public BOMMasterTombstones(DataRow row)
			: base(row)
		{
		}
		#endregion

		#region Query Logic
		
		protected override IMetadata Meta
		{
			get { return BOMMasterTombstonesMetadata.Meta(); }
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esBOMMasterTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new BOMMasterTombstonesQuery();
				this.InitQuery(query);
			}
	
			return query;
		}
		#endregion
				
		#region Properties

		[BrowsableAttribute( false )]
		public BOMMasterTombstonesQuery Query
		{
			get
			{
				// Builds the query and wires its load callback and connection on first access;
				// later accesses reuse it with any conditions already added.
				if (this.query == null)
				{
					this.query = new BOMMasterTombstonesQuery();
					InitQuery(this.query);
				}
	
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Adopts the caller's query and binds it to this entity so its results fill this object,
		/// then runs it; Query returns the same instance just stored.
		/// </summary>
		public bool Load(BOMMasterTombstonesQuery query)
		{
			this.query = query;				
			this.InitQuery(this.query);
			return Query.Load();
		}
		#endregion
		
		private BOMMasterTombstonesQuery query = null;		
	}
}
