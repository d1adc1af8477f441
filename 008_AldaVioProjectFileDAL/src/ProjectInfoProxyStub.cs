/*
 * Serializable wrapper that exposes each ProjectInfo column as a property forwarding to the
 * wrapped entity. Getters return null for any column IncludeColumn rejects, while setters always
 * write through to the entity. This lets a deserializer fill in a fresh entity. The key property
 * reads the original value from deleted rows and is never filtered, and the row state is carried
 * separately as esRowState.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectInfoProxyStub")]
	public class ProjectInfoProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Every constructor and setter keeps this in step with the base theEntity. It is excluded
		/// from binary and XML serialization and recreated on demand through Entity.
		/// </summary>
		[NonSerialized]
		[CLSCompliant(false)]
		[System.Xml.Serialization.XmlIgnore]
		public ProjectInfo entity = null;
		
		/// <summary>
		/// A blank entity lets a serializer fill in columns through the setters.
		/// </summary>
		public ProjectInfoProxyStub()
		{
			this.theEntity = this.entity = new ProjectInfo();
		}

		public ProjectInfoProxyStub(ProjectInfo obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// dirtyColumnsOnly is stored on the base class for use when deciding which columns to
		/// include.
		/// </summary>
		public ProjectInfoProxyStub(ProjectInfo obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override Type GetEntityType() 
		{
			return typeof(ProjectInfo);
		}
		
		public System.String Name
		{
			get
			{
				// IncludeColumn decides per column, and an excluded column reads as null rather
				// than its value.
				return IncludeColumn("Name") ? Entity.Name : null;
			}
			set
			{
				Entity.Name = value;
			}
		}

		public System.String Description
		{
			get
			{
				return IncludeColumn("Description") ? Entity.Description : null;
			}
			set
			{
				Entity.Description = value;
			}
		}

		public System.String CurrentProjectRevision
		{
			get
			{
				return IncludeColumn("CurrentProjectRevision") ? Entity.CurrentProjectRevision : null;
			}
			set
			{
				Entity.CurrentProjectRevision = value;
			}
		}

		public System.DateTime? DateCreated
		{
			get
			{
				// The null cast gives the conditional a nullable type on both branches.
				return IncludeColumn("DateCreated") ? Entity.DateCreated : null as System.DateTime?;
			}
			set
			{
				Entity.DateCreated = value;
			}
		}

		public System.DateTime? DateModified
		{
			get
			{
				return IncludeColumn("DateModified") ? Entity.DateModified : null as System.DateTime?;
			}
			set
			{
				Entity.DateModified = value;
			}
		}

		public System.String LastModifiedBy
		{
			get
			{
				return IncludeColumn("LastModifiedBy") ? Entity.LastModifiedBy : null;
			}
			set
			{
				Entity.LastModifiedBy = value;
			}
		}

		public System.String TotalEditTime
		{
			get
			{
				return IncludeColumn("TotalEditTime") ? Entity.TotalEditTime : null;
			}
			set
			{
				Entity.TotalEditTime = value;
			}
		}

		public System.Boolean? IsSticky
		{
			get
			{
				return IncludeColumn("IsSticky") ? Entity.IsSticky : null as System.Boolean?;
			}
			set
			{
				Entity.IsSticky = value;
			}
		}

		public System.Boolean? CheckedOut
		{
			get
			{
				return IncludeColumn("CheckedOut") ? Entity.CheckedOut : null as System.Boolean?;
			}
			set
			{
				Entity.CheckedOut = value;
			}
		}

		public System.String CheckedOutBy
		{
			get
			{
				return IncludeColumn("CheckedOutBy") ? Entity.CheckedOutBy : null;
			}
			set
			{
				Entity.CheckedOutBy = value;
			}
		}

		public System.DateTime? ExpectedReturnDate
		{
			get
			{
				return IncludeColumn("ExpectedReturnDate") ? Entity.ExpectedReturnDate : null as System.DateTime?;
			}
			set
			{
				Entity.ExpectedReturnDate = value;
			}
		}

		public System.String Creator
		{
			get
			{
				return IncludeColumn("Creator") ? Entity.Creator : null;
			}
			set
			{
				Entity.Creator = value;
			}
		}

		public System.Boolean? Dirty
		{
			get
			{
				return IncludeColumn("Dirty") ? Entity.Dirty : null as System.Boolean?;
			}
			set
			{
				Entity.Dirty = value;
			}
		}

		public System.String User1
		{
			get
			{
				return IncludeColumn("User1") ? Entity.User1 : null;
			}
			set
			{
				Entity.User1 = value;
			}
		}

		public System.String User2
		{
			get
			{
				return IncludeColumn("User2") ? Entity.User2 : null;
			}
			set
			{
				Entity.User2 = value;
			}
		}

		public System.String User3
		{
			get
			{
				return IncludeColumn("User3") ? Entity.User3 : null;
			}
			set
			{
				Entity.User3 = value;
			}
		}

		public System.Guid? ProejctInfoGUID
		{
			get
			{
				// A deleted row's current values cannot be read, so the key comes from its
				// original value. The key skips IncludeColumn, so every stub carries it.
				if(Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("ProejctInfoGUID");
				else
					return Entity.ProejctInfoGUID;
			}
			set
			{
				Entity.ProejctInfoGUID = value;
			}
		}

		public System.String User4
		{
			get
			{
				return IncludeColumn("User4") ? Entity.User4 : null;
			}
			set
			{
				Entity.User4 = value;
			}
		}

		public System.String User5
		{
			get
			{
				return IncludeColumn("user5") ? Entity.User5 : null;
			}
			set
			{
				Entity.User5 = value;
			}
		}

		public System.String ProjectLeadPerson
		{
			get
			{
				return IncludeColumn("ProjectLeadPerson") ? Entity.ProjectLeadPerson : null;
			}
			set
			{
				Entity.ProjectLeadPerson = value;
			}
		}

		public System.DateTime? CreatedOn
		{
			get
			{
				return IncludeColumn("CreatedOn") ? Entity.CreatedOn : null as System.DateTime?;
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
				return IncludeColumn("ModifiedOn") ? Entity.ModifiedOn : null as System.DateTime?;
			}
			set
			{
				Entity.ModifiedOn = value;
			}
		}
		
		public System.Guid? RepGUID
		{
			get
			{
				return IncludeColumn("RepGUID") ? Entity.RepGUID : null as System.Guid?;
			}
			set
			{
				Entity.RepGUID = value;
			}
		}

		
		/// <summary>
		/// Exposes the base row state as a serializable property.
		/// </summary>
		public System.String esRowState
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

		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.ProjectInfo Entity
		{
			get
			{
				// Creates an entity on demand, so the setters work on a stub built without one.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new ProjectInfo();
				}

				return this.entity;
			}

			set { this.theEntity = this.entity = value; }
		}
	} // ProjectInfoProxyStub
} // namespace AldaVio.ProjectFile.DAL
