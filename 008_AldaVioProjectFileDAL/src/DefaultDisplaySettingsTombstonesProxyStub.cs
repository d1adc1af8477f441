/*
 * Wraps a single tombstone entity for serializable XML or binary transfer and exposes its three
 * columns as plain properties. The entity and theEntity fields are assigned together. Entity
 * recreates a blank entity on demand when the field is null, as it is after deserialization
 * because the field is not serialized. Setters write straight through to the entity, while getters
 * can leave out columns or fall back to original values.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [XmlType("DefaultDisplaySettingsTombstonesProxyStub")]
    public class DefaultDisplaySettingsTombstonesProxyStub : esEntityProxyStub
    {
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DefaultDisplaySettingsTombstones entity;
		
		public DefaultDisplaySettingsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new DefaultDisplaySettingsTombstones();
		}
		
		public DefaultDisplaySettingsTombstonesProxyStub(DefaultDisplaySettingsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
        public DefaultDisplaySettingsTombstonesProxyStub(DefaultDisplaySettingsTombstones obj, bool dirtyColumnsOnly)
        {
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		public override Type GetEntityType()
		{
			return typeof(DefaultDisplaySettingsTombstones);
		}

        #region Primary Key Columns
		
		public System.Guid? Id
		{
			get
			{
				// A deleted DataRow does not allow reading its current values, so for deleted rows
				// the key comes from the original version of the ID column.
				if(this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
					
				return this.Entity.Id;
			}
			
			set { this.Entity.Id = value; }
		}
		#endregion
		
		
		#region Non-Primary Key Columns
		
		public System.Guid? DeletedPK
		{
			get
			{
				// Returns null whenever IncludeColumn rejects the column, so left-out values
				// serialize as null instead of their stored value.
				if (this.IncludeColumn(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedPK))
					return Entity.DeletedPK;
				else
					return null;
			}
			
			set { this.Entity.DeletedPK = value; }
		}

		
		public System.DateTime? DeletedDate
		{
			get
			{
				if (this.IncludeColumn(DefaultDisplaySettingsTombstonesMetadata.ColumnNames.DeletedDate))
					return Entity.DeletedDate;
				else
					return null;
			}
			
			set { this.Entity.DeletedDate = value; }
		}
		
				
		/// <summary>
		/// Exposes the base TheRowState text as a public property so the row state travels with the
		/// serialized stub.
		/// </summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		
		#endregion
		

		[XmlIgnore]
		public DefaultDisplaySettingsTombstones Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new DefaultDisplaySettingsTombstones();
					
				return this.entity;
			}
			
			set{ this.theEntity = this.entity = value; }
		}
    }
}
