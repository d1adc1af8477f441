using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblPreferences")]
	public class TblPreferences : esTblPreferences
	{
		TblPreferencesQuery query;

		/// <summary>
		/// No child properties are exposed and the three key hooks below are empty, so this entity
		/// adds no key handling of its own around a save.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			return new List<esPropertyDescriptor>();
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

		public TblPreferences() : base()
		{
		}

		public TblPreferences(DataRow row) : base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return TblPreferencesMetadata.Meta(); }
		}

		/// <summary>
		/// This is the same cached instance the Query property returns; QueryReset clears it for
		/// both.
		/// </summary>
		protected override esTblPreferencesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblPreferencesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		[BrowsableAttribute(false)]
		public TblPreferencesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblPreferencesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Replaces the cached query with the given one and wires it to this entity before loading.
		/// </summary>
		public bool Load(TblPreferencesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
	}
}
