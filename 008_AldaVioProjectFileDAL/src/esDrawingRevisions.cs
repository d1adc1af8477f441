/*
 * Base class for a drawing-revision entity, mapping each column to a nullable typed property read
 * and written through the EntitySpaces row helpers and raising PropertyChanged only when a setter
 * reports an actual change. The nested esStrings class offers a text view of the same columns,
 * converting empty strings to null and parsing text into Guid, DateTime or Boolean. SetProperty
 * routes name/value pairs either through that text view or the typed properties, or writes raw row
 * columns. Loading by primary key uses either a dynamic query supplied by the subclass or a stored
 * procedure, and OnQueryLoaded enforces that at most one row is ever held.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingRevisions : esEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// Cached parent record shared with the subclass; the DrawingID setter resets it to null so
		/// the next navigation reloads it.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Drawings _UpToDrawingsByDrawingID;

		/// <summary>
		/// Not serialized; the str getter rebuilds it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region Protected Virtual Query Method
		/// <summary>
		/// Returns null here; LoadByPrimaryKeyDynamic depends on a subclass overriding this to
		/// supply a query.
		/// </summary>
		protected virtual esDrawingRevisionsQuery GetDynamicQuery()
		{ 
			return null;
		}
		#endregion	
			
		#region Constructors
		public esDrawingRevisions()
		{
		}
        public esDrawingRevisions(DataRow row)
            : base(row)
        {
		}		
		#endregion
		
		#region Load By Primary Key
		
		/// <summary>
		/// Any access type other than DynamicSQL on the connection takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid dwgRevGUID)
		{
	        if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		        return this.LoadByPrimaryKeyDynamic(dwgRevGUID);
            else    
                return this.LoadByPrimaryKeyStoredProcedure(dwgRevGUID);
        }
        
        /// <summary>
        /// Same dispatch, but the caller's access type takes the place of the connection's setting.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid dwgRevGUID)
        {
	        if (sqlAccessType == esSqlAccessType.DynamicSQL)
		        return this.LoadByPrimaryKeyDynamic(dwgRevGUID);
            else    
                return this.LoadByPrimaryKeyStoredProcedure(dwgRevGUID);
        }
		
		private bool LoadByPrimaryKeyDynamic(System.Guid dwgRevGUID)
		{
		    esDrawingRevisionsQuery query = this.GetDynamicQuery();
            // Load returns whether rows were found, via OnQueryLoaded wired up in InitQuery.
            query.Where(query.DwgRevGUID == dwgRevGUID);
            return query.Load();
		}
	
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid dwgRevGUID)
		{
            esParameters parms = new esParameters();
			// Passed under this name to the procedure named by es.spLoadByPrimaryKey.
			parms.Add("DwgRevGUID", dwgRevGUID);
		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		
		#region INotifyPropertyChanged Members
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate first means an unsubscribe between the null check and the call
			// cannot make the invocation hit null.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

	
		#region SetProperties Method

        override public void SetProperties(IDictionary values)
        {
            // Each key is cast to string; keys are applied in order, so an unknown name throws
            // after earlier keys have already been set.
            foreach (string propertyName in values.Keys)
            {
				this.SetProperty(propertyName, values[propertyName]);
            }
        }

		
		#endregion
		
		#region SetProperty Method
		
		override public void SetProperty(string name, object value)
		{
			// Creates a row first so that setting a property on an empty entity works.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null also takes this branch, so null reaches the str setters, which store null;
				// for example name "Current" with value "true" goes through str.Current and
				// becomes true.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "DwgRevGUID" : this.str.DwgRevGUID = (string)value; break;						
						case "DrawingID" : this.str.DrawingID = (string)value; break;						
						case "RevisionName" : this.str.RevisionName = (string)value; break;						
						case "RevisionDescription" : this.str.RevisionDescription = (string)value; break;						
						case "RevisionDate" : this.str.RevisionDate = (string)value; break;						
						case "Current" : this.str.Current = (string)value; break;						
						case "ArchivePath" : this.str.ArchivePath = (string)value; break;						
						case "Notes" : this.str.Notes = (string)value; break;						
						case "CreatedOn" : this.str.CreatedOn = (string)value; break;						
						case "ModifiedOn" : this.str.ModifiedOn = (string)value; break;						
						case "RepGUID" : this.str.RepGUID = (string)value; break;						
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches exactly;
					// for example an int for "Current", or any non-string for RevisionName, is
					// silently ignored.
					switch (name)
					{
						case "DwgRevGUID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DwgRevGUID = (System.Guid?)value;
							break;
						
						case "DrawingID":
						
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DrawingID = (System.Guid?)value;
							break;
						
						case "RevisionDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.RevisionDate = (System.DateTime?)value;
							break;
						
						case "Current":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.Current = (System.Boolean?)value;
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
				// Names found in neither the metadata nor the row's table are rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion

		
		#region Properties Methods
		
		#region DwgRevGUID 

		virtual public System.Guid? DwgRevGUID 
		{
			get
			{
				return base.GetSystemGuid("DwgRevGUID");
			}
			set
			{
				if(base.SetSystemGuid("DwgRevGUID", value))
					this.OnPropertyChanged("DwgRevGUID");
			}
		}
		#endregion
		
		#region DrawingID 

		virtual public System.Guid? DrawingID 
		{
			get
			{
				return base.GetSystemGuid("DrawingID");
			}
			set
			{
				// The change branch runs only when the stored key actually differs, so assigning
				// the same key keeps the cached parent.
				if(base.SetSystemGuid("DrawingID", value))
				{
					// Clearing the cached parent makes UpToDrawingsByDrawingID reload for the new
					// key, and both the navigation and key notifications are raised.
					this._UpToDrawingsByDrawingID = null;
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
					this.OnPropertyChanged("DrawingID");
				}
			}
		}
		#endregion
		
		#region RevisionName 

		virtual public System.String RevisionName 
		{
			get
			{
				return base.GetSystemString("RevisionName");
			}
			set
			{
				if(base.SetSystemString("RevisionName", value))
					this.OnPropertyChanged("RevisionName");
			}
		}
		#endregion
		
		#region RevisionDescription 

		virtual public System.String RevisionDescription 
		{
			get
			{
				return base.GetSystemString("RevisionDescription");
			}
			set
			{
				if(base.SetSystemString("RevisionDescription", value))
					this.OnPropertyChanged("RevisionDescription");
			}
		}
		#endregion
		
		#region RevisionDate 

		virtual public System.DateTime? RevisionDate 
		{
			get
			{
				return base.GetSystemDateTime("RevisionDate");
			}
			set
			{
				if(base.SetSystemDateTime("RevisionDate", value))
					this.OnPropertyChanged("RevisionDate");
			}
		}
		#endregion
		
		#region Current 

		virtual public System.Boolean? Current 
		{
			get
			{
				return base.GetSystemBoolean("Current");
			}
			set
			{
				if(base.SetSystemBoolean("Current", value))
					this.OnPropertyChanged("Current");
			}
		}
		#endregion
		
		#region ArchivePath 

		virtual public System.String ArchivePath 
		{
			get
			{
				return base.GetSystemString("ArchivePath");
			}
			set
			{
				if(base.SetSystemString("ArchivePath", value))
					this.OnPropertyChanged("ArchivePath");
			}
		}
		#endregion
		
		#region Notes 

		virtual public System.String Notes 
		{
			get
			{
				return base.GetSystemString("Notes");
			}
			set
			{
				if(base.SetSystemString("Notes", value))
					this.OnPropertyChanged("Notes");
			}
		}
		#endregion
		
		#region CreatedOn 

		virtual public System.DateTime? CreatedOn 
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		#endregion
		
		#region ModifiedOn 

		virtual public System.DateTime? ModifiedOn 
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		#endregion
		
		#region RepGUID 

		virtual public System.Guid? RepGUID 
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}
		#endregion
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created lazily on first access and reused afterward.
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
		
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Getters return an empty string for null column values; setters turn null or empty
			/// text back into null.
			/// </summary>
			public esStrings(esDrawingRevisions entity)
			{
				this.entity = entity;
			}
			public System.String DwgRevGUID
			{
				get
				{
					System.Guid? data = entity.DwgRevGUID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DwgRevGUID = null;
					else 
						this.entity.DwgRevGUID = new System.Guid(value);
				}
			}
				
			public System.String DrawingID
			{
				get
				{
					System.Guid? data = entity.DrawingID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DrawingID = null;
					else 
						this.entity.DrawingID = new System.Guid(value);
				}
			}
				
			public System.String RevisionName
			{
				get
				{
					System.String data = entity.RevisionName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.RevisionName = null;
					else 
						this.entity.RevisionName = System.Convert.ToString(value);
				}
			}
				
			public System.String RevisionDescription
			{
				get
				{
					System.String data = entity.RevisionDescription;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.RevisionDescription = null;
					else 
						this.entity.RevisionDescription = System.Convert.ToString(value);
				}
			}
				
			public System.String RevisionDate
			{
				get
				{
					System.DateTime? data = entity.RevisionDate;
					// Both this conversion and Convert.ToDateTime in the setter use the current
					// culture, so text round-trips only under the same culture.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.RevisionDate = null;
					else 
						this.entity.RevisionDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String Current
			{
				get
				{
					System.Boolean? data = entity.Current;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.Current = null;
					else 
						this.entity.Current = Convert.ToBoolean(value);
				}
			}
				
			public System.String ArchivePath
			{
				get
				{
					System.String data = entity.ArchivePath;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ArchivePath = null;
					else 
						this.entity.ArchivePath = System.Convert.ToString(value);
				}
			}
				
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.Notes = null;
					else 
						this.entity.Notes = System.Convert.ToString(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.CreatedOn = null;
					else 
						this.entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.ModifiedOn = null;
					else 
						this.entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.RepGUID = null;
					else 
						this.entity.RepGUID = new System.Guid(value);
				}
			}
			
			private esDrawingRevisions entity;
		}
		#endregion
			
		//	utility. 
		protected void InitQuery(esDrawingRevisionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is populated before the count check, so a result with two or more rows
			// throws after this entity has already taken the data.
			bool result = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esDrawingRevisions can only hold one record of data");
			}
			
			// With zero rows this returns whatever PopulateEntity reported, which becomes the
			// result of the Load call.
			return result;
		}
    }
}
