/*
 * Concrete Connectors entity that adds two behaviours to esConnectors. Marking a row deleted
 * records a tombstone in its collection's tombstone set. Its Pins rows are exposed as a lazily
 * loaded child collection that is saved after the connector and receives its ConnectorGUID. The
 * query object is created on demand and bound to this entity's connection and load callback
 * through InitQuery.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;

namespace AldaVio.GlobalDataAccess
{

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Connectors ({ConnectorGUID})")]
	public class Connectors : esConnectors
	{	
		PinsCollection _PinsCollectionByFkConnector;
		
		public override void MarkAsDeleted()
		{
			// A connector not held in a collection gets no tombstone and is simply marked deleted.
			ConnectorsCollection c = (ConnectorsCollection) this.Collection;
			if ( c != null)
			{
				ConnectorsTombstonesCollection ts = c.GetTombstonesCollection();
				ConnectorsTombstonesCollection tsLoad = new ConnectorsTombstonesCollection();
				tsLoad.es.Connection = ts.es.Connection;
				// The lookup uses the tombstone collection's connection, so it checks the same
				// database the tombstones will be saved to.
				tsLoad.Query.Where(tsLoad.Query.DeletedPK.Equal(this.ConnectorGUID));
				// A tombstone is added only when none exists for this GUID yet. DeletedDate is
				// local time from DateTime.Now.
				if( ! tsLoad.Query.Load() )
				{
					ConnectorsTombstones tomb = ts.AddNew();
					tomb.DeletedDate = DateTime.Now;
					tomb.DeletedPK = this.ConnectorGUID;
					System.Console.WriteLine("Added Tombstone");
				}
			}

			base.MarkAsDeleted();
		}
		
		[XmlIgnore]
		public PinsCollection PinsCollectionByFkConnector
		{
			get
			{
				// The first read creates and caches the collection. SetPostSave has it saved after
				// this entity, and its connection name is copied from this entity.
				if(_PinsCollectionByFkConnector == null)
				{
					_PinsCollectionByFkConnector = new PinsCollection();
					_PinsCollectionByFkConnector.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("PinsCollectionByFkConnector", _PinsCollectionByFkConnector);
				
					// On a Guid? with no value, Equals(null) is true, so a new connector with no
					// GUID gets an empty collection with no query or fks entry.
					if (!this.ConnectorGUID.Equals(null))
					{				
						_PinsCollectionByFkConnector.Query.Where(_PinsCollectionByFkConnector.Query.FkConnector == this.ConnectorGUID);
						_PinsCollectionByFkConnector.Query.Load();

						// Auto-hook up the collection's key property to this instance.
						_PinsCollectionByFkConnector.fks.Add("FkConnector", this.ConnectorGUID);
					}
				}

				return _PinsCollectionByFkConnector;
			}
				
			// Only null is accepted. Clearing drops the cache and its post-save registration, so
			// the next read reloads the pins from the database.
			set
			{ 
				if (value != null) 
					throw new Exception("'value' Must be null");
					
				if (_PinsCollectionByFkConnector != null) 
				{
					this.RemovePostSave("PinsCollectionByFkConnector");
					_PinsCollectionByFkConnector = null;
					
					this.OnPropertyChanged("PinsCollectionByFkConnector");
				}
			}  
		}

		#region Collection Related Member Functions

		// 1:M FK_Pins_Connectors
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "PinsCollectionByFkConnector", typeof(PinsCollection), new Pins()));

			return props;
		}

		#endregion
		
		#region Parent Related Member Functions
		
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Runs after this entity is saved. Each newly added pin gets the saved ConnectorGUID,
		/// while pins already in the database keep their key.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// Update Collections
			if (_PinsCollectionByFkConnector != null)
			{
				foreach(Pins obj in _PinsCollectionByFkConnector)
				{
					if (obj.es.IsAdded)
					{
						obj.FkConnector = this.ConnectorGUID;
					}
				}
			}
		}
		
		protected override void ApplyPostOneSaveKeys()
		{
		}
		
		#endregion       		
			
		// Constructor
		public Connectors() : base()
		{		
		}
		
		public Connectors(DataRow row) : base(row)
		{			
		}

        override protected IMetadata Meta
        {
            get { return ConnectorsMetadata.Meta(); }
        }

		override protected esConnectorsQuery GetDynamicQuery()
		{
			// Shares the same lazily created query field as Query, so both return one object until
			// QueryReset clears it.
			if (this.query == null)
			{
				this.query = new ConnectorsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		[BrowsableAttribute( false )]
		public ConnectorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConnectorsQuery();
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
		/// Replaces any cached query. InitQuery binds the load callback, so loading fills this
		/// entity and throws if more than one row comes back.
		/// </summary>
		public bool Load(ConnectorsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private ConnectorsQuery query;
	}
}
