/*
 * Concrete signal-type entity: it supplies the metadata and one lazily built query object that the
 * base class uses for dynamic loads, and that one query field is shared by Query, GetDynamicQuery
 * and Load. The save-key hooks do nothing, and the hierarchical property list is always empty.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.OldProject.DAL
{
   [Serializable]
   [System.Diagnostics.DebuggerDisplay("TblSignalType ({Key})")]
   public class TblSignalType : esTblSignalType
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
   
        public TblSignalType() : base()
        {
        }    

        public TblSignalType(DataRow row) : base(row)
        {
        }    

        
		override protected IMetadata Meta
		{
			get { return TblSignalTypeMetadata.Meta(); }
		}
		
		///////////////////////////////////////////////////////////////////////////////////////
		/// Query Typed Support
		///////////////////////////////////////////////////////////////////////////////////////
		
		override protected esTblSignalTypeQuery GetDynamicQuery()
        {
			// The query is built once and initialised so that its load results come back into this
			// entity through OnQueryLoaded; later calls return the same instance.
			if (this.query == null)
			{
				this.query = new TblSignalTypeQuery();
				this.InitQuery(query);
			}
			
			return this.query;
        }
		
        [
        System.ComponentModel.Browsable(false)        
        ]
		public TblSignalTypeQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblSignalTypeQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			// The next access to Query or GetDynamicQuery builds and initialises a fresh query.
			this.query = null;
		}		
		

		public bool Load(TblSignalTypeQuery query)
		{
			// The caller's query replaces the cached one and is hooked to this entity before
			// loading, so its result fills this object.
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		private TblSignalTypeQuery query;
   }

}
