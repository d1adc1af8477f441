#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.MelveLio.DAL
{
	/// <summary>
	/// Column accessors for the connectors table; each getter builds a fresh esQueryItem bound to
	/// this query, so two reads of one property give distinct objects that target the same column.
	/// </summary>
	[Serializable]
	abstract public class esTblConnectorsQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblConnectorsMetadata.Meta(); }
		}
			
		/// <summary>
		/// The column string keeps its space, "Primary key", while the property is named
		/// PrimaryKey.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem PrimaryKey
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "Primary key", EntitySpaces.Interfaces.esSystemType.Int32); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem Connector
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "Connector", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem Description
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "Description", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem DefaultPinOut
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "DefaultPinOut", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem Manufacturer
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "Manufacturer", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem PartNumber
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "PartNumber", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem TerminationMethod
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "TerminationMethod", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem ConnVendor1
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ConnVendor1", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem ConnVendor2
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ConnVendor2", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		/// <summary>
		/// Both cost columns are typed as Double, so conditions on them compare numbers rather than
		/// text.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem ConnCost1
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ConnCost1", EntitySpaces.Interfaces.esSystemType.Double); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem ConnCost2
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ConnCost2", EntitySpaces.Interfaces.esSystemType.Double); }
		}
			
		/// <summary>
		/// Property names drop the underscore: SColLineage, SGeneration, SGUID and SLineage map to
		/// s_ColLineage, s_Generation, s_GUID and s_Lineage.
		/// </summary>
		public EntitySpaces.Interfaces.esQueryItem SColLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_ColLineage", EntitySpaces.Interfaces.esSystemType.ByteArray); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SGeneration
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_Generation", EntitySpaces.Interfaces.esSystemType.Int32); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SGUID
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_GUID", EntitySpaces.Interfaces.esSystemType.Guid); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_Lineage", EntitySpaces.Interfaces.esSystemType.ByteArray); }
		}
		
	}



	/// <summary>
	/// Typed collection of TblConnectors rows that owns one query, created on first need by
	/// GetDynamicQuery or Query and reused until QueryReset, so conditions set through Query stay
	/// on that object between calls.
	/// </summary>
	[Serializable]
	[XmlType("TblConnectorsCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblConnectorsCollection : esTblConnectorsCollection, IEnumerable<TblConnectors>
	{
		public TblConnectorsCollection()
		{
		}

		/// <summary>
		/// Walks the typed enumerator and copies the entity references into a new List; adding to
		/// or removing from the list leaves the collection's membership unchanged, while edits to
		/// an entity show through both.
		/// </summary>
		public static implicit operator List<TblConnectors>(TblConnectorsCollection coll)
		{
			List<TblConnectors> list = new List<TblConnectors>();
			
			foreach (TblConnectors emp in (IEnumerable<TblConnectors>)coll)
				list.Add(emp);
				
			return list;
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblConnectorsMetadata.Meta(); }
		}
		
		/// <summary>
		/// The framework's hook for getting the query; it shares the field with Query, so both
		/// return the same instance once either has run.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblConnectorsQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Called for each DataRow when a loaded table is turned into entities, building a
		/// TblConnectors from that row.
		/// </summary>
		override protected EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblConnectors(row);
		}

		override protected EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblConnectors();
		}

		#region Query Logic
		[BrowsableAttribute(false)]
		public TblConnectorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblConnectorsQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Clearing the field makes the next Query or GetDynamicQuery call build and wire a fresh
		/// query, dropping earlier conditions.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// Adopts a caller-built query. InitQuery runs before Load so the results flow back into
		/// this collection over this collection's connection. Query then returns that same field,
		/// because it is no longer null.
		/// </summary>
		public bool Load(TblConnectorsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		
		/// <summary>
		/// Cast with as, so the result is null if the base hands back an entity of another type.
		/// </summary>
		public TblConnectors AddNew()
		{
			TblConnectors entity = base.AddNewEntity() as TblConnectors;

			return entity;    
		}

		public TblConnectors FindByPrimaryKey(int primaryKey)
		{
			return base.FindByPrimaryKey(primaryKey) as TblConnectors;
		}
		
		#region IEnumerable<TblConnectors> Members

		/// <summary>
		/// Adapts the non-generic enumeration to TblConnectors; the as cast yields null for an
		/// element of another type rather than throwing.
		/// </summary>
		IEnumerator<TblConnectors> IEnumerable<TblConnectors>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as TblConnectors;
		}

		#endregion
		
		/// <summary>
		/// Shared by GetDynamicQuery, Query, Load and QueryReset; null means no query has been
		/// built yet.
		/// </summary>
		private TblConnectorsQuery query;
	}
	

	/// <summary>
	/// Concrete query; the alias constructor sets es.JoinAlias so this table can appear under its
	/// own name when joined.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblConnectorsQuery : esTblConnectorsQuery
	{
		public TblConnectorsQuery()
		{
			
		}

		public TblConnectorsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
	
	/// <summary>
	/// Base for the color-code collection: it wires queries so that a load fills this collection,
	/// and it gives typed wrappers over the untyped esEntityCollection members.
	/// </summary>
	[Serializable]
	abstract public class esTblColorCodesCollection : EntitySpaces.Core.esEntityCollection
	{
		public esTblColorCodesCollection()
		{
		}
		
		protected override string GetCollectionName()
		{
			return "TblColorCodesCollection";
		}
	
		/// <summary>
		/// Points the query's load callback at OnQueryLoaded and copies this collection's
		/// connection onto it; without this a loaded table would not reach the collection.
		/// </summary>
		protected void InitQuery(esTblColorCodesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the loaded table, then returns true only when RowCount is
		/// above zero, so an empty table yields false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return this.RowCount > 0 ? true : false;
		}
		
		/// <summary>
		/// Lets the base class attach a query supplied from elsewhere, wiring it the same way
		/// InitQuery wires the collection's own query.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery(query as esTblColorCodesQuery);
		}
		
		/// <summary>
		/// Typed wrappers over the base detach and attach calls; the as cast returns null when the
		/// base result is not a TblColorCodes.
		/// </summary>
		public virtual TblColorCodes DetachEntity(TblColorCodes entity)
		{
			return base.DetachEntity(entity) as TblColorCodes;
		}
		
		public virtual TblColorCodes AttachEntity(TblColorCodes entity)
		{
			return base.AttachEntity(entity) as TblColorCodes;
		}
		
		/// <summary>
		/// Takes only a TblColorCodesCollection, so the compiler limits combining to collections of
		/// the same table.
		/// </summary>
		public virtual void Combine(TblColorCodesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the untyped base indexer with one that returns TblColorCodes.
		/// </summary>
		new public TblColorCodes this[int index]
		{
			get { return base[index] as TblColorCodes; }
		}
		
		public override Type GetEntityType()
		{
			return typeof(TblColorCodes);
		}
	}
	
	/// <summary>
	/// Base for a single color-code row. Properties read and write columns through the framework's
	/// typed getters and setters, and str offers the same values as text. Loading goes through a
	/// query or a stored procedure, and OnQueryLoaded refuses more than one row.
	/// </summary>
	[Serializable]
	abstract public class esTblColorCodes : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Returns null here; TblColorCodes overrides it with a lazily built, wired query, and
		/// LoadByPrimaryKeyDynamic depends on that override.
		/// </summary>
		virtual protected esTblColorCodesQuery GetDynamicQuery()
		{
			return null;
		}
		
		public esTblColorCodes()
		{
		}
	
		public esTblColorCodes(DataRow row)
			: base(row)
		{
		}
		
		/// <summary>
		/// Picks the loading path from the connection's SqlAccessType: DynamicSQL builds a query
		/// filtered on Ccid, and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(int ccid)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ccid);
			else
				return LoadByPrimaryKeyStoredProcedure(ccid);
		}
		
		/// <summary>
		/// Same choice, but the caller names the access type instead of reading it from the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, int ccid)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(ccid);
			else
				return LoadByPrimaryKeyStoredProcedure(ccid);
		}
		
		/// <summary>
		/// Adds the condition Ccid == ccid to the entity's query and runs it; rows reach the entity
		/// through OnQueryLoaded, which InitQuery installed when the query was built.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(int ccid)
		{
			esTblColorCodesQuery query = this.GetDynamicQuery();
			query.Where(query.Ccid == ccid);
			return query.Load();
		}
		
		/// <summary>
		/// Passes the key as parameter CCID to the procedure named by es.spLoadByPrimaryKey and
		/// loads through the base class instead of a query.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(int ccid)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("CCID", ccid);
			return base.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies each dictionary key through SetProperty in turn, so an unknown key throws
		/// partway, leaving the keys before it already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
	
		/// <summary>
		/// Sets one value by property name and first creates a row if the entity has none. Names
		/// known to the metadata take typed paths. Other names are written straight into the
		/// DataRow when its table has such a column, and otherwise raise an exception.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Row == null) this.AddNew();
	
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
	
			if (col != null)
			{
				// Null and string values go through str, which parses text; for example
				// SetProperty("SGeneration", "7") stores 7, and an empty string stores null.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Ccid": this.str.Ccid = (string)value; break;							
						case "CCName": this.str.CCName = (string)value; break;							
						case "CCDescription": this.str.CCDescription = (string)value; break;							
						case "ConductorNumber": this.str.ConductorNumber = (string)value; break;							
						case "ColorCode": this.str.ColorCode = (string)value; break;							
						case "Notes": this.str.Notes = (string)value; break;							
						case "SGeneration": this.str.SGeneration = (string)value; break;							
						case "SGUID": this.str.SGUID = (string)value; break;
					}
				}
				else
				{
					// Non-string values are set only when their runtime type matches the column
					// exactly: an Int32 for Ccid is stored, while a long such as 5L matches no
					// check and is dropped without error.
					switch (name)
					{
						case "Ccid":
							if (value == null || value.GetType().ToString() == "System.Int32")
								this.Ccid = (System.Int32?)value;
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
					}
				}
			}
			else 
			{
				// Reached when the metadata has no such property; the raw value goes straight into
				// the row if its table has a column of that name.
				if (this.Row.Table.Columns.Contains(name))
				{
					this.Row[name] = value;
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}		
		}
	
		#region Properties
	
		/// <summary>
		/// Property and column names differ in places: Ccid reads and writes column CCID, and the
		/// S-prefixed properties use the s_ columns.
		/// </summary>
		public virtual System.Int32? Ccid
		{
			get
			{
				return base.GetSystemInt32("CCID");
			}
			
			set
			{
				base.SetSystemInt32("CCID", value);
			}
		}
		
		public virtual System.String CCName
		{
			get
			{
				return base.GetSystemString("CCName");
			}
			
			set
			{
				base.SetSystemString("CCName", value);
			}
		}
		
		public virtual System.String CCDescription
		{
			get
			{
				return base.GetSystemString("CCDescription");
			}
			
			set
			{
				base.SetSystemString("CCDescription", value);
			}
		}
		
		public virtual System.String ConductorNumber
		{
			get
			{
				return base.GetSystemString("ConductorNumber");
			}
			
			set
			{
				base.SetSystemString("ConductorNumber", value);
			}
		}
		
		public virtual System.String ColorCode
		{
			get
			{
				return base.GetSystemString("ColorCode");
			}
			
			set
			{
				base.SetSystemString("ColorCode", value);
			}
		}
		
		public virtual System.String Notes
		{
			get
			{
				return base.GetSystemString("Notes");
			}
			
			set
			{
				base.SetSystemString("Notes", value);
			}
		}
		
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
		#endregion	
		
		#region String Properties
		
		/// <summary>
		/// Created on first access and then reused; the backing field is not serialized, so after
		/// deserialization the next access builds a new esStrings.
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
		/// String view over the entity: getters turn null into String.Empty, and setters turn null
		/// or empty text into null and otherwise convert the text to the column's type.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esTblColorCodes entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// For example, "42" sets Ccid to 42 and "" clears it to null; text that is not an
			/// integer makes Convert.ToInt32 throw FormatException.
			/// </summary>
			public System.String Ccid
			{
				get
				{
					System.Int32? data = entity.Ccid;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.Ccid = value == null || value.Length == 0 ? default(System.Int32?) : Convert.ToInt32(value);
				}
			}
				
			public System.String CCName
			{
				get
				{
					System.String data = entity.CCName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.CCName = value == null || value.Length == 0 ? default(System.String) : Convert.ToString(value);
				}
			}
				
			public System.String CCDescription
			{
				get
				{
					System.String data = entity.CCDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.CCDescription = value == null || value.Length == 0 ? default(System.String) : Convert.ToString(value);
				}
			}
				
			public System.String ConductorNumber
			{
				get
				{
					System.String data = entity.ConductorNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.ConductorNumber = value == null || value.Length == 0 ? default(System.String) : Convert.ToString(value);
				}
			}
				
			public System.String ColorCode
			{
				get
				{
					System.String data = entity.ColorCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.ColorCode = value == null || value.Length == 0 ? default(System.String) : Convert.ToString(value);
				}
			}
				
			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.Notes = value == null || value.Length == 0 ? default(System.String) : Convert.ToString(value);
				}
			}
				
			public System.String SGeneration
			{
				get
				{
					System.Int32? data = entity.SGeneration;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.SGeneration = value == null || value.Length == 0 ? default(System.Int32?) : Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Parsing uses the Guid string constructor, so text in a format it does not accept
			/// throws FormatException.
			/// </summary>
			public System.String SGUID
			{
				get
				{
					System.Guid? data = entity.SGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					entity.SGUID = value == null || value.Length == 0 ? default(System.Guid?) : new System.Guid(value);
				}
			}
			

			/// <summary>
			/// The owning entity; every read and write goes through its typed properties.
			/// </summary>
			private esTblColorCodes entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Connects the query to this entity: its load callback becomes OnQueryLoaded, and it runs
		/// on this entity's connection.
		/// </summary>
		protected void InitQuery(esTblColorCodesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Fills the entity from the loaded table, then enforces the one-row rule: a two-row table
		/// is populated first and then throws, while zero or one row returns what PopulateEntity
		/// reported.
		/// </summary>
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			bool dataFound = this.PopulateEntity(table);
			
			if (this.RowCount > 1)
			{
				throw new Exception("esTblColorCodes can only hold one record of data");
			}
			return dataFound;
		}		
		#endregion
		
		
		[NonSerialized]
		private esStrings esstrings;
	}

	/// <summary>
	/// Concrete color-code entity that supplies the metadata, a lazily built query reused across
	/// loads, and empty key hooks.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TblColorCodes ({Ccid})")]
	public class TblColorCodes : esTblColorCodes
	{
		#region HierarchicalProperties
		
		/// <summary>
		/// No related child properties are exposed, so the list is always empty.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}		
		#endregion
	
		 
		#region Apply Key Logic
		
		/// <summary>
		/// Empty hooks: no key values are copied to or from related entities around a save.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}

		override protected void ApplyPostSaveKeys()
		{
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		
		
		public TblColorCodes()
		{
			
		}
	
		public TblColorCodes(DataRow row)
			: base(row)
		{
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblColorCodesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Builds the query once and wires it through InitQuery; Query uses the same field, so
		/// LoadByPrimaryKey and Query share one query object.
		/// </summary>
		override protected esTblColorCodesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblColorCodesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		#region Query Logic
		[BrowsableAttribute(false)]
		public TblColorCodesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblColorCodesQuery();
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Forgets the query, so the next access builds and wires a new one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// InitQuery runs on the caller's query before Load so that its rows are routed into this
		/// entity and the one-row check applies.
		/// </summary>
		public bool Load(TblColorCodesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

	
				
		private TblColorCodesQuery query;
	}
	

	/// <summary>
	/// Column accessors for the color-code table, each returning a new esQueryItem with the column
	/// name and type used to build conditions.
	/// </summary>
	[Serializable]
	abstract public class esTblColorCodesQuery : EntitySpaces.Interfaces.esDynamicQuery
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblColorCodesMetadata.Meta(); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem Ccid
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "CCID", EntitySpaces.Interfaces.esSystemType.Int32); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem CCName
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "CCName", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem CCDescription
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "CCDescription", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem ConductorNumber
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ConductorNumber", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem ColorCode
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "ColorCode", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem Notes
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "Notes", EntitySpaces.Interfaces.esSystemType.String); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SColLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_ColLineage", EntitySpaces.Interfaces.esSystemType.ByteArray); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SGeneration
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_Generation", EntitySpaces.Interfaces.esSystemType.Int32); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SGUID
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_GUID", EntitySpaces.Interfaces.esSystemType.Guid); }
		}
			
		public EntitySpaces.Interfaces.esQueryItem SLineage
		{
			get { return new EntitySpaces.Interfaces.esQueryItem(this, "s_Lineage", EntitySpaces.Interfaces.esSystemType.ByteArray); }
		}
		
	}



	/// <summary>
	/// Typed collection of color-code rows, built like the connectors collection, with one query
	/// field created lazily and wired through InitQuery.
	/// </summary>
	[Serializable]
	[XmlType("TblColorCodesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class TblColorCodesCollection : esTblColorCodesCollection, IEnumerable<TblColorCodes>
	{
		public TblColorCodesCollection()
		{
		}

		/// <summary>
		/// Copies the references into a new List, so later additions or removals on either side do
		/// not affect the other.
		/// </summary>
		public static implicit operator List<TblColorCodes>(TblColorCodesCollection coll)
		{
			List<TblColorCodes> list = new List<TblColorCodes>();
			
			foreach (TblColorCodes emp in (IEnumerable<TblColorCodes>)coll)
				list.Add(emp);
				
			return list;
		}
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return TblColorCodesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Shares the query field with Query, so the framework and callers work on the same
		/// instance.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblColorCodesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}
		
		/// <summary>
		/// Each row of a loaded table becomes a TblColorCodes built from that row.
		/// </summary>
		override protected EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new TblColorCodes(row);
		}

		override protected EntitySpaces.Core.esEntity CreateEntity()
		{
			return new TblColorCodes();
		}

		#region Query Logic
		[BrowsableAttribute(false)]
		public TblColorCodesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblColorCodesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		

		/// <summary>
		/// Adopts the caller's query and wires it before loading, so its rows fill this collection;
		/// the return is true only if at least one row arrived.
		/// </summary>
		public bool Load(TblColorCodesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion

		
		public TblColorCodes AddNew()
		{
			TblColorCodes entity = base.AddNewEntity() as TblColorCodes;

			return entity;    
		}

		/// <summary>
		/// Typed lookup by CCID through the base class; the as cast turns any result that is not a
		/// TblColorCodes into null.
		/// </summary>
		public TblColorCodes FindByPrimaryKey(int ccid)
		{
			return base.FindByPrimaryKey(ccid) as TblColorCodes;
		}
		
		#region IEnumerable<TblColorCodes> Members

		/// <summary>
		/// Adapts the non-generic enumeration; an element of another type comes out as null.
		/// </summary>
		IEnumerator<TblColorCodes> IEnumerable<TblColorCodes>.GetEnumerator()
		{
			foreach (object entity in (IEnumerable)this)
				yield return entity as TblColorCodes;
		}

		#endregion
		
		private TblColorCodesQuery query;
	}
	

	/// <summary>
	/// Concrete query; the joinAlias constructor names this table instance for use in a join.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class TblColorCodesQuery : esTblColorCodesQuery
	{
		public TblColorCodesQuery()
		{
			
		}

		public TblColorCodesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	}
}
#pragma warning restore 1591
