/*
 * Concrete entity for one SignalDefault row. It supplies the column metadata and a lazily built
 * SignalDefaultQuery that the base class uses to load by key. The empty overrides mean no
 * hierarchical properties or external keys take part in saving. The Query property,
 * GetDynamicQuery and Load all share one cached query field, so anything set on it through Query
 * stays in place for later loads until QueryReset clears it.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("SignalDefault ({Key})")]
	public class SignalDefault : esSignalDefault
	{
		#region GetHierarchicalProperties - Inheriting classes that are contained in a parent hierarchy
		// should override this method and return a collection of esPropertyDescriptor indicating those
		// properties that need to be serviced for the child's parent and higher in the chain
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}
        #endregion

        #region ApplyPreSaveKeys - Applies the external keys for A save
        protected override void ApplyPreSaveKeys()
		{
		}
		#endregion

        #region ApplyPostSaveKeys - Applies the external keys Once the Save is complete
        protected override void ApplyPostSaveKeys()
		{
		}
		#endregion

        #region ApplyPostOneSaveKeys - Applies the external keys Once the One Save is complete
        protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
    	
		public SignalDefault()
		{
		}
		
		/// <summary>
		/// Wraps an already loaded row rather than starting empty.
		/// </summary>
		public SignalDefault(DataRow row) : base(row)
		{
		}
		
	    #region Query Logic
		protected override IMetadata Meta
	    {
	        get {return SignalDefaultMetadata.Meta();}
	    }
			
		protected override esSignalDefaultQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SignalDefaultQuery();
				// Wiring the load callback and this entity's connection here means the query fills
				// this entity when it loads.
				this.InitQuery(query);
			}

			return this.query;
		}
		#endregion
		
		#region Dynamic Query Get Factory ForceNew Option
		[Browsable(false)]
		public SignalDefaultQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SignalDefaultQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(SignalDefaultQuery query)
		{
			// Replaces the cached query, so the passed query gets this entity's callback and
			// connection; a null argument makes InitQuery throw NullReferenceException.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
    	
		private SignalDefaultQuery query;
	}
}
