using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// This is the concrete tombstone entity. It has no related tables, so the hierarchy and
	/// key-propagation hooks are empty.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("UnassignedCablesTombstones ({Id})")]
	public class UnassignedCablesTombstones : esUnassignedCablesTombstones
	{
		private UnassignedCablesTombstonesQuery query;
		
		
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
		
		public UnassignedCablesTombstones()
		{
		
		}
		
		public UnassignedCablesTombstones(DataRow row)
			: base(row)
		{
		
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedCablesTombstonesMetadata.Meta();
			}
		}
		

		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esUnassignedCablesTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new UnassignedCablesTombstonesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}		
		
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Used to explicitly work with a query object during a Load.
		/// </summary>
		[BrowsableAttribute(false)]
		public UnassignedCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new UnassignedCablesTombstonesQuery();
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Let's you manually release the query object - smart Load() logic uses the query object 
		/// to determine if new or existing data needs to be loaded
		/// </summary>		
		public void QueryReset()
		{
			this.query = null;
		}
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Allows for a Load using an instance of a query object. Normally you don't use this but instead
		/// invoke the Query object's Load method.
		/// </summary>
		/// <param name="query">An instance of a query on this entity</param>
		/// <returns>True is data is found, false otherwise</returns>		
		public bool Load(UnassignedCablesTombstonesQuery query)
		{
			// The supplied query replaces any cached one and is rebound to this entity's
			// connection and load callback before running.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
	}
}
