/*
 * Maps one row of a related-projects table onto an EntitySpaces entity. esRelatedProjects holds
 * the typed column properties, a string view of them (esStrings) and the load paths, while
 * RelatedProjects supplies the metadata, the cached query object and the delete handling. A load
 * runs either as a dynamic query from GetDynamicQuery or as a stored procedure call. A dynamic
 * query hands its result table to OnQueryLoaded, which fills this entity and throws when more than
 * one row comes back. Marking an entity deleted inside a collection first records a tombstone
 * holding the deleted key and the time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract base holding the columns and load logic; a subclass supplies the wired query
	/// through GetDynamicQuery.
	/// </summary>
	[Serializable]
	abstract public class esRelatedProjects : EntitySpaces.Core.esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns null here, yet LoadByPrimaryKeyDynamic uses the result at once, so a subclass
		/// has to override it to return a wired query, as RelatedProjects does.
		/// </summary>
		protected virtual esRelatedProjectsQuery GetDynamicQuery()
		{
			return null;
		}

		public esRelatedProjects()
		{
		}

		/// <summary>
		/// Wraps an existing DataRow through the base entity instead of loading from the database.
		/// </summary>
		public esRelatedProjects(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Picks the load path from the connection's SqlAccessType: DynamicSQL builds a WHERE on
		/// the key, and every other value calls the load-by-key stored procedure. Returns whatever
		/// the chosen loader returns.
		/// </summary>
		public virtual Boolean LoadByPrimaryKey(System.Guid relatedProjGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(relatedProjGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(relatedProjGUID);
		}

		/// <summary>
		/// Same dispatch, but the caller chooses the access type for this call instead of taking it
		/// from the connection.
		/// </summary>
		public virtual Boolean LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid relatedProjGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(relatedProjGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(relatedProjGUID);
		}

		/// <summary>
		/// Takes a query from GetDynamicQuery, filters it on the key and loads it; the rows reach
		/// this entity through the OnQueryLoaded delegate that InitQuery set up.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid relatedProjGUID)
		{
			esRelatedProjectsQuery query = this.GetDynamicQuery();
			query.Where(query.RelatedProjGUID == relatedProjGUID);
			return query.Load();
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid relatedProjGUID)
		{
			// The parameter name has to match the procedure's parameter; es.spLoadByPrimaryKey
			// supplies the procedure name.
			esParameters parms = new esParameters();
			parms.Add("RelatedProjGUID", relatedProjGUID);

			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized, so subscribers are not carried along when the entity is serialized, and
		/// the event starts with no handlers after deserialization.
		/// </summary>
		[NonSerialized]
		PropertyChangedEventHandler _propertyChanged; 
		
		/// <summary>
		/// The Synchronized accessors lock on the instance, so handlers added and removed from
		/// different threads at the same time are not lost.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_propertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				_propertyChanged -= value;
			}
		}
		
		/// <summary>
		/// Sends the property name to the subscribers and does nothing when none are attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#endregion
		
		/// <summary>
		/// Applies the pairs one by one through SetProperty; if a name is unknown, that call throws
		/// and the pairs applied before it stay set.
		/// </summary>
		override public void SetProperties( IDictionary values )
		{
			foreach (string propertyName in values.Keys)
			{			
				this.SetProperty( propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets one column by its property name. A null or string value goes through the str view,
		/// which parses text into the column's type. Any other value is assigned only when its
		/// runtime type exactly matches a Guid, Boolean or DateTime column. Example:
		/// ("ProjectConnectionMode", "true") stores true, while ("ProjectConnectionMode", 1)
		/// changes nothing, because Int32 is not System.Boolean.
		/// </summary>
		override public void SetProperty( string name, object value )
		{
			// Creates a row first, so an empty entity can be filled by name.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Compares the runtime type name. A null therefore takes the string path, where
				// the str setter clears the column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "RelatedProjGUID":					 this.str.RelatedProjGUID = (string)value; break;
						
						case "ProjectName":						 this.str.ProjectName = (string)value; break;
						
						case "ProjectDescription":				 this.str.ProjectDescription = (string)value; break;
						
						case "ProjectConnectionMode":			 this.str.ProjectConnectionMode = (string)value; break;
						
						case "Path":							 this.str.Path = (string)value; break;
						
						case "ConnectionString":				 this.str.ConnectionString = (string)value; break;
						
						case "Host":							 this.str.Host = (string)value; break;
						
						case "User":							 this.str.User = (string)value; break;
						
						case "Password":						 this.str.Password = (string)value; break;
						
						case "ProjectLocatorFileXML":			 this.str.ProjectLocatorFileXML = (string)value; break;
						
						case "CreatedOn":						 this.str.CreatedOn = (string)value; break;
						
						case "ModifiedOn":						 this.str.ModifiedOn = (string)value; break;
						
						case "RepGUID":							 this.str.RepGUID = (string)value; break;
						
						// A metadata column without a case here is dropped without error.
						default:
							break;
					}
				}
				else
				{
					// Only the Guid, Boolean and DateTime columns have cases here, so a non-string
					// value for a string column such as ProjectName falls to default and is
					// ignored.
					switch (name)
					{
						case "RelatedProjGUID":
			
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RelatedProjGUID = (Guid?)value;
							break;
						
						case "ProjectConnectionMode":
			
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.ProjectConnectionMode = (Boolean?)value;
							break;
						
						case "CreatedOn":
			
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.CreatedOn = (DateTime?)value;
							break;
						
						case "ModifiedOn":
			
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ModifiedOn = (DateTime?)value;
							break;
						
						case "RepGUID":
			
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.RepGUID = (Guid?)value;
							break;
						
						default:
							break;
					}
				}
			}						
			else if (this.Row.Table.Columns.Contains(name))
			{
				// The name is not in the metadata but is a column of the underlying DataTable, for
				// example an extra selected column. The value is written to the row as given, with
				// no conversion and no PropertyChanged.
				this.Row[name] = value;
			}
			else
			{
				// Thrown when neither the metadata nor the row's table knows the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Each typed property reads its column through the base getter, using the metadata column
		/// name. It raises PropertyChanged only when the base setter returns true.
		/// </summary>
		public virtual Guid? RelatedProjGUID
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsMetadata.ColumnNames.RelatedProjGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(RelatedProjectsMetadata.ColumnNames.RelatedProjGUID, value))
					OnPropertyChanged("RelatedProjGUID");
			}
		}
		
		public virtual String ProjectName
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectName);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectName, value))
					OnPropertyChanged("ProjectName");
			}
		}
		
		public virtual String ProjectDescription
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectDescription);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectDescription, value))
					OnPropertyChanged("ProjectDescription");
			}
		}
		
		public virtual System.Boolean? ProjectConnectionMode
		{
			get
			{
				return base.GetSystemBoolean(RelatedProjectsMetadata.ColumnNames.ProjectConnectionMode);
			}
			
			set
			{
				if(base.SetSystemBoolean(RelatedProjectsMetadata.ColumnNames.ProjectConnectionMode, value))
					OnPropertyChanged("ProjectConnectionMode");
			}
		}
		
		public virtual System.String Path
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.Path);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.Path, value))
					OnPropertyChanged("Path");
			}
		}
		
		public virtual String ConnectionString
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ConnectionString);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ConnectionString, value))
					OnPropertyChanged("ConnectionString");
			}
		}
		
		public virtual System.String Host
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.Host);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.Host, value))
					OnPropertyChanged("Host");
			}
		}
		
		public virtual System.String User
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.User);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.User, value))
					OnPropertyChanged("User");
			}
		}
		
		public virtual System.String Password
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.Password);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.Password, value))
					OnPropertyChanged("Password");
			}
		}
		
		public virtual String ProjectLocatorFileXML
		{
			get
			{
				return base.GetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML);
			}
			
			set
			{
				if(base.SetSystemString(RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML, value))
					OnPropertyChanged("ProjectLocatorFileXML");
			}
		}
		
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RelatedProjectsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(RelatedProjectsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RelatedProjectsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(RelatedProjectsMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(RelatedProjectsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		/// <summary>
		/// Created on first access and then reused; Browsable(false) keeps it out of property
		/// grids.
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

		/// <summary>
		/// NonSerialized; after deserialization str builds a new view on its first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region String Properties
		
		/// <summary>
		/// Text view of the typed properties: getters turn null into String.Empty, and setters turn
		/// null or "" into null, so an empty column and an empty string read the same. Parsing uses
		/// new Guid and Convert, which throw FormatException on text they can't read.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRelatedProjects entity)
			{
				this.entity = entity;
			}
			public System.String RelatedProjGUID
			{
				get
				{
					Guid? data = entity.RelatedProjGUID;
					// Convert.ToString writes the Guid in its default text form, which new Guid in
					// the setter can read back.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text clears the key instead of being handed to the Guid parser.
					if( value == null || value.Length == 0) 
						entity.RelatedProjGUID = null;
					else
						entity.RelatedProjGUID = new Guid(value);
				}
			}
			
			public System.String ProjectName
			{
				get
				{
					System.String data = entity.ProjectName;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.ProjectName = null;
					else
						entity.ProjectName = Convert.ToString(value);
				}
			}
			
			public System.String ProjectDescription
			{
				get
				{
					System.String data = entity.ProjectDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.ProjectDescription = null;
					else
						entity.ProjectDescription = Convert.ToString(value);
				}
			}
			
			public System.String ProjectConnectionMode
			{
				get
				{
					System.Boolean? data = entity.ProjectConnectionMode;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case; other text
					// such as "1" or "yes" throws FormatException.
					if( value == null || value.Length == 0) 
						entity.ProjectConnectionMode = null;
					else
						entity.ProjectConnectionMode = Convert.ToBoolean(value);
				}
			}
			
			public System.String Path
			{
				get
				{
					System.String data = entity.Path;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.Path = null;
					else
						entity.Path = Convert.ToString(value);
				}
			}
			
			public System.String ConnectionString
			{
				get
				{
					System.String data = entity.ConnectionString;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.ConnectionString = null;
					else
						entity.ConnectionString = Convert.ToString(value);
				}
			}
			
			public System.String Host
			{
				get
				{
					System.String data = entity.Host;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.Host = null;
					else
						entity.Host = Convert.ToString(value);
				}
			}
			
			public System.String User
			{
				get
				{
					System.String data = entity.User;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.User = null;
					else
						entity.User = Convert.ToString(value);
				}
			}
			
			public System.String Password
			{
				get
				{
					System.String data = entity.Password;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.Password = null;
					else
						entity.Password = Convert.ToString(value);
				}
			}
			
			public System.String ProjectLocatorFileXML
			{
				get
				{
					System.String data = entity.ProjectLocatorFileXML;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
						entity.ProjectLocatorFileXML = null;
					else
						entity.ProjectLocatorFileXML = Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// The date is formatted with the current culture, and the setter's
					// Convert.ToDateTime parses with the current culture too, so text written
					// under one culture may not parse under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0) 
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
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Same handling as the RelatedProjGUID key: empty text becomes null, and other
					// text must parse as a Guid.
					if( value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
			
			/// <summary>
			/// The entity this view reads and writes, set once by the constructor.
			/// </summary>
			private esRelatedProjects entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sends the query's loaded table to OnQueryLoaded and gives the query this entity's
		/// connection. The query then runs on the same connection and fills this entity.
		/// </summary>
		protected void InitQuery(esRelatedProjectsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Copies the table into the entity, then throws if more than one row arrived; those rows
		/// are already populated when it throws. Example: a Where that matches two rows ends in the
		/// exception.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool retVal = this.PopulateEntity(table);
			if (this.RowCount > 1)
			{
				throw new Exception("esRelatedProjects can only hold one record of data");
			}
			
			return retVal;
		}

		#endregion
	}
}

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Concrete entity: supplies the metadata, owns the single query field and adds a tombstone on
	/// delete; DebuggerDisplay shows the key.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("RelatedProjects ({RelatedProjGUID})")]
	public class RelatedProjects : esRelatedProjects
	{
		#region OverridableMethods
		/// <summary>
		/// When the entity is in a RelatedProjectsCollection, a separate collection checks whether
		/// a tombstone for this key already exists. If none is found, a new tombstone with the key
		/// and the local time is added to the parent's tombstones collection; it is added there,
		/// not saved. An entity that is in no collection is only marked deleted.
		/// </summary>
		public override void MarkAsDeleted()
		{
			RelatedProjectsCollection parentCollection = 
							(RelatedProjectsCollection)this.Collection;
							
			if (parentCollection != null)
			{
				RelatedProjectsTombstonesCollection t = 
					parentCollection.GetTombstonesCollection();
				RelatedProjectsTombstonesCollection theDeletedCol = 
					new RelatedProjectsTombstonesCollection();
					
				// The lookup runs on the tombstones collection's connection, so it checks the same
				// store that the new tombstone joins.
				theDeletedCol.es.Connection = t.es.Connection;
				
				RelatedProjectsTombstonesQuery query = theDeletedCol.Query;
				query.Where
				(
					theDeletedCol.Query.DeletedPK == this.RelatedProjGUID
				);

				// If it doesn't exist, so be it...
				if (!theDeletedCol.Query.Load())
				{
					// The new tombstone goes into t, the parent's tombstones collection, and not
					// into the lookup collection.
					RelatedProjectsTombstones newDeletedRecord = t.AddNew();
					// DateTime.Now gives local time, not UTC.
					newDeletedRecord.DeletedDate = DateTime.Now;

					newDeletedRecord.DeletedPK = this.RelatedProjGUID;
					
				    System.Console.WriteLine("Added Tombstone");
				}
			}
			
			base.MarkAsDeleted();
		}				
		#endregion
		
		#region Custom Properties
		/// <summary>
		/// Returns an empty list, so no child collections are offered as hierarchical properties.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{       
		     List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
		     
		
		     return props;  
		}

		#endregion	
		
		#region KeyProperties
		/// <summary>
		/// No keys are copied before or after a save; these hooks have no body.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{}
		
		protected override void ApplyPostSaveKeys() 
		{
		}
		
		protected override void ApplyPostOneSaveKeys()
		{}		
		
		#endregion Key Properties


		public RelatedProjects()
		{
		}

		public RelatedProjects(DataRow row) : base(row)
		{
		}
		
		/// <summary>
		/// Metadata for the column names and for FindByPropertyName in SetProperty.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
			  return RelatedProjectsMetadata.Meta();
			}
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		override protected esRelatedProjectsQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new RelatedProjectsQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Created and wired on first access and shared with GetDynamicQuery and Load. Conditions
		/// added to it accumulate until QueryReset or GetDynamicQuery discards it.
		/// </summary>
		[BrowsableAttribute( false )]
		public RelatedProjectsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RelatedProjectsQuery();
					base.InitQuery( this.query );
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Drops the cached query; the next access to Query or GetDynamicQuery builds and wires a
		/// new one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}

		/// <summary>
		/// Takes a query built by the caller, wires it to this entity and its connection, then
		/// loads it through Query, which now returns that same object. More than one result row
		/// throws in OnQueryLoaded.
		/// </summary>
		public Boolean Load(RelatedProjectsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// The single query field behind Query, GetDynamicQuery and Load.
		/// </summary>
		private RelatedProjectsQuery query;
	}
}
