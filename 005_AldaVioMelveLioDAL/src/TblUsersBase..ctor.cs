/*
 * Base entity for one user row. Typed properties read and write columns by name, esStrings offers
 * them as strings, and SetProperty sends untyped values to one or the other. LoadByPrimaryKey
 * picks dynamic SQL or a stored procedure from the connection's access type. The dynamic path
 * depends on a subclass overriding GetDynamicQuery, and InitQuery hooks OnQueryLoaded so that
 * loaded rows fill this entity.
 */
#region Using directives

using System;
using System.Data;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

#endregion

namespace AldaVio.MelveLio.DAL
{
	[Serializable]
	public abstract class esTblUsers : EntitySpaces.Core.esEntity
	{
		#region GetDynamicQuery
		/// <summary>
		/// Returns null here. LoadByPrimaryKeyDynamic uses the result directly, so a subclass such
		/// as TblUsers overrides this.
		/// </summary>
		protected virtual esTblUsersQuery GetDynamicQuery()
        {
            return null;
        }
		#endregion

		public esTblUsers()
		{
		}
		
		public esTblUsers(DataRow row) : base(row) {}
		#region LoadByPrimaryKey
		/// <summary>
		/// Any access type other than DynamicSQL goes to the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey()
        {
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic();
            else
                return LoadByPrimaryKeyStoredProcedure();
        }
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType)
                {
		    if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic();
			else
				return LoadByPrimaryKeyStoredProcedure();
		}
		
		/// <summary>
		/// Calls Where() with no arguments, then loads through the query that the subclass built
		/// and InitQuery wired.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic()
		{
		    esTblUsersQuery query =  this.GetDynamicQuery();
			query.Where();
			
			return query.Load();
		}
		
		/// <summary>
		/// Runs the stored-procedure load with an empty esParameters set.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure()
		{
			esParameters parms = new esParameters();
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Applies the pairs in the dictionary's enumeration order. An unknown name throws, and the
		/// pairs applied before it stay set.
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
			// A blank entity has no Row yet, so AddNew is called before any value is written.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{

				// Null and string values go through the esStrings wrappers, which convert text.
				// For example, SetProperty("Uid", "42") sets Uid to 42 through Convert.ToInt32,
				// while null or "" sets it to null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "UserName": this.str.UserName = (string)value; break;							
						case "PassWord": this.str.PassWord = (string)value; break;							
						case "Uid": this.str.Uid = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;							
                        default: break;
							}
				}
				else
				{
					// Use the strong type property
					switch (name)
					{
						// Each typed case assigns only when the runtime type matches exactly. A
						// value of another type, such as a long for Uid, or a non-string for
						// UserName, leaves the property unchanged.
						case "Uid":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Uid = (System.Int32?)value;
							break;
						case "SColLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SColLineage = (System.Byte[])value;
							break;
						case "SGeneration":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.SGeneration = (System.Int32?)value;
							break;
						case "SGUID":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.SGUID = (System.Guid?)value;
							break;
						case "SLineage":
							if (value == null || value.GetType().ToString() == "System.Byte[]")
								this.SLineage = (System.Byte[])value;
							break;
						default: break;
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
		
		/// <summary>
		/// Each typed property goes through its exact column name, for example Uid through UID and
		/// SGeneration through s_Generation.
		/// </summary>
		virtual public System.String UserName
		{
			get
			{
				return this.GetSystemString("UserName");
			}
			
			set
			{
				this.SetSystemString("UserName", value);
			}
		}
		
		virtual public System.String PassWord
		{
			get
			{
				return this.GetSystemString("PassWord");
			}
			
			set
			{
				this.SetSystemString("PassWord", value);
			}
		}
		
		virtual public System.Int32? Uid
		{
			get
			{
				return this.GetSystemInt32("UID");
			}
			
			set
			{
				this.SetSystemInt32("UID", value);
			}
		}
		
		virtual public System.Byte[] SColLineage
		{
			get
			{
				return this.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				this.SetSystemByteArray("s_ColLineage", value);
			}
		}
		
		virtual public System.Int32? SGeneration
		{
			get
			{
				return this.GetSystemInt32("s_Generation");
			}
			
			set
			{
				this.SetSystemInt32("s_Generation", value);
			}
		}
		
		virtual public System.Guid? SGUID
		{
			get
			{
				return this.GetSystemGuid("s_GUID");
			}
			
			set
			{
				this.SetSystemGuid("s_GUID", value);
			}
		}
		
		virtual public System.Byte[] SLineage
		{
			get
			{
				return this.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				this.SetSystemByteArray("s_Lineage", value);
			}
		}

		#region String Properties
		
		
		/// <summary>
		/// Created on first access and cached in esstrings. That field is NonSerialized, so after
		/// deserialization it is null and the getter rebuilds it.
		/// </summary>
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
		/// Getters turn null into String.Empty, and setters turn null or "" into null, so the two
		/// are interchangeable here. Other text is converted: "7" becomes 7 for Uid, text such as
		/// "x" makes Convert.ToInt32 throw a FormatException, and SGUID needs text the Guid
		/// constructor accepts.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esTblUsers entity)
			{
				this.entity = entity;
			}
			
			
			public System.String UserName
			{
				get
				{
					System.String data = entity.UserName;
					return (data == null) ? String.Empty : ((System.String)data);
				}
				
				set
				{
					entity.UserName = (value == null || value == String.Empty) ? null : (System.String)value;
				}
			}
			
			public System.String PassWord
			{
				get
				{
					System.String data = entity.PassWord;
					return (data == null) ? String.Empty : ((System.String)data);
				}
				
				set
				{
					entity.PassWord = (value == null || value == String.Empty) ? null : (System.String)value;
				}
			}
			
			public System.String Uid
			{
				get
				{
					System.Int32? data = entity.Uid;
					return (data == null) ? String.Empty : ((System.Int32?)data).ToString();
				}
				
				set
				{
					entity.Uid = (value == null || value == String.Empty) ? null : (System.Int32?)Convert.ToInt32(value);
				}
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return (data == null) ? String.Empty : ((System.Int32?)data).ToString();
				}
				
				set
				{
					entity.SGeneration = (value == null || value == String.Empty) ? null : (System.Int32?)Convert.ToInt32(value);
				}
			}
			
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return (data == null) ? String.Empty : ((System.Guid?)data).ToString();
				}
				
				set
				{
					entity.SGUID = (value == null || value == String.Empty) ? null : (System.Guid?)(new System.Guid(value));
				}
			}
			

			private esTblUsers entity;
		}
		#endregion
		
		#region Housekeeping methods
		
		/// <summary>
		/// Must be applied to a query before it loads. It sends loaded tables to OnQueryLoaded and
		/// gives the query this entity's connection.
		/// </summary>
		protected void InitQuery(esTblUsersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}

		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
		    bool retVal = base.PopulateEntity(table);
		    
			if (this.RowCount > 1)
			{
				throw new Exception("esTblUsers can only hold one record of data");
			}
			
			return retVal;
		}
		#endregion
		

		#region Private Members
		[NonSerialized]
		private esStrings esstrings;
		#endregion
	}
}
