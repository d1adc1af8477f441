/*
 * Defines the abstract base entity for one WorkOrder row on top of EntitySpaces. It loads a row by
 * its Guid key, exposes each column as a typed nullable property, and raises PropertyChanged only
 * when a base Set call reports a change. Loading goes either through a stored procedure or through
 * a dynamic query. For the dynamic path, GetDynamicQuery must supply the query and InitQuery wires
 * it so that OnQueryLoaded fills this entity. The nested esStrings view converts the same columns
 * to and from strings, and SetProperty uses it for string and null input. Changing the project key
 * drops the cached parent ProjectInfo so that it is fetched again.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'WorkOrder' table
	/// </summary>

	[Serializable]
	abstract public class esWorkOrder : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Subscribers to PropertyChanged are kept here. Because it is NonSerialized, handlers are
		/// not written out with the entity, and the field is null after deserialization until
		/// someone subscribes again.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler dh;
		
		/// <summary>
		/// CLSCompliant(false) because the type ProjectInfo begins with the same first 16 characters as ProjectInfoCollection
		/// </summary>
		[CLSCompliant(false)]
		protected internal ProjectInfo _UpToProjectInfoByFKProjectGUID;
		
		/// <summary>
		/// Built lazily by the str property. Because it is NonSerialized, a new esStrings is made
		/// on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		// protected virtual - Change to protected override to extend
		protected virtual esWorkOrderQuery GetDynamicQuery()
		{			
			return null;
		}
		
		// Default Constructor		
		public esWorkOrder() 
		{
		}
	
		// Initialization Row - Creates a New Row and Adds it to the Table
		public esWorkOrder(DataRow row) : base(row) 
		{
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="workOrderGUID">PK: WorkOrder.WorkOrderGUID</param>
		/// <returns>true if the load succeeded</returns>
		public virtual bool LoadByPrimaryKey(System.Guid workOrderGUID)
		{
			// The access type is read from the connection on each call; any value other than
			// DynamicSQL, including Default, takes the stored procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workOrderGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workOrderGUID);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key. When the choice to use esSqlAccessType.Default, this overload allows one time access to StoredProcedures.
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures</param>
		/// <param name="workOrderGUID">PK: WorkOrder.WorkOrderGUID</param>
		/// <returns>true if the load succeeded</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid workOrderGUID)
		{
			// Same dispatch as the single-argument overload, but the caller's access type replaces
			// the connection setting for this call only.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(workOrderGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(workOrderGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid workOrderGUID)
		{
			// Depends on a subclass override of GetDynamicQuery, since the base version returns
			// null. In WorkOrder the override resets and rebuilds the query, so each key lookup
			// starts without earlier conditions.
			esWorkOrderQuery query = this.GetDynamicQuery();
			query.Where(query.WorkOrderGUID == workOrderGUID);
			// InitQuery has set OnQueryLoaded as the load callback, so the loaded rows land in
			// this entity rather than in a separate object.
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid workOrderGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, and the procedure
			// name itself comes from es.spLoadByPrimaryKey.
			parms.Add("WorkOrderGUID",workOrderGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value is changing.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls on the same
			// entity do not lose a handler from the combined delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				this.dh += value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				this.dh -= value;
			}
		}

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">A System.String that contains a property name.</param>
		protected void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot leave a null delegate to invoke.
			System.ComponentModel.PropertyChangedEventHandler eh = this.dh;

			if(null != eh)
			{
				eh(this, new PropertyChangedEventArgs(propertyName));
			}
		}	
		
		#endregion
		
		/// <summary>
		/// Keys are applied in the dictionary's enumeration order, one SetProperty call each. A
		/// name that matches nothing throws partway through, leaving the earlier keys already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach(string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// With no current row, AddNew creates one so the assignment below has a row to write
			// to.
			if(this.Row == null) this.AddNew();

            // Names here are property names, as in the switches below (FKProjectGUID), not column
            // names such as FK_ProjectGUID.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                // Null and string values go through the str view, which parses text. For example,
                // "" for OrderDate becomes null, while a non-date string throws from
                // Convert.ToDateTime.
                if (value == null || value.GetType().ToString() == "System.String")
                {
                    // Use the strongly typed property
                    switch (name)
                    {
						case "FKProjectGUID": this.str.FKProjectGUID = (string)value; break;						
						case "WorkOrderGUID": this.str.WorkOrderGUID = (string)value; break;						
						case "OrderDate": this.str.OrderDate = (string)value; break;						
						case "CompletionDate": this.str.CompletionDate = (string)value; break;						
						case "Description": this.str.Description = (string)value; break;						
						case "AssignedTo": this.str.AssignedTo = (string)value; break;						
						case "CreatedOn": this.str.CreatedOn = (string)value; break;						
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break;						
						default: break;
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						// Other values are assigned only when their runtime type is exactly Guid
						// or DateTime. A boxed Guid sets FKProjectGUID, while a long for
						// OrderDate, or any non-string for Description or AssignedTo, is skipped
						// without error.
						case "FKProjectGUID": if(value == null || value.GetType().ToString() == "System.Guid") this.FKProjectGUID = (System.Nullable<System.Guid>)value; break;						
						case "WorkOrderGUID": if(value == null || value.GetType().ToString() == "System.Guid") this.WorkOrderGUID = (System.Nullable<System.Guid>)value; break;						
						case "OrderDate": if(value == null || value.GetType().ToString() == "System.DateTime") this.OrderDate = (System.Nullable<System.DateTime>)value; break;						
						case "CompletionDate": if(value == null || value.GetType().ToString() == "System.DateTime") this.CompletionDate = (System.Nullable<System.DateTime>)value; break;						
						case "CreatedOn": if(value == null || value.GetType().ToString() == "System.DateTime") this.CreatedOn = (System.Nullable<System.DateTime>)value; break;						
						case "ModifiedOn": if(value == null || value.GetType().ToString() == "System.DateTime") this.ModifiedOn = (System.Nullable<System.DateTime>)value; break;						
						default: break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name outside the metadata that is still a column of the row's DataTable is
				// written straight into the row.
				this.Row[name] = value;
			}
			else
			{         
				// Reached only when the name is neither a mapped property nor a column of the
				// row's table.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}			
		
		/// <summary>
		/// Maps to WorkOrder.FK_ProjectGUID
		/// </summary>
		virtual public System.Nullable<System.Guid> FKProjectGUID
		{
			get
			{
				return base.GetSystemGuid("FK_ProjectGUID");
			}
			
			set
			{
				// A true result from SetSystemGuid is taken as a change. The cached parent
				// ProjectInfo is then dropped so that UpToProjectInfoByFKProjectGUID reloads by
				// the new key, and listeners are told about both the parent and the key.
				if(base.SetSystemGuid("FK_ProjectGUID", value))
				{
					this._UpToProjectInfoByFKProjectGUID = null;
                    this.OnPropertyChanged("UpToProjectInfoByFKProjectGUID");
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("FKProjectGUID"));
					}
				}		
			}
		}

		/// <summary>
		/// Primary key property. Setting it raises a change only when SetSystemGuid reports one,
		/// and WorkOrder uses the key to filter and link its WorkOrderDetail children.
		/// </summary>
		virtual public System.Nullable<System.Guid> WorkOrderGUID
		{
			get
			{
				return base.GetSystemGuid("WorkOrderGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("WorkOrderGUID", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("WorkOrderGUID"));
					}
				}		
			}
		}

		virtual public System.Nullable<System.DateTime> OrderDate
		{
			get
			{
				return base.GetSystemDateTime("OrderDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("OrderDate", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("OrderDate"));
					}
				}		
			}
		}

		virtual public System.Nullable<System.DateTime> CompletionDate
		{
			get
			{
				return base.GetSystemDateTime("CompletionDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("CompletionDate", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("CompletionDate"));
					}
				}		
			}
		}

		/// <summary>
		/// String columns follow the same pattern. A null value stays null here, while the str view
		/// turns it into an empty string.
		/// </summary>
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(base.SetSystemString("Description", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("Description"));
					}
				}		
			}
		}

		virtual public System.String AssignedTo
		{
			get
			{
				return base.GetSystemString("AssignedTo");
			}
			
			set
			{
				if(base.SetSystemString("AssignedTo", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("AssignedTo"));
					}
				}		
			}
		}

		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("CreatedOn"));
					}
				}		
			}
		}

		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
				{
					if( dh != null) 
					{
						this.dh.Invoke(this, new PropertyChangedEventArgs("ModifiedOn"));
					}
				}		
			}
		}		
		
		/// <summary>
		/// Hidden from property grids. Once created, the same esStrings instance is reused for the
		/// life of the entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region esStrings
		
		/// <summary>
		/// String view of the entity: each getter returns String.Empty for a null column, and each
		/// setter maps null or "" back to null, so an empty text box round-trips to a null column.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWorkOrder entity)
			{
				this.entity = entity;
			}
			
			public System.String FKProjectGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKProjectGUID;                
					// Convert.ToString gives the Guid's default hyphenated form, which new
					// Guid(string) in the setter reads back.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				// new Guid throws a FormatException on text that is not a Guid, before the entity
				// is touched.
				set
				{
					if(value == null || value.Length == 0)
						entity.FKProjectGUID = null;                
					else
						entity.FKProjectGUID = new System.Nullable<System.Guid>(new System.Guid(value));                
				}
			}
			
			public System.String WorkOrderGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.WorkOrderGUID;                
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WorkOrderGUID = null;                
					else
						entity.WorkOrderGUID = new System.Nullable<System.Guid>(new System.Guid(value));                
				}
			}
			
			public System.String OrderDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.OrderDate;                
					// Date text uses the current culture both here in Convert.ToString and in
					// Convert.ToDateTime in the setter, so a round trip relies on the culture
					// staying the same.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderDate = null;                
					else
						entity.OrderDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));                
				}
			}
			
			public System.String CompletionDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CompletionDate;                
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CompletionDate = null;                
					else
						entity.CompletionDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));                
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;                
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Whitespace-only text is not empty, so it is stored as given; only null or ""
					// becomes null.
					if(value == null || value.Length == 0)
						entity.Description = null;                
					else
						entity.Description = Convert.ToString(value);                
				}
			}
			
			public System.String AssignedTo
			{
				get
				{
					System.String data = entity.AssignedTo;                
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AssignedTo = null;                
					else
						entity.AssignedTo = Convert.ToString(value);                
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;                
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;                
					else
						entity.CreatedOn = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));                
				}
			}
			
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;                
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;                
					else
						entity.ModifiedOn = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));                
				}
			}
			
			/// <summary>
			/// Back-reference set once by the constructor; every property reads and writes through
			/// it.
			/// </summary>
			private esWorkOrder entity;
		}
		#endregion
		
		/// <summary>
		/// Must run on any query before it loads into this entity: it routes the loaded rows to
		/// OnQueryLoaded and gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esWorkOrderQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Rows are populated before the count check, so a query returning two rows throws
			// after the entity has already taken them in.
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				// A query that matches more than one WorkOrder row ends in this exception rather
				// than picking one of the rows.
				throw new Exception("esWorkOrder can only hold one record of data");
			}

			return retVal;
		}
	}
}
