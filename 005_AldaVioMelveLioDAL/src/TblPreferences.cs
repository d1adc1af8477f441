/*
 * Defines the single-row entity for the preferences table, keyed by PrefsKey. One
 * TblPreferencesQuery per instance is created on first use and shared by GetDynamicQuery and
 * Query. Load replaces that cached query with the caller's query before loading through it.
 */
using System;
using System.Data;
	
namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblPreferences ({PrefsKey})")]
	public class TblPreferences : esTblPreferences
	{
		private TblPreferencesQuery query;

		/// <summary>
		/// Returns an empty list, so this entity reports no hierarchical properties to its base
		/// class.
		/// </summary>
		protected override System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties() 
		{
			System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor> propertyMap = new System.Collections.Generic.List<EntitySpaces.Core.esPropertyDescriptor>();
			return propertyMap;
		}

		/// <summary>
		/// These three save hooks do nothing, so this class copies no keys before or after a save.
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

		public TblPreferences()
		{
		}

		public TblPreferences(DataRow row) : base(row) {}

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return TblPreferencesMetadata.Meta();
			}
		}

		protected override esTblPreferencesQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new TblPreferencesQuery();
				this.InitQuery(query);
			}

			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public TblPreferencesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new TblPreferencesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// The passed query replaces any cached one, so a later Query call returns it, and the
		/// result is that query's Load result.
		/// </summary>
		public bool Load(TblPreferencesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
