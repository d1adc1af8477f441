/*
 * Wraps one tombstone entity and exposes its columns as plain properties for XML serialization,
 * writing values back into the wrapped entity on set. The entity field itself is not serialized;
 * the column properties and esRowState carry the data. An entity is created on demand whenever a
 * stub without one is read or set.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("BOMMasterTombstonesProxyStub")]
	public class BOMMasterTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public BOMMasterTombstones entity;

		#region Constructors
		public BOMMasterTombstonesProxyStub()
		{
			this.theEntity = this.entity = new BOMMasterTombstones();
		}

		public BOMMasterTombstonesProxyStub(BOMMasterTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public BOMMasterTombstonesProxyStub(BOMMasterTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Get/Set Proxy Method(s)
		
		public override System.Type GetEntityType()
		{
			return typeof(BOMMasterTombstones);
		}
		
		#endregion
		

		#region Object Collection Properties
		#endregion
		
		#region Persistent Properties
		#region Id
		
		/// <summary>
		/// ADO.NET refuses reads of a deleted DataRow's current values, so for a deleted entity the
		/// key is taken from the original column value. Unlike the other columns, the key is not
		/// filtered through IncludeColumn.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)(this.Entity.GetOriginalColumnValue( BOMMasterTombstonesMetadata.ColumnNames.Id ));
				else
					return this.Entity.Id;
			}
			
			set	{ this.Entity.Id = value; }
		}
		#endregion

		#region DeletedPK
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When the base's IncludeColumn check excludes this column, null is serialized in
				// place of the value.
				if (!this.IncludeColumn(BOMMasterTombstonesMetadata.ColumnNames.DeletedPK))
					return (System.Nullable<System.Guid>)null;

				return this.Entity.DeletedPK;
			}
			
			set { this.Entity.DeletedPK = value; }
		}
		#endregion
		
		#region DeletedDate
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (!this.IncludeColumn(BOMMasterTombstonesMetadata.ColumnNames.DeletedDate))
					return (System.Nullable<System.DateTime>)null;

				return this.Entity.DeletedDate;
			}
			
			set { this.Entity.DeletedDate = value; }
		}
		#endregion
		
		#endregion
		
		#region Column Properties

		/// <summary>
		/// Exposes the base stub's row-state text as a serializable property so it travels with the
		/// column values.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		#endregion
		
		#region Entity Property	

		[XmlIgnore]
		public BOMMasterTombstones Entity
		{
			// Creates a blank entity if none is held, keeping theEntity pointed at the same
			// object.
			get
			{
				if (this.entity == null)
					this.theEntity = this.entity = new BOMMasterTombstones();

				return this.entity;
			}

			// Both fields are updated so the base stub and this class see one entity.
			set { this.theEntity = this.entity = value; }
		}
		#endregion		
	}
}
