namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	using AldaVio.ProjectFile;

	[Serializable]
	[DebuggerDisplay("CablesDrawingsCablesTombstones ({Id})")]
	public class CablesDrawingsCablesTombstones : esCablesDrawingsCablesTombstones
	{
		/// <summary>
		/// Empty because this table has no hierarchical child properties.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		
		/// <summary>
		/// The key hooks do nothing: this table has no foreign keys to copy before or after a save.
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
		
		public CablesDrawingsCablesTombstones()
		{
		}
		
		public CablesDrawingsCablesTombstones(DataRow row)
		    : base(row)
		{
		}
		
		#region Query Logic
		
		override protected IMetadata Meta
		{
			get
			{
				return CablesDrawingsCablesTombstonesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esCablesDrawingsCablesTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new CablesDrawingsCablesTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
        [BrowsableAttribute( false )]					
		public CablesDrawingsCablesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CablesDrawingsCablesTombstonesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Drops the cached query so that the next use starts with no filters.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Loads a single ( the current record in ) CablesDrawingsCablesTombstones object's record using an 
		/// esCablesDrawingsCablesTombstonesQuery instance for the filter and sort parameters. 
		/// </summary>	
		/// <returns>true on success, false on failure.</returns>			
		public bool Load(CablesDrawingsCablesTombstonesQuery query)
		{
			// Replaces any cached query and binds the new one to this entity's connection and load
			// callback.
			this.query = query;
			
			this.InitQuery(this.query);
			
			return this.Query.Load();
		}
		
		#endregion

		private CablesDrawingsCablesTombstonesQuery query;
	}
}
