/*
 * Adds behaviour to the project revision entity on top of the typed columns in esProjectRevisions.
 * Marking it deleted first records a tombstone in the tombstones collection of the owning
 * collection, unless the database already holds one for its PrjRevGUID. The parent ProjectInfo is
 * loaded lazily into _UpToProjectInfoByProjectID and kept in step with ProjectID. It is registered
 * as a pre-save object, so ApplyPreSaveKeys can copy its GUID back into ProjectID before a save.
 * The private query field is shared by Query, Load and GetDynamicQuery, and only GetDynamicQuery
 * discards it before reuse.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;   



using System.Collections.Generic;









using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[System.Diagnostics.DebuggerDisplay("ProjectRevisions ({PrjRevGUID})")]
	[Serializable]
	public class ProjectRevisions : esProjectRevisions
	{
        /// <summary>
        /// A tombstone is written only when the entity sits in a collection. A standalone entity
        /// goes straight to the base deletion.
        /// </summary>
        public override void MarkAsDeleted()
        {
            ProjectRevisionsCollection myColl = (ProjectRevisionsCollection)this.Collection;
            if (myColl != null)
            {
                ProjectRevisionsTombstonesCollection myTomes = myColl.GetTombstonesCollection();
                // The duplicate check runs as a separate query on the tombstone collection's
                // connection. That way it reads the database without touching myTomes.
                ProjectRevisionsTombstonesCollection testTomes = new ProjectRevisionsTombstonesCollection();
                testTomes.es.Connection = myTomes.es.Connection;
                testTomes.Query.Where(testTomes.Query.DeletedPK.Equal(this.PrjRevGUID));
                // Load returns false when no row has DeletedPK equal to this GUID. Only then is a
                // new tombstone added, so deleting the same revision twice does not stack up rows.
                if (!testTomes.Query.Load())
                {
                    ProjectRevisionsTombstones tome = myTomes.AddNew();
                    // The time is taken from DateTime.Now, so it is local time and not UTC.
                    tome.DeletedDate = DateTime.Now;
                    tome.DeletedPK = this.PrjRevGUID;
                    Console.WriteLine("Added Tombstone");
                }
            }
            // The base deletion runs in every case, whether or not a tombstone was added.
            base.MarkAsDeleted();
        }

        #region UpTo UpToProjectInfoByProjectID - (FK)

		/// <summary>
		/// Gets or sets the related ProjectInfo, loaded on demand by ProjectID
		/// </summary>
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			get
			{
				// The parent is loaded only once and only when ProjectID has a value. If nothing
				// matches, the empty ProjectInfo is still cached and returned.
				if (this._UpToProjectInfoByProjectID == null && ProjectID != null)
				{
					this._UpToProjectInfoByProjectID = new ProjectInfo();
					// The parent uses the same named connection as this entity.
					this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
					this._UpToProjectInfoByProjectID.Query.Where(this._UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
					this._UpToProjectInfoByProjectID.Query.Load();
				}
	
				return this._UpToProjectInfoByProjectID;
			}
			set
			{
				this.RemovePreSave("UpToProjectInfoByProjectID");
				

				// This is a reference comparison, so assigning the same ProjectInfo instance again
				// raises no change event from this setter.
				bool changed = this._UpToProjectInfoByProjectID != value;

				if(value == null)
				{
					
					// The ProjectID setter clears _UpToProjectInfoByProjectID whenever the ID
					// changes. The cache must therefore be assigned after ProjectID, or it would
					// be wiped straight away.
					this.ProjectID = null;
					this._UpToProjectInfoByProjectID = null;
				}
				else
				{
					
					// When the ID really changes, the ProjectID setter has already raised
					// UpToProjectInfoByProjectID once. The check below can then raise it a second
					// time.
					this.ProjectID = value.ProejctInfoGUID;
					this._UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
					
				}
				
				if(changed)
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
			}
		}
		#endregion
		

		public ProjectRevisions()
		{
	
		}

		public ProjectRevisions(DataRow row)
			: base(row)
		{
	
		}

		#region Custom Properties - Hierarchical
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// The list is always empty, so this entity exposes no hierarchical child properties.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			return props;
		}
		#endregion
		
		#region Foreign Keys - Hierarchical
		protected override void ApplyPreSaveKeys()
		{
			// Update each foreign key in this entity from it's hierarchical source
			if(this.es.IsDeleted == false && this._UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}
		#endregion

		#region Foreign Keys - Auto Generated
		protected override void ApplyPostSaveKeys()
		{
		}
		#endregion
		
		#region Foreign Keys - Auto Generated
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		protected override IMetadata Meta
		{
			// Column metadata comes from ProjectRevisionsMetadata.Meta() and not from this
			// instance.
			get { return ProjectRevisionsMetadata.Meta(); }
		}

        protected override esProjectRevisionsQuery GetDynamicQuery()
        {
            // A fresh query is started on each call, so conditions from an earlier load do not
            // carry over.
            this.QueryReset();
            // After QueryReset the field is always null here, so every call builds and wires a new
            // ProjectRevisionsQuery.
            if (this.query == null)
            {
                this.query = new ProjectRevisionsQuery();
                this.InitQuery(this.query);
            }

            return this.query;
        }

		[Browsable(false)]
		public ProjectRevisionsQuery Query
		{
			get
			{
				// Unlike GetDynamicQuery, this reuses the cached query. Conditions added through
				// Query therefore pile up until QueryReset or Load replaces it.
				if (this.query == null)
				{
					this.query = new ProjectRevisionsQuery();
					this.InitQuery(this.query);
				}
		
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			// Clearing the field makes the next Query or GetDynamicQuery call build a new query.
			this.query = null;
		}


		public bool Load(ProjectRevisionsQuery query)
		{
			// The caller's query replaces the cached one and is wired to this entity's load
			// callback and connection. this.Query then returns that same object to run.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// This field is shared by Query, QueryReset, Load and GetDynamicQuery.
		/// </summary>
		private ProjectRevisionsQuery query;
	}
}
