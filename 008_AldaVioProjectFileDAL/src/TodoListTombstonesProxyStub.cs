using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;



using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("TodoListTombstonesProxyStub")]
	public class TodoListTombstonesProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		#region Constructors
		
		public TodoListTombstonesProxyStub()
		{
			base.theEntity = this.entity = new TodoListTombstones();
		}
		
		public TodoListTombstonesProxyStub(TodoListTombstones obj)
		{
			base.theEntity = this.entity = obj;
		}

		public TodoListTombstonesProxyStub(TodoListTombstones obj, bool dirtyColumnsOnly)
		{
			base.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion
        
        #region esEntityProxyStub Overrides

		public override Type GetEntityType()
		{
			return typeof(TodoListTombstones);
		}
 		
		#endregion
		
		#region Public Entity

		/// <summary>
		/// Only used internally
		/// </summary>
		[NonSerialized, CLSCompliant(false), XmlIgnore]
		public TodoListTombstones entity;
		
		[XmlIgnore]
		public TodoListTombstones Entity
		{
			get
			{
				// Creates the entity lazily and assigns it to both fields, so theEntity and entity
				// point to the same object.
				if (this.entity == null)
				{
					base.theEntity = this.entity = new TodoListTombstones();
				}
				return this.entity;
			}
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
		#endregion
		
		#region esDataItemProxyStub Members

		public System.Nullable<System.Guid> Id
		{
			get
			{
				// Need to handle Deleted and RowState Delete, otherwise unique key re-insert errors are possible
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
			
			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When IncludeColumn returns false, the getter yields null instead of the entity's
				// value, so the column carries no data; Id has no such check and is always
				// returned.
				if(IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return default(Nullable<System.Guid>);
			}
			
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return default(Nullable<System.DateTime>);
			}
			
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		
		/// <summary>
		/// Exposes the base stub's row-state text as a serializable property so the state travels
		/// with the column values.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		
		#endregion	
	}
}
