/*
 * Single-row PinsTombstones entity that supplies the query plumbing esPinsTombstones leaves open.
 * Column definitions come from PinsTombstonesMetadata through Meta. GetDynamicQuery and Query both
 * create one PinsTombstonesQuery lazily and bind it through InitQuery. The base class's dynamic
 * key load and caller-built queries therefore share one cached instance until QueryReset clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("PinsTombstones ({Id})")]
	public class PinsTombstones : esPinsTombstones
	{
		#region GetHierarchicalProperties

		/// <summary>
		/// Returns an empty list, so no related objects are exposed as hierarchical properties.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		#endregion
		
		#region SaveHierarchical

		/// <summary>
		/// This and the two overrides below are empty, so a save copies no keys to or from related
		/// objects.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}

		override protected void ApplyPostSaveKeys()
		{
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}

		#endregion
		
		#region Constructors

		public PinsTombstones()
		{
		}

		public PinsTombstones(DataRow row)
			: base(row)
		{
		}
		#endregion

		#region Static Quick Access Methods
	
		#endregion
				
		#region Query Logic
		
		override protected IMetadata Meta
		{
			get { return PinsTombstonesMetadata.Meta(); }
		}
		
		override protected esPinsTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PinsTombstonesQuery();
				base.InitQuery(this.query);
			}
			return this.query;
		}
		
		#endregion
		
		#region Linq to ESQL
	

		#endregion	
		
		#region Static Pass-Throughs
		#endregion

		#region Public Properties	
	
		[BrowsableAttribute(false)]
		public PinsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PinsTombstonesQuery();
					base.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the cached query with the caller's, rebinds it to this entity's load callback
		/// and connection, then loads it through Query. The argument must not be null, because
		/// InitQuery dereferences it.
		/// </summary>
		public bool Load(PinsTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}		
		
		#endregion		
		
		#region Private Methods
		#endregion		
			
		#region Private Members
		PinsTombstonesQuery query;
		#endregion
	}
}
