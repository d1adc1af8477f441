/*
 * Extends the account entity with a lazily loaded link to its project record, keeps the ProjectID
 * column in step with that link before saves, and records a tombstone row when an account held in
 * a collection is marked deleted. The UpToProjectInfoByProjectID property and ApplyPreSaveKeys
 * share the cached _UpToProjectInfoByProjectID field with the base class's ProjectID setter, which
 * clears that field whenever the key changes. Query, QueryReset, GetDynamicQuery and Load all work
 * on one cached query field, so each load replaces whatever query was held before.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("AccountInfo ({AccountInfoGUID})")]
	public class AccountInfo : esAccountInfo
	{
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			get
			{
				// Loads only while nothing is cached. When ProjectID is null nothing is queried
				// and null is returned. When no project row matches, the empty ProjectInfo object
				// is still cached and returned, not null.
				if (this._UpToProjectInfoByProjectID == null && this.ProjectID != null)
				{
					this._UpToProjectInfoByProjectID = new ProjectInfo();
					// Copies the connection name so the project is read from the same database as
					// this account.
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
				
				bool changed = this._UpToProjectInfoByProjectID != value;

				if (value == null)
				{			
					this.ProjectID = null;					
					this._UpToProjectInfoByProjectID = null;
				}
				else
				{
					// ProjectID must be set before the field is assigned, because the ProjectID
					// setter clears _UpToProjectInfoByProjectID when the key changes and would
					// otherwise wipe the new value.
					this.ProjectID = value.ProejctInfoGUID;
					
					this._UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}

        #region ***Hierarchical Children properties

        protected override List<esPropertyDescriptor> GetHierarchicalProperties()
        {
            List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
            return props;
        }

        #endregion
		
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. Otherwise it copies the linked project's current key into
			// ProjectID just before the save, so a key set on the project after linking is still
			// written.
			if(!this.es.IsDeleted && this._UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}

		#region Tombstones

		override protected void ApplyPostSaveKeys()
		{
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}

		#endregion

		public AccountInfo() { }
		
		public AccountInfo(DataRow row) : base(row) { }
		
		override protected IMetadata Meta
		{
			get 
			{
				return AccountInfoMetadata.Meta();
			}
		}
		
		private AccountInfoQuery query;
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esAccountInfoQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new AccountInfoQuery();
				this.InitQuery(query);
			}
	
			return this.query;
		}
			
		[Browsable(false)]
		public AccountInfoQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AccountInfoQuery();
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
		/// Adopts the caller's query as the cached one and binds it to this entity before loading,
		/// so the results fill this row.
		/// </summary>
		public bool Load(AccountInfoQuery query)
		{
			this.query = query;
			this.InitQuery(query);
			return this.Query.Load();
		}
				
		
		public override void MarkAsDeleted()
		{
		    // This active entity has collections we need to add
		    // to a tombstone colleciton. This let us track deeper
		    // item deletions at other depths and save properly.

		    AccountInfoCollection c = this.Collection as AccountInfoCollection;

		    if (c != null)
		    {
		        AccountInfoTombstonesCollection tombStones = c.GetTombstonesCollection();

		        AccountInfoTombstonesCollection testExisting = new AccountInfoTombstonesCollection();
				testExisting.es.Connection = tombStones.es.Connection;
				
				testExisting.Query.Where(testExisting.Query.DeletedPK == this.AccountInfoGUID);
				if(!testExisting.Query.Load())
				{
			        AccountInfoTombstones t = tombStones.AddNew();
			        t.DeletedDate = DateTime.Now;
			        t.DeletedPK = this.AccountInfoGUID;
			        Console.WriteLine("Added Tombstone");
				}
		    }

		    // Our Base class does the actual Marking.
		    base.MarkAsDeleted();
		}



        
	}
}
