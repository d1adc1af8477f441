/*
 * Wraps a single tombstone entity so it can be serialized across a service boundary. Each public
 * property reads from or writes to the wrapped entity, so a deserializer that sets these
 * properties rebuilds the entity one field at a time. esRowState carries the row state alongside
 * the values. The entity is held both in entity here and in theEntity in the base class, and every
 * assignment sets both.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy wrapper class for transfer across a WCF/WebService boundary when
	/// you do not wish to transfer the entire dataset, which can be large. 
	/// </summary>
    [XmlType(TypeName = "CableNoFormatMasterTombstonesProxyStub")]
	[Serializable]
	public class CableNoFormatMasterTombstonesProxyStub : esEntityProxyStub 
	{
		/// <summary>
		/// This field is excluded from both binary and XML serialization, so the data travels
		/// through the properties below.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public CableNoFormatMasterTombstones entity;

		/// <summary>
		/// Starts with an empty entity so that the property setters have a target during
		/// deserialization.
		/// </summary>
		public CableNoFormatMasterTombstonesProxyStub()
		{
			this.theEntity = this.entity = new CableNoFormatMasterTombstones();
		}		

		public CableNoFormatMasterTombstonesProxyStub(CableNoFormatMasterTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// The flag is stored on the base stub, and its IncludeColumn decides which columns the
		/// getters below report.
		/// </summary>
		public CableNoFormatMasterTombstonesProxyStub(CableNoFormatMasterTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		

		#region GetEntityType
		
		public override Type GetEntityType()
		{
			return typeof(CableNoFormatMasterTombstones);
		}
		
		#endregion
		
		#region IDataProxy impl.

		public System.Guid? Id
		{
			get
			{
				// A deleted DataRow has no current version, so the key is read from the original
				// version instead.
				if (Entity.es.IsDeleted)
				{
					return (System.Guid?)Entity.GetOriginalColumnValue(CableNoFormatMasterTombstonesMetadata.ColumnNames.Id);
				}
				else
				{
					return Entity.Id; 
				}
			}
			set
			{
				Entity.Id = value;
			}
		}

		public System.Guid? DeletedPK
		{
			get
			{
                // An excluded column is reported as null instead of its value.
                if (IncludeColumn(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedPK))
				    return Entity.DeletedPK;
                else
                   return null;
			}
			set
			{
				Entity.DeletedPK = value;
			}
		}

		public System.DateTime? DeletedDate
		{
			get
			{
                if (IncludeColumn(CableNoFormatMasterTombstonesMetadata.ColumnNames.DeletedDate))
				    return Entity.DeletedDate;
                else
                   return null;
			}
			set
			{
				Entity.DeletedDate = value;
			}
		}

        /// <summary>
        /// Exposes the base class row state so it is serialized with the column values.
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
		
        /// <summary>
        /// Used internally to get and set the entity associated
        /// with this proxy class.
        /// </summary>
        [XmlIgnore]
		public CableNoFormatMasterTombstones Entity
		{
			// Creates an empty entity on demand and keeps theEntity in step with it.
			get { if(entity == null) {theEntity = entity = new CableNoFormatMasterTombstones();} return entity; }
			set { theEntity = entity = value; }
		}
	}
}
