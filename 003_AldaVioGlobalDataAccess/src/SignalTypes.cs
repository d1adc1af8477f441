using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.GlobalDataAccess
{
	/// <summary>
	/// Concrete signal type entity. It adds tombstone recording on delete, a display string, and
	/// local binding-only properties.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("SignalTypes ({SigGUID})")]
	public class SignalTypes : esSignalTypes
	{
		#region GetDelta

		public override void MarkAsDeleted()
		{
			 // Tombstones are recorded only for entities that belong to a collection. A standalone
			 // entity is deleted with no tombstone.
			 if (this.Collection != null)
			 {
				var tombstones = ((SignalTypesCollection)this.Collection).GetTombstonesCollection();

				//NOTE:Check if tombstone alreaady exists
				SignalTypesTombstonesCollection tombstonesCollection = new SignalTypesTombstonesCollection();
				// The lookup uses the tombstone collection's connection, so it checks the same
				// store the new tombstone will be saved to.
				tombstonesCollection.es.Connection = tombstones.es.Connection;
				SignalTypesTombstonesQuery tombsonesQuery = tombstonesCollection.Query;
				tombsonesQuery.Where(tombstonesCollection.Query.DeletedPK.Equal(this.SigGUID));
				// Adds at most one tombstone per key, so deleting the same key twice does not add
				// a duplicate. The new tombstone is only added to the collection here and is saved
				// when that collection is saved.
				if (tombstonesCollection.Query.Load() == false)
				{
					 SignalTypesTombstones tombstone = tombstones.AddNew();
					 // Uses local time, not UTC, so comparisons of deletion times across machines
					 // in other time zones will not line up.
					 tombstone.DeletedDate = System.DateTime.Now;
					 tombstone.DeletedPK = this.SigGUID;

					 Console.WriteLine("Added Tombstone");
				}
			 }

		     // The base delete runs last, so the key is read for the tombstone before the row is
		     // marked deleted.
		     base.MarkAsDeleted();  
	   }
		#endregion
	
		/// <summary>
		/// Used as the display text in bound lists. It gives an empty string instead of null when
		/// Type is unset.
		/// </summary>
		public override string ToString()
        {
            if (!string.IsNullOrEmpty(this.Type))
            {
                return this.Type;
            }
			return string.Empty;
        }

		#region Protected Methods
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

			// These names must match the public properties below. They exist only in memory and
			// are never saved.
			props.Add(new esPropertyDescriptor(this, "IsSelected", typeof(System.Boolean)));
			props.Add(new esPropertyDescriptor(this, "Order", typeof(System.Int32)));

			// Custom local properties added to the collection go here
			// They will get copied into any new row that is made in a collection
			props.Add(new esPropertyDescriptor(this, "TagString", typeof(System.String)));

			return props;
		}

		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
		    
		    List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();

		// Custom Hierarchical Navigation properties added go here
		// Setting the AutoNest property to true will automatically
		// nest the associated data in the returned output

		    return props;
		}

		#endregion

		#region Save Events
		/// <summary>
		/// Called after Save() and simply preserves any primary keys that might 
		/// be set so subsequent saves will work.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}

		/// <summary>
		/// Called after InsertEachRecord() and used to set any primary keys. Useful
		/// in cases where the identity column values are needed after the save.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
		}

		/// <summary>
		/// Called after ApplyPostSaveKeys() only when a new PK is created.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}

		
		#endregion
		
		#region Constructors
		
		public SignalTypes()
		{
		}

		public SignalTypes(DataRow row)
			: base(row)
		{
		}

		#endregion Constructors

		#region Private Variables

		private string tagString;
		private bool isSelected;
		private int order;
			
		#endregion Private Variables

		#region Public Methods
		
		public String TagString { get { return this.tagString; } set { this.tagString = value; } }
		public new bool IsSelected { get { return this.isSelected; } set { this.isSelected = value; } }
		public new int Order { get { return this.order; } set { this.order = value; } }

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return SignalTypesMetadata.Meta();	}
		}

		/// <summary>
		/// Cached per entity. Conditions added by earlier loads stay on it until QueryReset clears
		/// it.
		/// </summary>
		protected override esSignalTypesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SignalTypesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		[BrowsableAttribute(false)]
		public SignalTypesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SignalTypesQuery();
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
		/// Replaces the cached query, so later Query access and dynamic loads reuse this one and
		/// its Where clauses.
		/// </summary>
		public Boolean Load(SignalTypesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion Public Methods

		#region Private Variables

		private SignalTypesQuery query;
		#endregion Private Variables


	}
}
