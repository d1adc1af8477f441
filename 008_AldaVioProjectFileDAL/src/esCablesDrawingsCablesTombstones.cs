/*
 * Base entity for one tombstone row holding its own key, the Guid of a deleted record and the date
 * it was deleted. Loading by key goes either through a dynamic query or through a stored
 * procedure, chosen from the connection's access type or by the caller. Every query load calls
 * back into OnQueryLoaded through the delegate InitQuery sets; OnQueryLoaded fills this entity and
 * rejects more than one row. Values can be set typed, as text through str, or by name through
 * SetProperty. Typed setters raise PropertyChanged when the base setter reports a change.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;

	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	using AldaVio.ProjectFile;

	/// <summary>
	/// Encapsulates the 'CablesDrawingsCablesTombstones' table
	/// </summary>

	[Serializable]
	abstract public class esCablesDrawingsCablesTombstones : esEntity, INotifyPropertyChanged
	{
		//============= SIMPLE PROPERTY CHANGED IMPLEMENTATION =================
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// With no subscribers PropertyChanged is null, so the check skips raising the event.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		//======================================================================

		virtual protected esCablesDrawingsCablesTombstonesQuery GetDynamicQuery()
		{
			// Returns null here; LoadByPrimaryKeyDynamic depends on a subclass override such as
			// the one in CablesDrawingsCablesTombstones.
			return null;
		}

		public esCablesDrawingsCablesTombstones()
		{
		}
		
		public esCablesDrawingsCablesTombstones(DataRow row)
			: base(row)
		{
		}

		/// <summary>
		/// Any access type other than DynamicSQL takes the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(id); 
			else 
				return LoadByPrimaryKeyStoredProcedure(id); 
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(id); 
			else 
				return LoadByPrimaryKeyStoredProcedure(id); 
		}

		/// <summary>
		/// With the CablesDrawingsCablesTombstones override, GetDynamicQuery returns a fresh query
		/// on each call, so the key condition added here is the only one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esCablesDrawingsCablesTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}

		/// <summary>
		/// Passes the key as parameter ID to the procedure named in es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ID", id);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A missing Row is created first with AddNew so the value has somewhere to go. Known
		/// property names with a null or string value go through str, which parses the text. Any
		/// other value is applied only when its runtime type matches exactly, so an Int32 passed
		/// for DeletedDate, for example, is silently dropped. Names absent from the metadata but
		/// present as a column in the row's table are written raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Id": this.str.Id = (string)value; break;
						case "DeletedPK": this.str.DeletedPK = (string)value; break;
						case "DeletedDate": this.str.DeletedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Guid?)value;
							break;

						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Guid?)value;
							break;

						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.DateTime?)value;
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
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Properties
		
		/// <summary>
		/// The value is stored under the column name but announced under the property name, and the
		/// event fires only when SetSystemGuid returns true.
		/// </summary>
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return base.GetSystemGuid(CablesDrawingsCablesTombstonesMetadata.ColumnNames.Id);
			}
			set
			{
				if(base.SetSystemGuid(CablesDrawingsCablesTombstonesMetadata.ColumnNames.Id, value))
					OnPropertyChanged(CablesDrawingsCablesTombstonesMetadata.PropertyNames.Id);
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid(CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedPK);
			}
			set
			{
				if(base.SetSystemGuid(CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedPK, value))
					OnPropertyChanged(CablesDrawingsCablesTombstonesMetadata.PropertyNames.DeletedPK);
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime(CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedDate);
			}
			set
			{
				if(base.SetSystemDateTime(CablesDrawingsCablesTombstonesMetadata.ColumnNames.DeletedDate, value))
					OnPropertyChanged(CablesDrawingsCablesTombstonesMetadata.PropertyNames.DeletedDate);
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first use. Because the backing field is NonSerialized, it is null after
		/// deserialization and gets rebuilt here.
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
		public sealed class esStrings
		{
			public esStrings(esCablesDrawingsCablesTombstones entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Null and empty string both mean null, so a null Id reads as String.Empty and writes
			/// back as null. Text that isn't a Guid makes new Guid throw FormatException.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.Id = null;
					else
						this.entity.Id = new System.Guid(value);
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedPK = null;
					else
						this.entity.DeletedPK = new System.Guid(value);
				}
			}
			
			/// <summary>
			/// Convert.ToDateTime and Convert.ToString both use the current culture, so the text
			/// form of the date depends on the thread's culture.
			/// </summary>
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeletedDate = null;
					else
						this.entity.DeletedDate = Convert.ToDateTime(value);
				}
			}
			

			private esCablesDrawingsCablesTombstones entity;
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Routes the query's loaded DataTable to OnQueryLoaded and gives the query this entity's
		/// connection; every query must pass through here before it loads.
		/// </summary>
		protected void InitQuery(esCablesDrawingsCablesTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}

		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool hasData = base.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esCablesDrawingsCablesTombstones can only hold one record of data");
			}
			
			return hasData;
		}
		#endregion

		[NonSerialized]
		private esStrings esstrings;
	}
}
