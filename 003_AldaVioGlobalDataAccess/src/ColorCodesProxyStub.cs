/*
 * Exposes a single ColorCodes entity as public properties that XML serialization can read and
 * write. Each setter writes straight through to the entity. Most getters return null for columns
 * that IncludeColumn rejects, so a stub built with dirtyColumnsOnly can send only changed columns.
 * The key getter is not filtered and reads the original value for deleted rows. The row state
 * travels as the string esRowState.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
	
namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("ColorCodesProxyStub")]
	public class ColorCodesProxyStub : esEntityProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ColorCodes entity;
	
		public ColorCodesProxyStub()
		{
			// Both the typed field and the base field theEntity point at the same new entity.
			theEntity = this.entity = new ColorCodes();
		}
	
		public ColorCodesProxyStub(ColorCodes obj)
		{
			theEntity = this.entity = obj;
		}
	
		public ColorCodesProxyStub(ColorCodes obj, bool dirtyColumnsOnly) 
		{
			// Stored before the entity is assigned, so IncludeColumn can use the flag in later
			// getter calls.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
			theEntity = this.entity = obj; 
		}
	
		public override Type GetEntityType()
		{
			return typeof(ColorCodes);
		}

		public System.Guid? ColorCodeGUID
		{
			get
			{
				// For a row marked deleted, the key is read from the original column value rather
				// than the current one, so the key is still sent with the deletion.
				if (this.Entity.es.IsDeleted)
				{
					return (System.Guid?) this.Entity.GetOriginalColumnValue( ColorCodesMetadata.ColumnNames.ColorCodeGUID );
				}
				else
				{
					return this.Entity.ColorCodeGUID;
				}
			}
			set
			{							
				this.Entity.ColorCodeGUID = value;
			}
		}
			
		public System.Int32? Ccid
		{
			get
			{
				// The column is named by a literal string here, while the other getters use
				// ColorCodesMetadata.ColumnNames; a column left out returns null rather than its
				// value.
				if(this.IncludeColumn("CCID"))
					return this.Entity.Ccid;
				else
					return null;
			}
			set
			{
				this.Entity.Ccid = value;
			}
		}
			
		public System.String CCName
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.CCName))
					return this.Entity.CCName;
				else
					return null;
			}
			set
			{
				this.Entity.CCName = value;
			}
		}
			
		public System.String CCDescription
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.CCDescription))
					return this.Entity.CCDescription;
				else
					return null;
			}
			set
			{
				this.Entity.CCDescription = value;
			}
		}
			
		public System.String ConductorNumber
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.ConductorNumber))
					return this.Entity.ConductorNumber;
				else
					return null;
			}
			set
			{
				this.Entity.ConductorNumber = value;
			}
		}
			
		public System.String ColorCode
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.ColorCode))
					return this.Entity.ColorCode;
				else
					return null;
			}
			set
			{
				this.Entity.ColorCode = value;
			}
		}
			
		public System.String Notes
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.Notes))
					return this.Entity.Notes;
				else
					return null;
			}
			set
			{
				this.Entity.Notes = value;
			}
		}
			
		public System.Int32? ModifiedBy
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.ModifiedBy))
					return this.Entity.ModifiedBy;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedBy = value;
			}
		}
			
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
			
		public System.DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn(ColorCodesMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
			
		
		public System.String esRowState
		{
			get
			{
				// Passes the row state to and from the base TheRowState, so deletions and
				// additions survive serialization.
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		
		[XmlIgnore]
		public ColorCodes Entity
		{
			get
			{
				// Creates an empty ColorCodes on first access and keeps theEntity in step, so a
				// stub never returns null.
				if (entity == null)
					theEntity = entity = new ColorCodes();
				return entity;
			}
			set { entity = value; }
		}
	}
}
