/*
 * Serializable wrapper that exposes one ChasesTombstones row as plain properties for transport:
 * Id, DeletedPK, DeletedDate and the row state. The entity itself is excluded from serialization
 * and is recreated empty when first needed. Writing the properties back therefore sets values on a
 * fresh entity through the setters.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "ChasesTombstonesProxyStub")]
	public class ChasesTombstonesProxyStub : esEntityProxyStub
	{
		#region Constructors

		public ChasesTombstonesProxyStub()
		{
			// The base field theEntity and the typed field entity must point at the same object.
			theEntity = this.entity = new ChasesTombstones();
		}

		public ChasesTombstonesProxyStub(ChasesTombstones obj)
		{
			theEntity = this.entity = obj;
		}

		public ChasesTombstonesProxyStub(ChasesTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Properties
	
		override public Type GetEntityType()
		{
			return typeof(ChasesTombstones);
		}
		
		[XmlIgnore]
		[NonSerialized]
		[CLSCompliant(false)]
		public ChasesTombstones entity;


		/// <summary>
		/// A deleted DataRow's current values cannot be read, so deleted rows report the original
		/// ID instead.
		/// </summary>
		public Guid? Id
		{
			get
			{
				if(this.Entity.es.IsDeleted)
				{
					return (Guid?)this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return this.Entity.Id;
				}
			}

			set
			{
				this.Entity.Id = value;
			}
		}

		/// <summary>
		/// Returns null whenever IncludeColumn rejects the column, so an omitted column and a
		/// stored null look the same.
		/// </summary>
		public Guid? DeletedPK
		{
			get
			{
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return null;
			}

			set
			{
				this.Entity.DeletedPK = value;
			}
		}

		public DateTime? DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}

			set
			{
				this.Entity.DeletedDate = value;
			}
		}

		/// <summary>
		/// Exposes the base row-state string so it travels with the other properties.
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
		
		#region Private Properties
		
		/// <summary>
		/// Lazily creates an empty entity, so reads never see a null Entity.
		/// </summary>
		[XmlIgnore]
		public ChasesTombstones Entity
		{
			get
			{
				if(this.entity == null)
				{
					theEntity = this.entity = new ChasesTombstones();
				}
				
				return entity;
			}
			
			set
			{
				theEntity = entity = value;
			}
		}
		#endregion
		
	}
}
