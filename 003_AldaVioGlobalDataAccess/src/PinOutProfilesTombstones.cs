/*
 * Concrete entity for one tombstone record. It keeps one lazily created query object, so dynamic
 * loads go through a query wired back to this entity; this includes the base class's
 * LoadByPrimaryKey. The save-key hooks and the hierarchical property list are empty, so saving and
 * child navigation add nothing to the base entity's behaviour.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.GlobalDataAccess {
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("PinOutProfilesTombstones ({Id})")]
	public class PinOutProfilesTombstones : esPinOutProfilesTombstones
	{
		#region Hierarchical Properties
		override protected System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			return props;
		}
		#endregion
		
		#region Pre Post Save Keys
		override protected void ApplyPreSaveKeys()
		{
		}
		#endregion
		
		#region Pre Post Save Keys
		override protected void ApplyPostSaveKeys()
		{
		}
		#endregion

		#region Pre Post Save Keys
		override protected void ApplyPostOneSaveKeys()
		{
		}
		#endregion

		public PinOutProfilesTombstones()
		{
		
		}
		
		public PinOutProfilesTombstones(DataRow row)
			: base(row)
		{
		
		}
		
		override protected IMetadata Meta
		{
			get { return PinOutProfilesTombstonesMetadata.Meta(); }
		}
		
		override protected esPinOutProfilesTombstonesQuery GetDynamicQuery()
		{
			// Built the same way as Query. InitQuery must run before the query is used, so that
			// results populate this entity and the query uses this entity's connection.
			if (this.query == null)
			{
				this.query = new PinOutProfilesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		#region Query Logic
		[System.ComponentModel.Browsable(false)]	
		public PinOutProfilesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PinOutProfilesTombstonesQuery();
					InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		public bool Load(PinOutProfilesTombstonesQuery query)
		{
			// The caller's query replaces any stored one and is wired to this entity before
			// loading, so Query returns it afterwards.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		#endregion
		


		private PinOutProfilesTombstonesQuery query;			
	}
}
