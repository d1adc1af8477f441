/*
 * Serializable proxy types let DefaultDisplaySettings entities and their collections go through
 * XmlSerializer or binary serialization. Each entity stub wraps one entity and forwards every
 * property get and set to it. Getters return null for any column that IncludeColumn rejects, while
 * the key and the timestamp getters read original values once the row is deleted. The collection
 * stub walks a collection, including deleted rows and optionally only changed ones, and wraps each
 * entity in a stub. GetCollection turns the stub list back into a collection by attaching each
 * wrapped entity.
 */
using System;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	#region ProxyStub
	[Serializable, XmlType("DefaultDisplaySettingsProxyStub")]
	public class DefaultDisplaySettingsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Excluded from both serializers; the parameterless constructor and the Entity getter
		/// create a fresh entity, which incoming property values then fill.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		public DefaultDisplaySettings entity;
		public DefaultDisplaySettingsProxyStub() { theEntity = entity = new DefaultDisplaySettings(); }
		public DefaultDisplaySettingsProxyStub( DefaultDisplaySettings obj ){ theEntity = entity = obj; }
		/// <summary>
		/// The flag is stored in the inherited dirtyColumnsOnly field.
		/// </summary>
		public DefaultDisplaySettingsProxyStub(DefaultDisplaySettings obj, bool dirtyColumnsOnly){ theEntity = entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly; }
	
		public override Type GetEntityType()
		{
			return typeof(DefaultDisplaySettings);
		}
		public System.Nullable<System.Guid> DefaultDisplaySettingsGUID
		{
			get
			{
                // In ADO.NET the current values of a deleted DataRow can't be read, so the key
                // comes from the original version. This getter skips IncludeColumn, so the key is
                // never filtered out.
                if (this.Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("DefaultDisplaySettingsGUID");
                else
    				return this.Entity.DefaultDisplaySettingsGUID;
			}
			set
			{
				this.Entity.DefaultDisplaySettingsGUID = value;
			}
		}
		
		public System.String DescriptorIndexes
		{
			get
			{
				// Returns null instead of the value when IncludeColumn rejects the column; the
				// same pattern repeats for each of the other non-key columns below.
				if(IncludeColumn("DescriptorIndexes")) 
					return this.Entity.DescriptorIndexes;
				else 
					return null;
			}
			set
			{
				this.Entity.DescriptorIndexes = value;
			}
		}
		
		public System.String DescriptorVSpacing
		{
			get
			{
				if(IncludeColumn("DescriptorVSpacing")) 
					return this.Entity.DescriptorVSpacing;
				else 
					return null;
			}
			set
			{
				this.Entity.DescriptorVSpacing = value;
			}
		}
		
		public System.String DescriptorHOffset
		{
			get
			{
				if(IncludeColumn("DescriptorHOffset")) 
					return this.Entity.DescriptorHOffset;
				else 
					return null;
			}
			set
			{
				this.Entity.DescriptorHOffset = value;
			}
		}
		
		public System.Nullable<System.Boolean> UseProjectDisplaySettings
		{
			get
			{
				if(IncludeColumn("UseProjectDisplaySettings")) 
					return this.Entity.UseProjectDisplaySettings;
				else 
					return null;
			}
			set
			{
				this.Entity.UseProjectDisplaySettings = value;
			}
		}
		
		public System.String ProjectDisplaySettings
		{
			get
			{
				if(IncludeColumn("ProjectDisplaySettings")) 
					return this.Entity.ProjectDisplaySettings;
				else 
					return null;
			}
			set
			{
				this.Entity.ProjectDisplaySettings = value;
			}
		}
		
		public System.Byte[] SSMATimeStamp
		{
			get
			{
                // Follows the same deleted-row rule as the key: the original SSMA_TimeStamp value
                // is read, and the column is never filtered out.
                if (this.Entity.es.IsDeleted)
                    return (System.Byte[])this.Entity.GetOriginalColumnValue("SSMA_TimeStamp");
                else
    				return this.Entity.SSMATimeStamp;
			}
			set
			{
				this.Entity.SSMATimeStamp = value;
			}
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(IncludeColumn("CreatedOn")) 
					return this.Entity.CreatedOn;
				else 
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(IncludeColumn("ModifiedOn")) 
					return this.Entity.ModifiedOn;
				else 
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		
		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				if(IncludeColumn("RepGUID")) 
					return this.Entity.RepGUID;
				else 
					return null;
			}
			set
			{
				this.Entity.RepGUID = value;
			}
		}
		

		/// <summary>
		/// Exposes the base row-state text as a public read/write property, so it is serialized
		/// along with the column values.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		
		[XmlIgnore]
		public DefaultDisplaySettings Entity
		{
			// Created on demand because the entity field itself is never serialized.
			get
			{
				if (entity == null)
				{
					theEntity = entity = new DefaultDisplaySettings();	
				}
				
				return entity;
			}
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				theEntity = entity = value;
			}
		}
	}
	#endregion
	
	#region CollectionProxyStub
	/// <summary>
	/// Proxy Collection Stub class used for XML Serialization.
	/// </summary>
	[Serializable, XmlType("DefaultDisplaySettingsCollectionProxyStub")]
	public class DefaultDisplaySettingsCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Cache for GetCollection; it is not serialized, so it is rebuilt from Collection after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private DefaultDisplaySettingsCollection _coll;
		
		/// <summary>
		/// Public field, so XmlSerializer writes and reads each entity stub in the list.
		/// </summary>
		public List<DefaultDisplaySettingsProxyStub> Collection = new List<DefaultDisplaySettingsProxyStub>();
		
		protected DefaultDisplaySettingsCollectionProxyStub()
		{
		}
	
		public DefaultDisplaySettingsCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{}
		
		public DefaultDisplaySettingsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{}
		
		public override Type GetEntityType()
		{
			return typeof(DefaultDisplaySettings);
		}	
			
		public DefaultDisplaySettingsCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adds Deleted to the row filter, so deleted entities are enumerated and carried in
			// the stub list too.
			coll.RowStateFilter |= System.Data.DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				// XOR toggles Unchanged: when the filter includes it, unchanged rows drop out,
				// which leaves added, modified and deleted ones.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach(DefaultDisplaySettings entity in coll)
			{
				// dirtyColumnsOnly passes through to every entity stub.
				this.Collection.Add(new DefaultDisplaySettingsProxyStub(entity, dirtyColumnsOnly));
			}

            // Restore what we changed
			coll.RowStateFilter ^= System.Data.DataViewRowState.Deleted;
			// Turns Unchanged back on, paired with the toggle made before enumeration.
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= System.Data.DataViewRowState.Unchanged;
			}
		}
		

        public DefaultDisplaySettingsCollection GetCollection()
		{
            // Built once from the stubs and then cached; stubs added to Collection after the first
            // call are not attached.
            if (this._coll == null)
            {
                this._coll = new DefaultDisplaySettingsCollection();
			
                foreach (DefaultDisplaySettingsProxyStub entity in this.Collection)
                {
                    this._coll.AttachEntity(entity.Entity);
                }

            }
			return this._coll;
		}
	}
	#endregion
}
