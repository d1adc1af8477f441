/*
 * Abstract base for the named path entity: each typed property reads and writes a column of the
 * current row through the base class's typed getters and setters, and raises PropertyChanged only
 * when the setter returns true. SetProperty routes loosely typed values by name, sending strings
 * and nulls through the esStrings wrapper and other values to the typed properties when their
 * runtime type matches. A primary-key load uses either a dynamic query from the subclass's
 * GetDynamicQuery or a stored procedure, chosen by SQL access type. Loaded tables come back
 * through OnQueryLoaded, which allows at most one row.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	public abstract class esNamedPaths : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The event's backing field is left out of serialization, so subscribed handlers are not
		/// serialized along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			// The null check skips raising the event when no handler is subscribed.
			if(this.PropertyChanged != null)
			{			
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		public override void SetProperties(IDictionary values) 
		{
			// Keys are applied one at a time, so an unknown key throws partway through and the
			// keys applied before it stay set.
			foreach (string propertyName in values.Keys) 
			{	
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// A missing row is created first, so setting a property on a fresh entity starts a new
			// record.
			if(this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			// Names known to the metadata go through the typed switches below; any other name
			// falls back to a raw column of the row or throws.
			if (col != null)
			{	
				// Null and string values go through esStrings, which parses them into the column's
				// type; for example "42" for PathLength becomes 42, and null or "" clears it.
				// SSMATimeStamp has no case here, so a null or string for it changes nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
						case "NamedPathGUID":			this.str.NamedPathGUID = (string)value; break;
						
						case "NamedPath":			this.str.NamedPath = (string)value; break;
						
						case "PathLength":			this.str.PathLength = (string)value; break;
						
						case "PathLengthValue":			this.str.PathLengthValue = (string)value; break;
						
						case "SlopFactor":			this.str.SlopFactor = (string)value; break;
						
						case "End1EntryPosition":			this.str.End1EntryPosition = (string)value; break;
						
						case "End2EntryPosition":			this.str.End2EntryPosition = (string)value; break;
						
						case "ServiceLoopLength":			this.str.ServiceLoopLength = (string)value; break;
						
						case "End1RackSpaces":			this.str.End1RackSpaces = (string)value; break;
						
						case "End2RackSpaces":			this.str.End2RackSpaces = (string)value; break;
						
						case "CreatedOn":			this.str.CreatedOn = (string)value; break;
						
						case "ModifiedOn":			this.str.ModifiedOn = (string)value; break;
						
						case "RepGUID":			this.str.RepGUID = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches exactly; for
					// example a long 5 for PathLength fails the Int32 check and is ignored, as is
					// any non-string value for NamedPath, PathLengthValue or the two entry
					// positions.
					switch (name)
					{
						
						case "NamedPathGUID":
						 
						 	if (value == null || value.GetType().ToString() == "System.Guid") this.NamedPathGUID = (System.Nullable<System.Guid>)value;
						 	break;
						
						case "PathLength":
						
							if (value == null || value.GetType().ToString() == "System.Int32") this.PathLength = (System.Nullable<System.Int32>)value;
							break;
						
						case "SlopFactor":
						
							if (value == null || value.GetType().ToString() == "System.Double") this.SlopFactor = (System.Nullable<System.Double>)value;
							break;
						
						case "ServiceLoopLength":
						
							if (value == null || value.GetType().ToString() == "System.Int32") this.ServiceLoopLength = (System.Nullable<System.Int32>)value;
							break;
						
						case "End1RackSpaces":
						
							if (value == null || value.GetType().ToString() == "System.Int32") this.End1RackSpaces = (System.Nullable<System.Int32>)value;
							break;
						
						case "End2RackSpaces":
						
							if (value == null || value.GetType().ToString() == "System.Int32") this.End2RackSpaces = (System.Nullable<System.Int32>)value;
							break;
						
						case "SSMATimeStamp":
						
							if (value == null || value.GetType().ToString() == "System.Byte[]") this.SSMATimeStamp = (System.Byte[])value;
							break;
						
						case "CreatedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime") this.CreatedOn = (System.Nullable<System.DateTime>)value;
							break;
						
						case "ModifiedOn":
						
							if (value == null || value.GetType().ToString() == "System.DateTime") this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							break;
						
						case "RepGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid") this.RepGUID = (System.Nullable<System.Guid>)value;
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Columns in the row's table but not in the metadata are written straight to the
				// row, without any change notification.
				this.Row[name] = value;
			}
			else
			{
				// A name found neither in the metadata nor in the table throws, so dictionary keys
				// passed to SetProperties must match exactly.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		public virtual System.Nullable<System.Guid> NamedPathGUID
		{
		  get 
		  {
		    return base.GetSystemGuid("NamedPathGUID");
			  
		  }
		  
		  set 
		  {  
		  	// The notification is raised only when the base setter returns true; the same pattern
		  	// holds for every typed property below.
		  	if (base.SetSystemGuid("NamedPathGUID", value))
		    {
		    	this.OnPropertyChanged("NamedPathGUID");
		      
		    }
		  }
		}		
		
		public virtual System.String NamedPath
		{
		  get 
		  {
		    return base.GetSystemString("NamedPath");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemString("NamedPath", value))
		    {
		    	this.OnPropertyChanged("NamedPath");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.Int32> PathLength
		{
		  get 
		  {
		    return base.GetSystemInt32("PathLength");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemInt32("PathLength", value))
		    {
		    	this.OnPropertyChanged("PathLength");
		      
		    }
		  }
		}		
		
		public virtual System.String PathLengthValue
		{
		  get 
		  {
		    return base.GetSystemString("PathLengthValue");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemString("PathLengthValue", value))
		    {
		    	this.OnPropertyChanged("PathLengthValue");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.Double> SlopFactor
		{
		  get 
		  {
		    return base.GetSystemDouble("SlopFactor");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemDouble("SlopFactor", value))
		    {
		    	this.OnPropertyChanged("SlopFactor");
		      
		    }
		  }
		}		
		
		public virtual System.String End1EntryPosition
		{
		  get 
		  {
		    return base.GetSystemString("End1EntryPosition");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemString("End1EntryPosition", value))
		    {
		    	this.OnPropertyChanged("End1EntryPosition");
		      
		    }
		  }
		}		
		
		public virtual System.String End2EntryPosition
		{
		  get 
		  {
		    return base.GetSystemString("End2EntryPosition");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemString("End2EntryPosition", value))
		    {
		    	this.OnPropertyChanged("End2EntryPosition");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.Int32> ServiceLoopLength
		{
		  get 
		  {
		    return base.GetSystemInt32("ServiceLoopLength");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemInt32("ServiceLoopLength", value))
		    {
		    	this.OnPropertyChanged("ServiceLoopLength");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.Int32> End1RackSpaces
		{
		  get 
		  {
		    return base.GetSystemInt32("End1RackSpaces");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemInt32("End1RackSpaces", value))
		    {
		    	this.OnPropertyChanged("End1RackSpaces");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.Int32> End2RackSpaces
		{
		  get 
		  {
		    return base.GetSystemInt32("End2RackSpaces");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemInt32("End2RackSpaces", value))
		    {
		    	this.OnPropertyChanged("End2RackSpaces");
		      
		    }
		  }
		}		
		
		public virtual System.Byte[] SSMATimeStamp
		{
		  get 
		  {
		    // The property SSMATimeStamp reads and writes the column SSMA_TimeStamp, while its
		    // change notification uses the property name.
		    return base.GetSystemByteArray("SSMA_TimeStamp");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemByteArray("SSMA_TimeStamp", value))
		    {
		    	this.OnPropertyChanged("SSMATimeStamp");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
		  get 
		  {
		    return base.GetSystemDateTime("CreatedOn");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemDateTime("CreatedOn", value))
		    {
		    	this.OnPropertyChanged("CreatedOn");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
		  get 
		  {
		    return base.GetSystemDateTime("ModifiedOn");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemDateTime("ModifiedOn", value))
		    {
		    	this.OnPropertyChanged("ModifiedOn");
		      
		    }
		  }
		}		
		
		public virtual System.Nullable<System.Guid> RepGUID
		{
		  get 
		  {
		    return base.GetSystemGuid("RepGUID");
			  
		  }
		  
		  set 
		  {  
		  	if (base.SetSystemGuid("RepGUID", value))
		    {
		    	this.OnPropertyChanged("RepGUID");
		      
		    }
		  }
		}		
		
		#region String Properties
		
		[BrowsableAttribute( false )] 
		public esStrings str
		{
			get
			{
				// The wrapper is built on first use and cached; since the field is not serialized,
				// a deserialized entity builds a new one on demand.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		#endregion

		[NonSerialized]
		private esStrings esstrings = null;
		
		
		/// <summary>
		/// The base returns null, so LoadByPrimaryKeyDynamic works only in a subclass that
		/// overrides this with a connected query, as NamedPaths does.
		/// </summary>
		protected virtual esNamedPathsQuery GetDynamicQuery()	
		{
			return null;		
		}
		
		public esNamedPaths()
		{
		}
	
		public esNamedPaths(DataRow row)
			: base(row)
		{
		}
	
		
		/// <summary>
		/// Loads a single row from the DataSource based on the Primary Key. If the load succeeds
		/// the IsLoaded property will be set to true and the properties of this instance will contain
		/// the data from the row.  If the IsLoaded property is false the row wasn't found and all 
		/// the properties of this instance will be null.
		/// </summary>
		/// <param name="namedPathGUID">PK: NamedPathGUID of type 'uniqueidentifier'.</param>
		public virtual bool LoadByPrimaryKey(System.Guid namedPathGUID)
		{
			// Any access type other than DynamicSQL on the entity's connection takes the stored
			// procedure route.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(namedPathGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(namedPathGUID);
		}

		/// <summary>
		/// Loads a single row from the DataSource based on the Primary Key. If the load succeeds
		/// the IsLoaded property will be set to true and the properties of this instance will contain
		/// the data from the row.  If the IsLoaded property is false the row wasn't found and all 
		/// the properties of this instance will be null.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType,System.Guid namedPathGUID)
		{
			// The passed access type decides the route here, regardless of the connection's own
			// setting.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(namedPathGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(namedPathGUID);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid namedPathGUID)
		{	
			// In NamedPaths this returns a new query connected by InitQuery, so Load fills this
			// entity through OnQueryLoaded.
			esNamedPathsQuery query = this.GetDynamicQuery();	

			query.Where(query.NamedPathGUID == namedPathGUID );

			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid namedPathGUID)
		{		
			esParameters parms = new esParameters();

			// The key goes to the stored procedure named by es.spLoadByPrimaryKey as its
			// NamedPathGUID parameter.
			parms.Add("NamedPathGUID", namedPathGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		protected void InitQuery(esNamedPathsQuery query)
		{
			// Routing loaded tables to OnQueryLoaded is what moves query results into this entity.
			query.OnLoadDelegate = OnQueryLoaded;

            // If you use the compiled assembly splitted into a separate project from
            // the EntitySpaces Framework project, then the next line MUST be used.
			query.es.Connection = ((IEntity)this).Connection;							
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The row count is checked after populating, so with two matching rows the entity is
			// already filled when the exception is thrown.
			bool val = this.PopulateEntity(table);
			if(this.RowCount > 1)
			{
				throw new Exception("esNamedPaths can only hold one record of data");
			}
			return val;
		}

        [Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds the wrapped entity; every string property reads and writes that entity's typed
			/// property of the same name.
			/// </summary>
			public esStrings(esNamedPaths entity)
			{
				this.entity = entity;
			}
		
			public System.String NamedPathGUID 
			{
				get
				{
					System.Nullable<System.Guid> data = entity.NamedPathGUID;
					// A null GUID reads as an empty string; otherwise the GUID's default text form
					// is returned.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					// Null or empty text clears the value; other text is parsed by the Guid
					// constructor, so malformed text throws a FormatException.
					if(value == null || value.Length == 0)
						entity.NamedPathGUID = null;
					else
						entity.NamedPathGUID = new System.Guid(value);
				}
			}
			
			public System.String NamedPath 
			{
				get
				{
					System.String data = entity.NamedPath;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.NamedPath = null;
					else
						entity.NamedPath = Convert.ToString(value);
				}
			}
			
			public System.String PathLength 
			{
				get
				{
					System.Nullable<System.Int32> data = entity.PathLength;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					// Convert.ToInt32 turns "12" into 12; non-numeric text throws a
					// FormatException and text beyond the Int32 range, such as "99999999999",
					// throws an OverflowException.
					if(value == null || value.Length == 0)
						entity.PathLength = null;
					else
						entity.PathLength = Convert.ToInt32(value);
				}
			}
			
			public System.String PathLengthValue 
			{
				get
				{
					System.String data = entity.PathLengthValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.PathLengthValue = null;
					else
						entity.PathLengthValue = Convert.ToString(value);
				}
			}
			
			public System.String SlopFactor 
			{
				get
				{
					System.Nullable<System.Double> data = entity.SlopFactor;
					// Formatting uses the current culture, so 0.5 may read "0,5" under some
					// cultures; the setter parses with that culture too, so a round trip within
					// one culture gives back the same value.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.SlopFactor = null;
					else
						entity.SlopFactor = Convert.ToDouble(value);
				}
			}
			
			public System.String End1EntryPosition 
			{
				get
				{
					System.String data = entity.End1EntryPosition;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.End1EntryPosition = null;
					else
						entity.End1EntryPosition = Convert.ToString(value);
				}
			}
			
			public System.String End2EntryPosition 
			{
				get
				{
					System.String data = entity.End2EntryPosition;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.End2EntryPosition = null;
					else
						entity.End2EntryPosition = Convert.ToString(value);
				}
			}
			
			public System.String ServiceLoopLength 
			{
				get
				{
					System.Nullable<System.Int32> data = entity.ServiceLoopLength;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.ServiceLoopLength = null;
					else
						entity.ServiceLoopLength = Convert.ToInt32(value);
				}
			}
			
			public System.String End1RackSpaces 
			{
				get
				{
					System.Nullable<System.Int32> data = entity.End1RackSpaces;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.End1RackSpaces = null;
					else
						entity.End1RackSpaces = Convert.ToInt32(value);
				}
			}
			
			public System.String End2RackSpaces 
			{
				get
				{
					System.Nullable<System.Int32> data = entity.End2RackSpaces;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.End2RackSpaces = null;
					else
						entity.End2RackSpaces = Convert.ToInt32(value);
				}
			}
			
			public System.String CreatedOn 
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Dates are formatted and parsed with the current culture, so text written
					// under one culture may fail to parse or parse differently under another.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String ModifiedOn 
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RepGUID 
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
			
				set
				{	
					if(value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}
			

			private esNamedPaths entity;
		}
	}	
}
