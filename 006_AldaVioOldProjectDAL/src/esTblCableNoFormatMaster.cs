/*
 * Typed data access for the tblCableNoFormatMaster table on top of EntitySpaces: an abstract
 * collection, an abstract entity with typed and string-valued properties, a concrete entity and an
 * abstract query type. The entity loads one row by ID in one of two ways, chosen by the
 * connection's access type: a dynamic query built from esTblCableNoFormatMasterQuery column items,
 * or the stored procedure named in the metadata. InitQuery hooks each query to its owner by
 * setting the load callback and sharing the owner's connection, so results land in the entity or
 * collection that made the query. Column metadata comes from
 * TblCableNoFormatMasterMetadata.Meta().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCableNoFormatMasterCollection : esEntityCollection
	{
		public esTblCableNoFormatMasterCollection()
		{
		}

		/// <summary>
		/// The name reported to the framework for this collection type.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "TblCableNoFormatMasterCollection";
		}	

		#region Query Logic
		/// <summary>
		/// Must run before a query loads. It routes the loaded DataTable into this collection
		/// through OnQueryLoaded and makes the query use this collection's connection.
		/// </summary>
		protected void InitQuery(esTblCableNoFormatMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}	
		
		/// <summary>
		/// Fills the collection from the loaded table and reports whether at least one row arrived;
		/// an empty result yields false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);

			if (this.RowCount > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Expects a query of this table's query type; the as-cast gives null for any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery(query as esTblCableNoFormatMasterQuery);
		}
		
		#endregion

		/// <summary>
		/// Typed wrappers over the base methods. The as-cast returns null if the base result is not
		/// a TblCableNoFormatMaster.
		/// </summary>
		public virtual TblCableNoFormatMaster DetachEntity(TblCableNoFormatMaster entity)
		{   
			return base.DetachEntity(entity) as TblCableNoFormatMaster;
		}

		public virtual TblCableNoFormatMaster AttachEntity(TblCableNoFormatMaster entity)
		{   
			return base.AttachEntity(entity) as TblCableNoFormatMaster;
		}
		
		public virtual void Combine(TblCableNoFormatMasterCollection collection)
		{   
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer so that it returns the typed entity.
		/// </summary>
		new public TblCableNoFormatMaster this[int index]
		{
			get
			{   
				return base[index] as TblCableNoFormatMaster;
			}
		}
		
		public override Type GetEntityType()
		{   
			return typeof(TblCableNoFormatMaster);
		}
	}
}

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	abstract public class esTblCableNoFormatMaster : esEntity
	{
		/// <summary>
		/// TblCableNoFormatMaster overrides this to return its lazily created query; this base
		/// version returns null.
		/// </summary>
		protected virtual esTblCableNoFormatMasterQuery GetDynamicQuery()
		{
			return null;
		}

		public esTblCableNoFormatMaster()
		{
		}

		public esTblCableNoFormatMaster(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// For loading an <c>esTblCableNoFormatMaster</c> instance.
		/// </summary>
		/// <returns><c>true</c> on success, <c>false</c> on failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Int32 id)
		{
			// Branches on the connection's SqlAccessType. DynamicSQL builds a WHERE on ID; any
			// other value calls the load-by-primary-key stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// For loading an <c>esTblCableNoFormatMaster</c> instance.
		/// </summary>
		/// <param name="sqlAccessType"><c>esSqlAccessType.DynamicSQL</c> or <c>esSqlAccessType.StoredProcedure</c></param>
		/// <returns><c>true</c> on success, <c>false</c> on failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int32 id)
		{
			// Makes the same choice, but the caller picks the access type instead of the
			// connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(id);
			else
				return this.LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Uses the entity's own query, so its OnQueryLoaded fills this entity. For example, id 7
		/// gives the filter ID = 7, and Load returns whether a row was found.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int32 id)
		{
			esTblCableNoFormatMasterQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key as parameter "ID" to the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int32 id)
		{
			esParameters parms = new esParameters();
			parms.Add("ID", id);
		
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region IEntity Members

		/// <summary>
		/// Applies each entry through SetProperty. A key that matches neither a property nor a row
		/// column throws and stops the loop, and the entries already applied stay set.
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
			// Creates a new row first, so there is always a row to write into.
			if (this.Row == null) this.AddNew();
		
			// The lookup is by property name, not column name; for example, "SGUID" rather than
			// "s_GUID".
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Nulls and strings go through the str wrapper, which parses them:
				// SetProperty("Id", "42") sets Id to 42, and "" sets it to null. For property
				// names without a case here, such as SColLineage, these values change nothing.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id":					this.str.Id = (string)value;
							break;
						
						case "FormatName":					this.str.FormatName = (string)value;
							break;
						
						case "FormatDescription":					this.str.FormatDescription = (string)value;
							break;
						
						case "SelectedFormat":					this.str.SelectedFormat = (string)value;
							break;
						
						case "SGeneration":					this.str.SGeneration = (string)value;
							break;
						
						case "SGUID":					this.str.SGUID = (string)value;
							break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type name matches exactly.
					// For example, a long 42L for Id fails the System.Int32 test and is ignored
					// without error. FormatName and FormatDescription have no case here and fall
					// through to default.
					switch (name)
					{
						case "Id":
						
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Id = (System.Int32?)value;
							break;
						
						case "SelectedFormat":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.SelectedFormat = (System.Boolean?)value;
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
						
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// Names the metadata does not know, but which exist in the row's table, are
				// written directly with no type conversion.
				this.Row[name] = value;
			}
			else
			{
				// Reached when neither the metadata nor the row's table knows the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		

		
		
		/// <summary>
		/// The typed accessors read and write the row by column name: Id uses column "ID", and the
		/// S properties use the s_ columns.
		/// </summary>
		public virtual System.Int32? Id
		{
			get
			{
				return base.GetSystemInt32("ID");
			}
			
			set
			{
				base.SetSystemInt32("ID", value);
			}
		}		
		
		public virtual System.String FormatName
		{
			get
			{
				return base.GetSystemString("FormatName");
			}
			
			set
			{
				base.SetSystemString("FormatName", value);
			}
		}		
		
		public virtual System.String FormatDescription
		{
			get
			{
				return base.GetSystemString("FormatDescription");
			}
			
			set
			{
				base.SetSystemString("FormatDescription", value);
			}
		}		
		
		public virtual System.Boolean? SelectedFormat
		{
			get
			{
				return base.GetSystemBoolean("SelectedFormat");
			}
			
			set
			{
				base.SetSystemBoolean("SelectedFormat", value);
			}
		}		
		
		/// <summary>
		/// Byte-array properties have no string form in esStrings.
		/// </summary>
		public virtual System.Byte[] SColLineage
		{
			get
			{
				return base.GetSystemByteArray("s_ColLineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_ColLineage", value);
			}
		}		
		
		public virtual System.Int32? SGeneration
		{
			get
			{
				return base.GetSystemInt32("s_Generation");
			}
			
			set
			{
				base.SetSystemInt32("s_Generation", value);
			}
		}		
		
		public virtual System.Guid? SGUID
		{
			get
			{
				return base.GetSystemGuid("s_GUID");
			}
			
			set
			{
				base.SetSystemGuid("s_GUID", value);
			}
		}		
		
		public virtual System.Byte[] SLineage
		{
			get
			{
				return base.GetSystemByteArray("s_Lineage");
			}
			
			set
			{
				base.SetSystemByteArray("s_Lineage", value);
			}
		}
		

		#region String Properties

		/// <summary>
		/// Hidden from property grids. It is created on first access and reused after that.
		/// </summary>
		[BrowsableAttribute( false )]
		public esTblCableNoFormatMaster.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esTblCableNoFormatMaster.esStrings(this);
				}
	
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds the entity it converts for; each property reads or writes that entity's typed
			/// property.
			/// </summary>
			public esStrings(esTblCableNoFormatMaster entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// Getters turn null into an empty string. Setters turn null or empty into null and
			/// parse anything else, so invalid text throws FormatException from Int32.Parse.
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Int32? data = entity.Id;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Id = null;
					else	
						entity.Id = System.Int32.Parse(value);
				} 
			}
			
			/// <summary>
			/// The text passes through String.Format, which leaves it unchanged.
			/// </summary>
			public System.String FormatName
			{
				get
				{
					System.String data = entity.FormatName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.FormatName = null;
					else	
						entity.FormatName = System.String.Format("{0}", value);
				} 
			}
			
			public System.String FormatDescription
			{
				get
				{
					System.String data = entity.FormatDescription;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.FormatDescription = null;
					else	
						entity.FormatDescription = System.String.Format("{0}", value);
				} 
			}
			
			/// <summary>
			/// Boolean.Parse accepts only "True" or "False", in any letter case; "1" or "yes"
			/// throws.
			/// </summary>
			public System.String SelectedFormat
			{
				get
				{
					System.Boolean? data = entity.SelectedFormat;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SelectedFormat = null;
					else	
						entity.SelectedFormat = System.Boolean.Parse(value);
				} 
			}
			
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SGeneration = null;
					else	
						entity.SGeneration = System.Int32.Parse(value);
				} 
			}
			
			/// <summary>
			/// Guid.Parse accepts the usual Guid text forms, such as 32 hex digits with hyphens.
			/// </summary>
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.SGUID = null;
					else	
						entity.SGUID = Guid.Parse(value);
				} 
			}
			

			private esTblCableNoFormatMaster entity;
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Hooks a query to this entity: loaded rows go to OnQueryLoaded, and the query shares this
		/// entity's connection.
		/// </summary>
		protected void InitQuery(esTblCableNoFormatMasterQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}	
		
		/// <summary>
		/// Populates this entity from the loaded table and returns whether data was found. A result
		/// with more than one row throws, because the entity holds a single record.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);

			if (this.RowCount > 1)
			{
				throw new Exception("esTblCableNoFormatMaster can only hold one record of data");
			}

			return dataFound;
		}
		#endregion
			
		/// <summary>
		/// Not serialized; the str getter recreates it after deserialization.
		/// </summary>
		[NonSerialized]
		private esTblCableNoFormatMaster.esStrings esstrings;
	}
}

namespace AldaVio.OldProject.DAL
{
	/// <summary>
	/// DebuggerDisplay shows the Id in debugger windows.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TblCableNoFormatMaster ({Id})")]
	public class TblCableNoFormatMaster : esTblCableNoFormatMaster
	{
		/// <summary>
		/// Returns no related child properties; the list is always empty.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			// Return the List
			return props;
		}	
		
		/// <summary>
		/// The key hooks are empty, so this entity copies no keys before or after a save.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		public TblCableNoFormatMaster()
		{
		}

		public TblCableNoFormatMaster(DataRow row)
			: base(row)
		{
		}

		#region Housekeeping methods
		
		/// <summary>
		/// Supplies column metadata from TblCableNoFormatMasterMetadata for the base accessors and
		/// SetProperty.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return TblCableNoFormatMasterMetadata.Meta(); }
		}

		/// <summary>
		/// Creates and hooks the query on first use, so LoadByPrimaryKeyDynamic reuses one query
		/// per entity.
		/// </summary>
		protected override esTblCableNoFormatMasterQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblCableNoFormatMasterQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Uses the same lazy creation as GetDynamicQuery, exposed for callers who build their own
		/// filters.
		/// </summary>
		[BrowsableAttribute(false)]
		public TblCableNoFormatMasterQuery Query
		{
			get 
			{ 
				if (this.query == null)
				{             
					this.query = new TblCableNoFormatMasterQuery();
					InitQuery(this.query);
				}   

				return this.query; 
			}
		}
		
		/// <summary>
		/// Drops the stored query, so the next access builds a new one with no earlier filters.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Replaces the stored query with the caller's, hooks it to this entity, then loads it.
		/// Query returns that query because the field is now non-null.
		/// </summary>
		public bool Load(TblCableNoFormatMasterQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private TblCableNoFormatMasterQuery query;
		#endregion
	}
}

namespace AldaVio.OldProject.DAL
{
	[Serializable]

	abstract public class esTblCableNoFormatMasterQuery : esDynamicQuery 
	{

		#region Housekeeping methods
		
		/// <summary>
		/// Column metadata for the query, from the same source as the entity.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return TblCableNoFormatMasterMetadata.Meta(); }
		}
		#endregion
		
		protected esTblCableNoFormatMasterQuery()
		{
		}
		
		/// <summary>
		/// Each access returns a new item bound to this query, carrying the column name and type.
		/// Comparisons such as query.Id == id build WHERE conditions.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Int32); }
		} 

		public esQueryItem FormatName
		{
			get { return new esQueryItem(this, "FormatName", esSystemType.String); }
		} 

		public esQueryItem FormatDescription
		{
			get { return new esQueryItem(this, "FormatDescription", esSystemType.String); }
		} 

		public esQueryItem SelectedFormat
		{
			get { return new esQueryItem(this, "SelectedFormat", esSystemType.Boolean); }
		} 

		public esQueryItem SColLineage
		{
			get { return new esQueryItem(this, "s_ColLineage", esSystemType.ByteArray); }
		} 

		public esQueryItem SGeneration
		{
			get { return new esQueryItem(this, "s_Generation", esSystemType.Int32); }
		} 

		public esQueryItem SGUID
		{
			get { return new esQueryItem(this, "s_GUID", esSystemType.Guid); }
		} 

		public esQueryItem SLineage
		{
			get { return new esQueryItem(this, "s_Lineage", esSystemType.ByteArray); }
		} 
		
	}
}
