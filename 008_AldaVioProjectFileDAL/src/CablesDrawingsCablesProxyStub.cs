/*
 * Wraps one CablesDrawingsCables entity for serialization and exposes its columns as plain
 * properties that read from and write to that entity. Once the row is marked deleted, the four key
 * properties read the original column values, because a deleted row's current values cannot be
 * read; this keeps a deleted row identifiable. The other columns return null when IncludeColumn
 * excludes them, which lets a dirty-columns-only stub leave unchanged values out. Entity is
 * created on demand, so a stub made by the parameterless constructor always has an entity to fill.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="CablesDrawingsCablesProxyStub")]
	public class CablesDrawingsCablesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Every constructor and the Entity property keep this in step with the base theEntity
		/// field, and both serializers skip it.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public CablesDrawingsCables entity;
	
		public CablesDrawingsCablesProxyStub()
		{
			this.theEntity = entity = new CablesDrawingsCables();
		}
		
		public CablesDrawingsCablesProxyStub(CablesDrawingsCables obj)
		{
			this.theEntity = entity = obj;
		}
		
		public CablesDrawingsCablesProxyStub(CablesDrawingsCables obj, bool dirtyColumnsOnly)
		{
			this.theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType()
		{
			return typeof(CablesDrawingsCables);
		}

		public Guid? CableDrawCableGuid
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("cableDrawCableGuid");
				else
                	return this.Entity.CableDrawCableGuid;
			}

			set { this.Entity.CableDrawCableGuid = value; }
		}
		
		public String FigureHandle
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (string)this.Entity.GetOriginalColumnValue("FigureHandle");
				else
                	return this.Entity.FigureHandle;
			}

			set { this.Entity.FigureHandle = value; }
		}
		
		public Guid? DrawingID
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("DrawingID");
				else
                	return this.Entity.DrawingID;
			}

			set { this.Entity.DrawingID = value; }
		}
		
		public Guid? CableID
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("CableID");
				else
                	return this.Entity.CableID;
			}

			set { this.Entity.CableID = value; }
		}
		
		public String SrcSys
		{
			get
			{
				// Returning null here leaves the entity's value unchanged and only keeps the
				// column out of what the stub exposes.
				if(this.IncludeColumn("SrcSys"))
					return this.Entity.SrcSys;
				else
					return null;
			}

			set { this.Entity.SrcSys = value; }
		}
		
		public String SrcPin
		{
			get
			{
				if(this.IncludeColumn("SrcPin"))
					return this.Entity.SrcPin;
				else
					return null;
			}

			set { this.Entity.SrcPin = value; }
		}
		
		public String DestSys
		{
			get
			{
				if(this.IncludeColumn("DestSys"))
					return this.Entity.DestSys;
				else
					return null;
			}

			set { this.Entity.DestSys = value; }
		}
		
		public String DestPin
		{
			get
			{
				if(this.IncludeColumn("DestPin"))
					return this.Entity.DestPin;
				else
					return null;
			}

			set { this.Entity.DestPin = value; }
		}
		
		public String CableNo
		{
			get
			{
				if(this.IncludeColumn("CableNo"))
					return this.Entity.CableNo;
				else
					return null;
			}

			set { this.Entity.CableNo = value; }
		}
		
		public DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}

			set { this.Entity.CreatedOn = value; }
		}
		
		public DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}

			set { this.Entity.ModifiedOn = value; }
		}
		
		public Guid? RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}

			set { this.Entity.RepGUID = value; }
		}
		
		/// <summary>
		/// Carries the row state as text through the base TheRowState, so the state travels with
		/// the serialized stub.
		/// </summary>
		public string esRowState
		{
		 	get	{ return base.TheRowState; }
			set { base.TheRowState = value; }
		}

		[XmlIgnore]
		public CablesDrawingsCables Entity
		{
			get
			{
				// A null field, such as after binary deserialization skips it, is replaced by a
				// new blank entity, and theEntity is updated to match.
				if (entity == null)
				{
					this.theEntity = entity = new CablesDrawingsCables();
				}
				return entity;
			}

			set { theEntity = entity = value; }
		}
	}
}
