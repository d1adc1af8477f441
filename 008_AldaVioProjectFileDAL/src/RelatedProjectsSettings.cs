/*
 * Concrete entity for one related-projects settings row. Before it is deleted, it records a
 * tombstone for its key in the tombstones collection of its owning collection, unless a stored
 * tombstone for that key already exists. It keeps one query field, shared by Query,
 * GetDynamicQuery, Load and QueryReset, and each query is wired through InitQuery so that loaded
 * rows come back to this entity. The save-key hooks have empty bodies, and no hierarchical
 * properties are exposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;



namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("RelatedProjectsSettings ({RelProjSetGUID})")]
	public class RelatedProjectsSettings : esRelatedProjectsSettings
	{
		public override void MarkAsDeleted()
		{
			// The tombstone step runs only when the entity belongs to a collection; a standalone
			// entity goes straight to base.MarkAsDeleted.
			RelatedProjectsSettingsCollection thisEntityCollection = 
			    (RelatedProjectsSettingsCollection)this.Collection;
			if (thisEntityCollection != null)
			{
				RelatedProjectsSettingsTombstonesCollection	tombstones = thisEntityCollection.GetTombstonesCollection();
				RelatedProjectsSettingsTombstonesCollection deletedTombstones = 
				    new RelatedProjectsSettingsTombstonesCollection();
				
				// The lookup uses the tombstones collection's connection, so the existence check
				// reads the same database that collection uses.
				deletedTombstones.es.Connection = tombstones.es.Connection;
				
				deletedTombstones.Query
					.Where(deletedTombstones.Query.DeletedPK.Equal(this.RelProjSetGUID));
					
				// Load returns false when no stored row matches, and only then is a tombstone
				// added, stamped with the local time and this row's key.
				if (!deletedTombstones.Query.Load())
				{
					RelatedProjectsSettingsTombstones newTombstone = 
					    tombstones.AddNew();
					    
				    newTombstone.DeletedDate = System.DateTime.Now;
				    newTombstone.DeletedPK = this.RelProjSetGUID;
				    System.Console.WriteLine("Added Tombstone");
				}
			}
			
			// This runs after the tombstone step in every branch, so the row is marked deleted
			// whether or not a tombstone was added.
			base.MarkAsDeleted();
		}
		
		/// <summary>
		/// Returns an empty list, so no child collections are exposed as hierarchical properties.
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

		public RelatedProjectsSettings()
		{

		}
	
		public RelatedProjectsSettings(DataRow row) : base(row)
		{

		}

		#region Custom Properties
		
		#endregion
		
		#region Housekeeping methods
		
		override protected IMetadata Meta
		{
			get
			{
				return RelatedProjectsSettingsMetadata.Meta();
			}
		}		
		
		override protected esRelatedProjectsSettingsQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			// QueryReset has just cleared the field, so this branch runs on every call, and the
			// new query replaces the one Query last returned.
			if (this.query == null)
			{
				this.query = new RelatedProjectsSettingsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		#endregion
		
		[BrowsableAttribute(false)]
		public RelatedProjectsSettingsQuery Query
		{
			// Unlike GetDynamicQuery, this keeps an existing query, so conditions added through
			// Query build up until QueryReset clears it.
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsSettingsQuery();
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
		/// The supplied query replaces the stored one and is wired to this entity's loader and
		/// connection before it runs; the result is that query's Load result.
		/// </summary>
		public bool Load(RelatedProjectsSettingsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private RelatedProjectsSettingsQuery query;
	}
}
