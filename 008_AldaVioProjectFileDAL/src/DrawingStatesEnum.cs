/*
 * Defines the abstract EntitySpaces bases for one DrawingStatesEnum record and for a collection of
 * them. Loading starts at LoadByPrimaryKey, which runs either a dynamic query or a stored
 * procedure. InitQuery points a query's load callback at OnQueryLoaded and gives the query this
 * object's connection, so the rows it returns fill this entity or collection. Values are written
 * either through the typed properties, which raise PropertyChanged, or through SetProperty and the
 * esStrings wrapper, which turn text into Guid or DateTime values before handing them to those
 * same properties.
 */
#region Using directives

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingStatesEnumCollection : esEntityCollection
	{
		public esDrawingStatesEnumCollection()
		{

		}
	
		#region Query Logic
		/// <summary>
		/// Points the query's load callback at this collection and lends the query the collection's
		/// connection, so rows it loads fill this collection over that same connection.
		/// </summary>
		protected void InitQuery(esDrawingStatesEnumQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection  = ((IEntityCollection)this).Connection;
		}	

		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			// Reports success only when the table yielded at least one row, so an empty result
			// returns false.
			return (this.RowCount > 0) ? true : false;
		}	

		protected override void HookupQuery(esDynamicQuery query) 
		{ 
			// Casts the general dynamic query from the base class to this table's query type
			// before wiring it up.
			this.InitQuery(query as esDrawingStatesEnumQuery);
		}
		#endregion
			
		override protected string GetCollectionName()
		{
			return "DrawingStatesEnumCollection";
		}

		public virtual DrawingStatesEnum DetachEntity(DrawingStatesEnum entity)
		{
			return base.DetachEntity(entity) as DrawingStatesEnum;
		}
		
		public virtual DrawingStatesEnum AttachEntity(DrawingStatesEnum entity)
		{	
			return base.AttachEntity(entity) as DrawingStatesEnum;
		}
		
		public virtual void Combine(DrawingStatesEnumCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer so callers get the typed entity; the as cast gives null rather
		/// than throwing if the stored item is of another type.
		/// </summary>
		new public DrawingStatesEnum this[int index]
		{
			get
			{
				return base[index] as DrawingStatesEnum;
			}
		}
				
		public override Type GetEntityType()
		{
			return typeof(DrawingStatesEnum);
		}
	}
	[Serializable]
	abstract public class esDrawingStatesEnum : esEntity, INotifyPropertyChanged
	{
    	/// <summary>
    	/// Returns null here, so the dynamic load path below works only in a subclass that
    	/// overrides this to supply a query.
    	/// </summary>
    	protected virtual esDrawingStatesEnumQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esDrawingStatesEnum()
		{

		}
		
		public esDrawingStatesEnum(DataRow row)
			: base(row)
		{

		}

		#region LoadByPrimaryKey
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// Picks the load path from the connection's configured access type: DynamicSQL builds
			// a WHERE on Id, and any other value calls the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id); 
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(id); 	
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// Builds a single WHERE on the Id column and returns whatever query.Load reports.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esDrawingStatesEnumQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{			
			// The key is passed as a parameter named ID to the procedure named in
			// es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("ID", id);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
	
		#region INotifyPropertyChanged Members

		/// <summary>
		/// The attribute targets the event's backing field, so subscribers are not serialized along
		/// with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
	
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// Passes each key of the dictionary to SetProperty, so every key must be a mapped property
		/// or a row column, or that call throws.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		override public void SetProperty(string name, object value)
		{
			// Creates a row first so that a fresh entity can take values before any load.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Text and null go through the esStrings wrapper, which parses text into the
				// column's type; for example, null for Id reaches str.Id, whose setter sets Id to
				// null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break; 							
						case "Value": this.str.Value = (string)value; break; 							
						case "CreatedOn": this.str.CreatedOn = (string)value; break; 							
						case "ModifiedOn": this.str.ModifiedOn = (string)value; break; 							
						case "RepGUID": this.str.RepGUID = (string)value; break; 							
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the column
					// exactly; a non-string Value, or an int given for Id, matches no case and is
					// ignored without error.
					switch (name)
					{
						case "Id": 
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;
						case "CreatedOn": 
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (System.DateTime?)value;
							break;
						case "ModifiedOn": 
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (System.DateTime?)value;
							break;
						case "RepGUID": 
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (System.Guid?)value;
							break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				this.Row[name] = value;
			}
			else
			{
				// The name is in neither the metadata nor the row, so it is rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}			
		}	

		/// <summary>
		/// Maps to DrawingStatesEnum.ID
		/// </summary>
		virtual public System.Guid? Id
		{
			get
			{
				return base.GetSystemGuid(DrawingStatesEnumMetadata.ColumnNames.Id);
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true; the other
				// properties below follow the same rule with their own setters.
				if (base.SetSystemGuid(DrawingStatesEnumMetadata.ColumnNames.Id, value))
				{
					if(PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("Id"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to DrawingStatesEnum.Value
		/// </summary>
		virtual public System.String Value
		{
			get
			{
				return base.GetSystemString(DrawingStatesEnumMetadata.ColumnNames.Value);
			}
			
			set
			{
				if (base.SetSystemString(DrawingStatesEnumMetadata.ColumnNames.Value, value))
				{
					if(PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("Value"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to DrawingStatesEnum.CreatedOn
		/// </summary>
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(DrawingStatesEnumMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(DrawingStatesEnumMetadata.ColumnNames.CreatedOn, value))
				{
					if(PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("CreatedOn"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to DrawingStatesEnum.ModifiedOn
		/// </summary>
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(DrawingStatesEnumMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if (base.SetSystemDateTime(DrawingStatesEnumMetadata.ColumnNames.ModifiedOn, value))
				{
					if(PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("ModifiedOn"));
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to DrawingStatesEnum.RepGUID
		/// </summary>
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(DrawingStatesEnumMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if (base.SetSystemGuid(DrawingStatesEnumMetadata.ColumnNames.RepGUID, value))
				{
					if(PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("RepGUID"));
					}
				}
			}
		}
		
		/// <summary>
		/// Created on first use and cached in esstrings; after deserialization that NonSerialized
		/// field is null and is rebuilt here.
		/// </summary>
		[Browsable(false)]
		public esDrawingStatesEnum.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esDrawingStatesEnum.esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		#region String Properties
		
		/// <summary>
		/// Gives a text view over the entity: reads turn null into an empty string, and writes turn
		/// null or empty text into null, so both end up as null in the entity.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDrawingStatesEnum entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				// new Guid throws FormatException on text that is not a Guid, so bad input fails
				// here and nothing is stored.
				set
				{
					// Use the strongly type property
					if (value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}

			public System.String Value
			{
				get
				{
					System.String data = entity.Value;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Use the strongly type property
					if (value == null || value.Length == 0)
						entity.Value = null;
					else
						entity.Value = Convert.ToString(value);
				}
			}

			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats with the current culture and the setter's
					// Convert.ToDateTime parses with it, so text produced under one culture may
					// not parse under another.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Use the strongly type property
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}

			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Use the strongly type property
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}

			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Use the strongly type property
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esDrawingStatesEnum entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized; the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		#region Query Logic
		/// <summary>
		/// Same wiring as the collection's InitQuery, but with the entity's own connection.
		/// </summary>
		protected void InitQuery(esDrawingStatesEnumQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection  = ((IEntity)this).Connection;
		}	

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The load reports PopulateEntity's result; a table of more than one row is rejected
			// with an exception because this entity holds a single record.
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esDrawingStatesEnum can only hold one record of data");
			}
			
			return dataFound;
		}
		#endregion
	}
}
