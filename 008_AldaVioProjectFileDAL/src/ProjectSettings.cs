/*
 * Concrete ProjectSettings entity built on the generated esProjectSettings base. It supplies the
 * metadata and a typed query to that base. When a setting is marked deleted, it first records a
 * tombstone holding the setting's SettingD and the deletion time, unless the database already has
 * one for that key.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("ProjectSettings ({SettingD})")]
    public class ProjectSettings : esProjectSettings
	{
        /// <summary>Setting name: the drawing last chosen as the target of a sheet pointer.</summary>
        public const string SheetPointerTargetReferenceLastSelected = "SheetPointerTargetReferenceLastSelected";

        /// <summary>
        /// A tombstone is written only when this entity belongs to a ProjectSettingsCollection; the
        /// base deletion runs either way.
        /// </summary>
        public override void MarkAsDeleted()
        {
            
            // The cast gives null for an entity outside any collection, and the tombstone step is
            // then skipped.
            ProjectSettingsCollection myParent = (ProjectSettingsCollection)this.Collection;

            if (myParent != null)
            {
                ProjectSettingsTombstonesCollection tmbCollection = myParent.GetTombstonesCollection();
                // The lookup loads into its own collection, so the parent's tombstone collection
                // only gains the new row, never the rows read by this check.
                ProjectSettingsTombstonesCollection existingItems = new ProjectSettingsTombstonesCollection();
                existingItems.es.Connection = tmbCollection.es.Connection;

                existingItems.Query.Where(existingItems.Query.DeletedPK == SettingD);

                // Load returns false when no tombstone row matches this SettingD, and only then is
                // one added. The new row is only added in memory to the tombstone collection; it
                // is not saved here.
                if (!existingItems.Query.Load())
                {
                    ProjectSettingsTombstones tmb = tmbCollection.AddNew();
                    // DateTime.Now is local time, not UTC.
                    tmb.DeletedDate = DateTime.Now;
                    tmb.DeletedPK = SettingD;
                    Console.WriteLine("Added Tombstone");
                }
            }
            base.MarkAsDeleted();
        } 
		/// <summary>
		/// No child relations are exposed, so the list stays empty.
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

		public ProjectSettings()
		{
		}
	
		public ProjectSettings(DataRow row) : base(row)
		{
		}
	
		protected override IMetadata Meta
		{
			get
			{
                return ProjectSettingsMetadata.Meta();
			}
		}

		protected override esProjectSettingsQuery GetDynamicQuery()
		{
			// A fresh query is started on each call, so conditions from an earlier load do not
			// carry over.
			this.QueryReset();
			// QueryReset has just cleared the field, so this branch always runs on this path.
			if (this.query == null)
			{
				this.query = new ProjectSettingsQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}
	
		/// <summary>
		/// Unlike GetDynamicQuery, this keeps one lazily built query. Conditions added through it
		/// pile up until QueryReset or the next dynamic load replaces it.
		/// </summary>
		[BrowsableAttribute(false)]
		public ProjectSettingsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectSettingsQuery();
					this.InitQuery(this.query);
				}

				return (ProjectSettingsQuery)this.query;

			}
		}

        public void QueryReset()
        {
            this.query = null;
        }

        /// <summary>
        /// Replaces the stored query with the caller's and binds its load callback and connection
        /// to this entity before running it.
        /// </summary>
        public bool Load(ProjectSettingsQuery query)
        {
            this.query = query;
            this.InitQuery(this.query);
            return this.Query.Load();
        }		

		/// <summary>
		/// Shared by Query, GetDynamicQuery and Load; null means a new query is built on next use.
		/// </summary>
		private ProjectSettingsQuery query;
	}
}
