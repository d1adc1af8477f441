/*
 * Wraps one Inputs entity so it can be serialized column by column. Each getter reads through
 * Entity and returns null when IncludeColumn excludes that column, as with dirtyColumnsOnly, and
 * each setter writes straight to the entity. InputGUID is always emitted, and deleted rows report
 * their original key. esRowState carries the row state alongside the values.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "InputsProxyStub")]
	public class InputsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized; after deserialization the Entity property or the parameterless
		/// constructor supplies a fresh Inputs for the setters to fill.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[System.Xml.Serialization.XmlIgnore]
		public Inputs entity = null;

		#region Constructors

		/// <summary>
		/// A new empty entity is attached so property setters can fill it as values are read back.
		/// </summary>
		public InputsProxyStub()
		{
			base.theEntity = this.entity = new Inputs();
		}

		public InputsProxyStub(Inputs obj)
		{
			base.theEntity = this.entity = obj;
		}
		
		public InputsProxyStub (Inputs obj, bool dirtyColumnsOnly)
		{
			base.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion

		public override System.Type GetEntityType()
		{
			return typeof(Inputs);
		}
		
		#region Properties

		public System.Guid? InputGUID
		{
			get
			{
				// A deleted row's current values are not used, so the key comes from its original
				// value; this lets deletions be identified on the other end.
				return this.Entity.es.IsDeleted ? (System.Guid?)Entity.GetOriginalColumnValue("InputGUID") : Entity.InputGUID;
			}
			
			set
			{
				Entity.InputGUID = value;
			}
		}
		
		public System.Guid? FKEquip
		{
			get
			{
				// IncludeColumn is asked by column name, which here is FK_Equip, not by the
				// property name FKEquip.
				return IncludeColumn("FK_Equip") ? Entity.FKEquip : default(System.Guid?);
			}
			
			set
			{
				Entity.FKEquip = value;
			}
		}
		
		public System.Int32? EquipmentID
		{
			get
			{
				return IncludeColumn("EquipmentID") ? Entity.EquipmentID : default(System.Int32?);
			}
			
			set
			{
				Entity.EquipmentID = value;
			}
		}
		
		public System.String Name
		{
			get
			{
				return IncludeColumn("Name") ? Entity.Name : null;
			}
			
			set
			{
				Entity.Name = value;
			}
		}
		
		public System.String Grouping
		{
			get
			{
				return IncludeColumn("Grouping") ? Entity.Grouping : null;
			}
			
			set
			{
				Entity.Grouping = value;
			}
		}
		
		public System.String Type
		{
			get
			{
				return IncludeColumn("Type") ? Entity.Type : null;
			}
			
			set
			{
				Entity.Type = value;
			}
		}
		
		public System.String Conn
		{
			get
			{
				return IncludeColumn("Conn") ? Entity.Conn : null;
			}
			
			set
			{
				Entity.Conn = value;
			}
		}
		
		public System.Int32? InputID
		{
			get
			{
				return IncludeColumn("InputID") ? Entity.InputID : default(System.Int32?);
			}
			
			set
			{
				Entity.InputID = value;
			}
		}
		
		public System.Int16? DisplayOrder
		{
			get
			{
				return IncludeColumn("DisplayOrder") ? Entity.DisplayOrder : default(System.Int16?);
			}
			
			set
			{
				Entity.DisplayOrder = value;
			}
		}
		
		public System.String PinType
		{
			get
			{
				return IncludeColumn("PinType") ? Entity.PinType : null;
			}
			
			set
			{
				Entity.PinType = value;
			}
		}
		
		public System.Int32? ModifiedBy
		{
			get
			{
				return IncludeColumn("ModifiedBy") ? Entity.ModifiedBy : default(System.Int32?);
			}
			
			set
			{
				Entity.ModifiedBy = value;
			}
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
				return IncludeColumn("ModifiedOn") ? Entity.ModifiedOn : default(System.DateTime?);
			}
			
			set
			{
				Entity.ModifiedOn = value;
			}
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
				return IncludeColumn("CreatedOn") ? Entity.CreatedOn : default(System.DateTime?);
			}
			
			set
			{
				Entity.CreatedOn = value;
			}
		}

		public System.Boolean? Visible
		{
			get
			{
				if(!this.IncludeColumn("Visible")) return null;
				return Entity.Visible;
			}
			set
			{
				Entity.Visible = value;
			}
		}
		
		public System.String Preview
		{
			get
			{
				return IncludeColumn("Preview") ? Entity.Preview : null;
			}
			
			set
			{
				Entity.Preview = value;
			}
		}
		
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
		
		[System.Xml.Serialization.XmlIgnore]
		public Inputs Entity
		{
			// Creates an Inputs on demand and assigns it to both the local field and
			// base.theEntity. The setter below assigns only the local field, leaving
			// base.theEntity as it was.
			get
			{
				if (this.entity == null)
				{
					base.theEntity = this.entity = new Inputs();
				}

				return this.entity;
			}
			
			set
			{
				this.entity = value;
			}
		}

		#endregion
	}
}
