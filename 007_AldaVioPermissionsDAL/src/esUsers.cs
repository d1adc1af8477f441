/*
 * An abstract base entity for the Users table, holding one row with the columns Pk, UserName and
 * Group. Loading by key either builds a dynamic query from GetDynamicQuery or calls a stored
 * procedure, chosen by the connection's or the caller's access type. InitQuery links a query back
 * to this entity so its results pass through OnQueryLoaded, which rejects more than one row.
 * SetProperty routes values by name and uses the nested esStrings wrapper to parse string input
 * into typed columns.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	abstract public class esUsers : esEntity
	{
		#region Dynamic Query Handling
		
		/// <summary>
		/// Here this returns null, and LoadByPrimaryKeyDynamic dereferences the result, so a
		/// derived type must override it before the dynamic path can be used.
		/// </summary>
		protected virtual esUsersQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion

		public esUsers()
		{
		}

		public esUsers(DataRow row)
			: base(row)
		{
		}

		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Int32 pk)
		{
			// Example: with DynamicSQL, a key of 5 becomes a Where clause on Pk == 5. Any other
			// access type calls the procedure named by es.spLoadByPrimaryKey.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pk);
			else
				return LoadByPrimaryKeyStoredProcedure(pk);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 pk)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pk);
			else
				return LoadByPrimaryKeyStoredProcedure(pk);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int32 pk)
		{
			esUsersQuery query = this.GetDynamicQuery();
			query.Where(query.Pk == pk);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 pk)
		{
			esParameters parms = new esParameters();
			// The parameter name "Pk" has to match the stored procedure's parameter.
			parms.Add("Pk",pk);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		override public void SetProperty(string name, object value)
		{
			// A row is created first so that the column writes below have somewhere to go.
			if(this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through esStrings, which parses them: "42" for Pk
				// becomes 42, and "" becomes null. Names missing from this switch are ignored.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						
						case "Pk": this.str.Pk = (string)value; break;							
						
						case "UserName": this.str.UserName = (string)value; break;							
						
						case "Group": this.str.Group = (string)value; break;							
						
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "Pk":
						
							// In this branch value is never null, so only an exact Int32 is
							// stored. A long for Pk, or any non-string value for UserName or
							// Group, is silently ignored.
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Pk = (System.Int32?)value;
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name with no column metadata that still exists in the row's table is written
				// straight into the row, with no conversion.
				this.Row[name] = value;
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		
			
		/// <summary>
		/// Maps to Users.Pk
		/// </summary>
		virtual public System.Int32? Pk
		{
			get
			{
				return base.GetSystemInt32(UsersMetadata.ColumnNames.Pk);
			}
			
			set
			{
				base.SetSystemInt32(UsersMetadata.ColumnNames.Pk, value);
			}
		}
		
		/// <summary>
		/// Maps to Users.UserName
		/// </summary>
		virtual public System.String UserName
		{
			get
			{
				return base.GetSystemString(UsersMetadata.ColumnNames.UserName);
			}
			
			set
			{
				base.SetSystemString(UsersMetadata.ColumnNames.UserName, value);
			}
		}
		
		/// <summary>
		/// Maps to Users.Group
		/// </summary>
		virtual public System.String Group
		{
			get
			{
				return base.GetSystemString(UsersMetadata.ColumnNames.Group);
			}
			
			set
			{
				base.SetSystemString(UsersMetadata.ColumnNames.Group, value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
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
		/// This is kept out of serialization; the str getter rebuilds it on first use afterwards.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esUsers entity)
			{
				this.entity = entity;
			}
			
			public System.String Pk
			{
				get
				{
					// A null Pk reads as an empty string; otherwise it reads as the number's text.
					System.Int32? data = entity.Pk;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or empty text clears the column. Other text goes through
					// Convert.ToInt32, which throws on input such as "abc".
					if (value == null || value.Length == 0) 
						entity.Pk = null;
					else
						entity.Pk = Convert.ToInt32(value);
				}
			}
				
			public System.String UserName
			{
				get
				{
					System.String data = entity.UserName;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.UserName = null;
					else
						entity.UserName = Convert.ToString(value);
				}
			}
				
			public System.String Group
			{
				get
				{
					System.String data = entity.Group;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.Group = null;
					else
						entity.Group = Convert.ToString(value);
				}
			}
			

			private esUsers entity;
		}

		#region Query Logic
		protected void InitQuery(esUsersQuery query)
		{
			// This sends loaded rows to OnQueryLoaded and gives the query this entity's
			// connection.
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		#region QueryLoaded
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Population runs before the check, so a result of two rows fills the entity before
			// the exception is thrown.
			bool retVal = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esUsers can only hold one record of data");
			}

			return retVal;
		}
		#endregion
		#endregion
	}
}
