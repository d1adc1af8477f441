/*
 * Concrete entity for one display-settings row, built on the esDefaultDisplaySettings base. It
 * supplies the metadata the base class reads and keeps one cached query object, which InitQuery
 * wires to this entity's connection and load callback. Load(query) runs a query built by the
 * caller into this entity. Deleting an entity that sits in a collection also records a tombstone
 * keyed by its GUID, at most once per key.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("DefaultDisplaySettings ({DefaultDisplaySettingsGUID})")]
	public class DefaultDisplaySettings : esDefaultDisplaySettings
	{			
		/// <summary>
		/// Returns an empty list, so no related child properties are reported for this entity.
		/// </summary>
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
		
			
		public DefaultDisplaySettings()
		{
		}
	
		public DefaultDisplaySettings(DataRow row) : base(row)
		{
		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get { return DefaultDisplaySettingsMetadata.Meta(); }
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esDefaultDisplaySettingsQuery GetDynamicQuery()
        {
            this.QueryReset();
            if (this.query == null)
            {
                this.query = new DefaultDisplaySettingsQuery();
				this.InitQuery(query);
            }

			return this.query;
		}

		[BrowsableAttribute( false )]
		public DefaultDisplaySettingsQuery Query
		{
			get
			{
                if (this.query == null)
                {
                    this.query = new DefaultDisplaySettingsQuery();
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
		/// Adopts the caller's query as this entity's query and wires it through InitQuery, so the
		/// rows it loads fill this entity; more than one row makes OnQueryLoaded throw.
		/// </summary>
		public bool Load(DefaultDisplaySettingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}		

		private DefaultDisplaySettingsQuery query;
		#endregion

		#region Tombstones
		/// <summary>
		/// Marks the entity as deleted and, when it belongs to a collection, adds a tombstone
		/// for it unless one already exists.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// The cast yields null when the entity is standalone, and throws InvalidCastException
			// if the entity sits in any other collection type.
			DefaultDisplaySettingsCollection parentCollection = (DefaultDisplaySettingsCollection)this.Collection;
			if (parentCollection != null)
			{
				DefaultDisplaySettingsTombstonesCollection tombstoneCollection = parentCollection.GetTombstonesCollection();
				DefaultDisplaySettingsTombstonesCollection coll = new DefaultDisplaySettingsTombstonesCollection();
				// The lookup borrows the tombstone collection's connection, so both read the same
				// store.
				coll.es.Connection = tombstoneCollection.es.Connection;
	
				// See if one already exists
				coll.Query.Where(coll.Query.DeletedPK.Equal(this.DefaultDisplaySettingsGUID));
	
				// A tombstone is added only when the lookup's Load returns false, so deleting the
				// same key twice still leaves one tombstone.
				if (!coll.Query.Load())
				{
					DefaultDisplaySettingsTombstones tombstone = tombstoneCollection.AddNew();
					tombstone.DeletedDate = DateTime.Now;
					tombstone.DeletedPK = this.DefaultDisplaySettingsGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}

			// Runs after the tombstone step while the row is still live, so
			// DefaultDisplaySettingsGUID above reads the current value; once a row is deleted, the
			// proxy reads the original version instead.
			base.MarkAsDeleted();
		}
		#endregion	
	}
}
