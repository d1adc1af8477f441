using System;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType(TypeName="TodoListProxyStub")]
	public class TodoListProxyStub : esEntityProxyStub
	{
        #region Entity Property
        /// <summary>
        /// Not serialized itself: the values travel through the public properties below. theEntity
        /// in the base stub holds the same reference.
        /// </summary>
        [NonSerialized]
		[XmlIgnore]
        [CLSCompliant(false)]
		public TodoList entity;
        #endregion	
        
		#region Constructors
		/// <summary>
		/// Starts with a blank entity that the property setters then fill.
		/// </summary>
		public TodoListProxyStub()
		{
			this.theEntity = this.entity = new TodoList();
		}
		
		public TodoListProxyStub(TodoList obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public TodoListProxyStub(TodoList obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
	    
		#region esGetEntityType
		public override System.Type GetEntityType()
		{
			return typeof(TodoList);
		}
		#endregion	
		
		#region Public Instance Properties
        
		public System.Nullable<System.Guid> TodoGUID
		{
			get 
			{ 
				// ADO.NET does not allow reading the current values of a deleted DataRow. For a
				// deleted entity the key therefore comes from the original version, which keeps it
				// available to identify the row.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(TodoListMetadata.ColumnNames.TodoGUID);
				else
					return this.Entity.TodoGUID; 
			}
				
			set { this.Entity.TodoGUID = value; }
		}
		
		public System.String Item
		{
			get 
			{ 
				// Null here means either an empty column or one left out by IncludeColumn. The
				// setter writes whatever arrives, including that null.
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.Item))
					return this.Entity.Item;
				else
					return null; 
			}
				
			set { this.Entity.Item = value; }
		}
		
		public System.String Description
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.Description))
					return this.Entity.Description;
				else
					return null; 
			}
				
			set { this.Entity.Description = value; }
		}
		
		public System.String AssignedTo
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.AssignedTo))
					return this.Entity.AssignedTo;
				else
					return null; 
			}
				
			set { this.Entity.AssignedTo = value; }
		}
		
		public System.String Status
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.Status))
					return this.Entity.Status;
				else
					return null; 
			}
				
			set { this.Entity.Status = value; }
		}
		
		public System.Nullable<System.DateTime> ExpectedCompletionDate
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.ExpectedCompletionDate))
					return this.Entity.ExpectedCompletionDate;
				else
					return null; 
			}
				
			set { this.Entity.ExpectedCompletionDate = value; }
		}
		
		public System.Nullable<System.DateTime> CompletedDate
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.CompletedDate))
					return this.Entity.CompletedDate;
				else
					return null; 
			}
				
			set { this.Entity.CompletedDate = value; }
		}
		
		/// <summary>
		/// Writing through the entity's ProjectID setter also clears its cached parent ProjectInfo
		/// when the key changes.
		/// </summary>
		public System.Nullable<System.Guid> ProjectID
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.ProjectID))
					return this.Entity.ProjectID;
				else
					return null; 
			}
				
			set { this.Entity.ProjectID = value; }
		}
		
		public System.String Priority
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.Priority))
					return this.Entity.Priority;
				else
					return null; 
			}
				
			set { this.Entity.Priority = value; }
		}
		
		public System.String RelatedProjectObject
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.RelatedProjectObject))
					return this.Entity.RelatedProjectObject;
				else
					return null; 
			}
				
			set { this.Entity.RelatedProjectObject = value; }
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return null; 
			}
				
			set { this.Entity.CreatedOn = value; }
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return null; 
			}
				
			set { this.Entity.ModifiedOn = value; }
		}
		
		public System.Nullable<System.Guid> RepGUID
		{
			get 
			{ 
				if(this.IncludeColumn(TodoListMetadata.PropertyNames.RepGUID))
					return this.Entity.RepGUID;
				else
					return null; 
			}
				
			set { this.Entity.RepGUID = value; }
		}
		
		/// <summary>
		/// Exposes the base stub's row state as a public property so it is serialized along with
		/// the columns.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		#endregion

		#region Public Instance Objects
		[XmlIgnore]
		public TodoList Entity
		{
			get
			{
				// Creates an entity on first use, which covers stubs whose entity field was not
				// restored because it is NonSerialized.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new TodoList();
				}
            
				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set { this.theEntity = this.entity = value; }
		}
		#endregion
	}
}
