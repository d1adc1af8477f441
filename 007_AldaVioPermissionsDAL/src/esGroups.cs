/*
 * Base group entity that maps the PK, GroupName and Description columns to typed properties and to
 * a string view, str. A key load goes through either dynamic SQL or a stored procedure. Either way
 * the rows arrive through OnQueryLoaded, which fills the entity and throws if more than one row
 * came back. SetProperty sends named values through the string view or the typed Pk setter, and
 * otherwise writes raw columns of the current row. Subclasses must override GetDynamicQuery,
 * because this version returns null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	public abstract class esGroups : esEntity
	{
		protected virtual esGroupsQuery GetDynamicQuery()
		{
			return null;
		}
		public esGroups()
		{
		}

		public esGroups(DataRow row)
			: base(row)
		{
		}

#region LoadBy...

		public virtual bool LoadByPrimaryKey(System.Int32 pk) 
		{
			// The connection's SqlAccessType picks the path. DynamicSQL filters the query on Pk;
			// any other value calls the stored procedure named by es.spLoadByPrimaryKey, passing
			// the key as parameter PK.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(pk);
			else
				return this.LoadByPrimaryKeyStoredProcedure(pk);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 pk) 
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(pk);
			else
				return this.LoadByPrimaryKeyStoredProcedure(pk);
		}
#endregion

		/// <summary>
		/// Loads a single row of derived type esGroups from rows returned from an esDynamicQuery.
		/// </summary>
		/// <remarks>
		/// Records are loaded overwriting current values and creating a rowstate of DataRowState.Unchanged
		/// </remarks> 
		/// <param name="pk"></param>
		private bool LoadByPrimaryKeyDynamic(System.Int32 pk) 
		{
			esGroupsQuery query = this.GetDynamicQuery();
			// Example: pk 5 filters on the PK column equal to 5, and OnQueryLoaded then fills this
			// entity from the matching row.
			query.Where(query.Pk == pk);
			return query.Load();
		}		

		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 pk) 
		{
			esParameters parms = new esParameters();
			parms.Add("PK", pk);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperties
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// If the entity has no row yet, AddNew creates one first, so SetProperty on a fresh
			// entity starts a new record.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null or string values go through the string view, where null or "" clears the
				// property. Text for Pk is parsed: "12" becomes 12, while "abc" throws
				// FormatException.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{	
						case "Pk": this.str.Pk = (string)value; break;							
						case "GroupName": this.str.GroupName = (string)value; break;							
						case "Description": this.str.Description = (string)value; break;
						default: break;
					}
				}
				else
				{
					// Non-string values are taken only for Pk, and only when they are exactly
					// Int32. A long 12, or any non-string value for GroupName or Description, is
					// skipped and not stored.
					switch (name)
					{
						case "Pk": if (value == null || value.GetType().ToString() == "System.Int32") this.Pk = (System.Int32?)value;
							break;
						default:
							break;
					}
				}	
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// No hit in Metadata but the column does exist
				// This generates a filtered query column or some 
				// other non-simple column.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region esProperties
		#region Pk		
		public virtual System.Int32? Pk
		{
			get
			{
				return this.GetSystemInt32("PK");
			}
			
			set
			{
				this.SetSystemInt32("PK", value);
			}
		}
		#endregion
		
		#region GroupName		
		public virtual System.String GroupName
		{
			get
			{
				return this.GetSystemString("GroupName");
			}
			
			set
			{
				this.SetSystemString("GroupName", value);
			}
		}
		#endregion
		
		#region Description		
		public virtual System.String Description
		{
			get
			{
				return this.GetSystemString("Description");
			}
			
			set
			{
				this.SetSystemString("Description", value);
			}
		}
		#endregion
		
		#endregion

		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Built on demand because the backing field is not serialized, so the first read
				// after deserialization rebuilds it.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esGroups entity)
			{
				this.entity = entity;
			}
			
			public System.String Pk
			{
				get
				{
					System.Int32? data = entity.Pk;
					// Null reads as an empty string, so the string view cannot tell a missing
					// value from an empty one.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears Pk. Other text goes through Convert.ToInt32, which throws
					// FormatException for non-numeric text and OverflowException outside the Int32
					// range.
					if(value == null || value.Length == 0)
						entity.Pk = null;
					else
						entity.Pk = Convert.ToInt32(value);			
				}
			}
				
			public System.String GroupName
			{
				get
				{
					System.String data = entity.GroupName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.GroupName = null;
					else
						entity.GroupName = Convert.ToString(value);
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
					if(value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = Convert.ToString(value);
				}
			}
			
			private esGroups entity;
		}
		#endregion
	
		#region Query Logic
		protected void InitQuery(esGroupsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			// The query takes this entity's connection, so it runs against the same database as
			// the entity.
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// The entity is filled before the row count is checked, so a multi-row result throws
			// only after loading.
			bool val = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esGroups can only hold one record of data");
			}
			
			return val;
		}

		#endregion		
	}
}
