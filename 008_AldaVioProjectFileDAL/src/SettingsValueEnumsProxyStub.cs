/*
 * Wraps a SettingsValueEnums entity for serialization and exposes its columns as plain properties
 * that forward reads and writes to the wrapped entity. Each constructor and the Entity setter
 * assign both the local entity field and the base theEntity field, so the two always refer to the
 * same object. Getters other than Id return null for any column that the base IncludeColumn check
 * excludes. The Id getter reads the original value once the row is deleted.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("SettingsValueEnumsProxyStub")]
	public class SettingsValueEnumsProxyStub : esEntityProxyStub
	{
		#region Entity
		/// <summary>
		/// Left out of both binary and XML serialization, so only the property values travel; the
		/// Entity getter creates a new entity when this field is null.
		/// </summary>
		[NonSerialized] 
		[CLSCompliant(false)]
		[XmlIgnore]
		public SettingsValueEnums entity = null;
		#endregion
		
		#region Constructors
		public SettingsValueEnumsProxyStub()
		{
			this.theEntity = this.entity = new SettingsValueEnums();
		}
		
		public SettingsValueEnumsProxyStub(SettingsValueEnums obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		
			public SettingsValueEnumsProxyStub(SettingsValueEnums obj, 
			bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion
	

		public override Type GetEntityType()
		{
			return typeof(SettingsValueEnums);
		} 
		#region Id
		public System.Nullable<System.Guid> Id
 		{
 			get
 			{
			    // A deleted row's current values cannot be read, so the key is taken from the
			    // original version, and a deleted entity still reports its Id.
			    if (this.Entity.es.IsDeleted)
				    return
				    (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(SettingsValueEnumsMetadata.ColumnNames.Id);
			    return this.Entity.Id;
 			}
 			
 			set
 			{
 				this.Entity.Id = value;
				return;
			}
 		}		
		#endregion
		
		#region ValueEnum
		public System.String ValueEnum
 		{
 			get
 			{
				// Id has no IncludeColumn check, so the key is always present while the other
				// columns may come back null.
				if(this.IncludeColumn(SettingsValueEnumsMetadata.ColumnNames.ValueEnum))
                    return this.Entity.ValueEnum;
 				return null;
 			}
 			
 			set
 			{
 				this.Entity.ValueEnum = value;
				return;
			}
 		}		
		#endregion
		
		#region CreatedOn
		public System.Nullable<System.DateTime> CreatedOn
 		{
 			get
 			{
				if(this.IncludeColumn(SettingsValueEnumsMetadata.ColumnNames.CreatedOn))
                    return this.Entity.CreatedOn;
 				return null;
 			}
 			
 			set
 			{
 				this.Entity.CreatedOn = value;
				return;
			}
 		}		
		#endregion
		
		#region ModifiedOn
		public System.Nullable<System.DateTime> ModifiedOn
 		{
 			get
 			{
				if(this.IncludeColumn(SettingsValueEnumsMetadata.ColumnNames.ModifiedOn))
                    return this.Entity.ModifiedOn;
 				return null;
 			}
 			
 			set
 			{
 				this.Entity.ModifiedOn = value;
				return;
			}
 		}		
		#endregion
		
		#region RepGUID
		public System.Nullable<System.Guid> RepGUID
 		{
 			get
 			{
				if(this.IncludeColumn(SettingsValueEnumsMetadata.ColumnNames.RepGUID))
                    return this.Entity.RepGUID;
 				return null;
 			}
 			
 			set
 			{
 				this.Entity.RepGUID = value;
				return;
			}
 		}		
		#endregion
		
		#region esRowState
		/// <summary>
		/// Forwards the base TheRowState as text, so the row state is serialized alongside the
		/// column values.
		/// </summary>
		public string esRowState
		{
			get
			{
				return base.TheRowState;
			}
			
			set
			{
				base.TheRowState = value;
			}
		}
		#endregion 
		
		[XmlIgnore]
		public SettingsValueEnums Entity
		{
			get
			{
				// Creates an empty entity when the field is null, and keeps theEntity pointing to
				// the same object.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SettingsValueEnums();
					
				}
				
				return this.entity;
			}
			
		
			set
			{
				this.theEntity = this.entity = value;
			}
		}
	}
}
