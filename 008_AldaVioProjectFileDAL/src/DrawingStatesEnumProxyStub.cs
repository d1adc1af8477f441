/*
 * Serializable wrapper around one drawing-state entity that exposes its columns as plain
 * properties for transfer. Column getters return null when the base stub's IncludeColumn leaves
 * that column out. Id has no such check and reads the original value of a deleted entity, so
 * deleted rows still carry their key.
 */
using System;
using EntitySpaces.Core;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "DrawingStatesEnumProxyStub")]
	public class DrawingStatesEnumProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized; on the receiving side the Entity getter creates a fresh entity, and the
		/// property setters fill it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DrawingStatesEnum entity;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DrawingStatesEnumProxyStub()
		{
			this.theEntity = this.entity = new DrawingStatesEnum();
		}

		/// <summary>
		/// Initializes the internal entity object
		/// </summary>
		public DrawingStatesEnumProxyStub(DrawingStatesEnum obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Initializes the internal entity object additional arguments
		/// </summary>
		public DrawingStatesEnumProxyStub(DrawingStatesEnum obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}



		public override Type GetEntityType()
		{
			return typeof(DrawingStatesEnum);
		}
				
		public Guid? Id
		{
			get
			{
				// A deleted entity's key is read from its original column value.
				if (Entity.es.IsDeleted)
					return (Guid?) Entity.GetOriginalColumnValue("ID");
				else
					return Entity.Id;
			}

			set
			{
				Entity.Id = value;
			}

		}
				
		public System.String Value
		{
			get
			{
				// Null here means the column was left out, not that it is empty.
				if (base.IncludeColumn("Value"))	
					return Entity.Value;
				return null;
			}
			set
			{
				Entity.Value = value;
			}
		}		
				
		public System.DateTime? CreatedOn
		{
			get
			{
				if (base.IncludeColumn("CreatedOn"))	
					return Entity.CreatedOn;
				return null;
			}
			set
			{
				Entity.CreatedOn = value;
			}
		}		
				
		public System.DateTime? ModifiedOn
		{
			get
			{
				if (base.IncludeColumn("ModifiedOn"))	
					return Entity.ModifiedOn;
				return null;
			}
			set
			{
				Entity.ModifiedOn = value;
			}
		}		
				
		public Guid? RepGUID
		{
			get
			{
				if (base.IncludeColumn("RepGUID"))	
					return Entity.RepGUID;
				return null;
			}
			set
			{
				Entity.RepGUID = value;
			}
		}		

		/// <summary>
		/// Exposes the base stub's row-state string as a serializable property.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		[XmlIgnore]
		public DrawingStatesEnum Entity
		{
			get
			{
				// Lazily created so that setters running during deserialization have an entity to
				// write into.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new DrawingStatesEnum();
				}
				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set
			{
				this.theEntity = this.entity = value;
			}
		}

	}
}
