/*
 * Maps SettingsValueEnumsTombstones records to EntitySpaces entity and collection types, with
 * serializable wrappers for it and for ProjectSettings. An entity or collection hands out a typed
 * query whose load callback fills it from the result DataTable; primary-key loads use a dynamic
 * WHERE on Id or a stored procedure, chosen by SQL access type. Setters write through base row
 * helpers and raise PropertyChanged when those return true, and the nested esStrings converts each
 * column to and from text. Proxy stubs wrap entities for XML serialization, and collection stubs
 * briefly widen the row-state filter to include deleted rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract collection base; the concrete SettingsValueEnumsTombstonesCollection below supplies
	/// the query, metadata and entity factories.
	/// </summary>
	[Serializable]
	public abstract class esSettingsValueEnumsTombstonesCollection : esEntityCollection
	{
		public esSettingsValueEnumsTombstonesCollection()
		{

		}
	
		protected override string GetCollectionName()
		{
			return "SettingsValueEnumsTombstonesCollection";
		}

		#region Query Logic		
		protected void InitQuery(esSettingsValueEnumsTombstonesQuery query)
		{
			// Routes the query's loaded table to OnQueryLoaded so the rows land in this
			// collection.
			query.OnLoadDelegate = OnQueryLoaded;
			// The query runs on the collection's own connection, so a connection set on the
			// collection carries into every query it hooks.
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected bool OnQueryLoaded(DataTable table)
		{	
			this.PopulateCollection(table);
			// True only when the load left at least one row; an empty result returns false.
			return (this.RowCount > 0) ? true : false;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// A query of any other type becomes null through the as cast.
			this.InitQuery(query as esSettingsValueEnumsTombstonesQuery);
		}
		#endregion
		

		/// <summary>
		/// Returns the base result cast down; a result of another type comes back as null.
		/// </summary>
		virtual public SettingsValueEnumsTombstones DetachEntity(SettingsValueEnumsTombstones entity)
		{
			return base.DetachEntity(entity) as SettingsValueEnumsTombstones;
		}
		
		virtual public SettingsValueEnumsTombstones AttachEntity(SettingsValueEnumsTombstones entity)
		{
			return base.AttachEntity(entity) as SettingsValueEnumsTombstones;
		}
		
		/// <summary>
		/// Takes the concrete collection type, so only collections of this same entity can be
		/// merged through this overload.
		/// </summary>
		virtual public void Combine(SettingsValueEnumsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		new public SettingsValueEnumsTombstones this[int index]
		{
			get
			{
				return base[index] as SettingsValueEnumsTombstones;
			}
		}
		
		override public Type GetEntityType()
		{
			return typeof(SettingsValueEnumsTombstones);
		}
		
	}

	/// <summary>
	/// Single-record entity base holding the Id, DeletedPK and DeletedDate columns.
	/// </summary>
	[Serializable]
	public abstract class esSettingsValueEnumsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		#region Protected Query Method
		
		/// <summary>
		/// Returns null here; LoadByPrimaryKeyDynamic depends on the subclass override below
		/// returning a live query.
		/// </summary>
		protected virtual esSettingsValueEnumsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
		#endregion
		
		public esSettingsValueEnumsTombstones()
		{

		}
	
		public esSettingsValueEnumsTombstones(DataRow row) : base(row)
		{
		
		}
			
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The connection's SqlAccessType picks the path: DynamicSQL builds a WHERE on Id, and
			// any other value loads through the stored procedure named by es.spLoadByPrimaryKey.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id); 
			else
				return LoadByPrimaryKeyStoredProcedure(id);

		}
		
		/// <summary>
		/// Same choice as above, but the access type comes from the caller instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id); 
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esSettingsValueEnumsTombstonesQuery query = this.GetDynamicQuery();
			// Filters on Id equal to the key; Load returns what OnQueryLoaded returns, which
			// throws if more than one row matches.
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named "ID", matching the column that the Id property reads.
			parms.Add("ID",id);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Raised when a property on this object has a new value.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;		
		
		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">Name of the property that changed</param>
		protected void OnPropertyChanged(string propertyName)
		{
			// Checked against null, so a change with no subscribers does nothing beyond the row
			// write.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Applies each key through SetProperty in dictionary order; an unknown name stops the
			// loop with SetProperty's exception after earlier keys were already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row first so a fresh entity can take values before any load.
			if (this.Row == null) this.AddNew();
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);			
			if (col != null)
			{
				// Nulls and strings go through the esStrings converters, so "Id" given as GUID
				// text is parsed, and null for DeletedDate clears that column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "Id":				 this.str.Id = (string)value; break; 							
						case "DeletedPK":				 this.str.DeletedPK = (string)value; break; 							
						case "DeletedDate":				 this.str.DeletedDate = (string)value; break; 							
					}					
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the column
					// exactly; an int given for Id matches no case and is ignored.
					switch (name)
					{
						case "Id":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedPK":
							if (value == null || value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;
						case "DeletedDate":
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							break;
						default:
							break;
					}
				}
			}
			else if (this.Row.Table.Columns.Contains(name))
			{
				// A name with no metadata column but present in the row's table is written
				// straight into the DataRow.
				this.Row[name] = value;
			}
			else
			{
				// Any other name throws, leaving the row as it was for this name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// Reads the "ID" column; the property name and column name differ, which is why
				// SetProperty looks names up by property name.
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemGuid returns true.
				if(base.SetSystemGuid("ID", value))
					this.OnPropertyChanged("Id");
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					this.OnPropertyChanged("DeletedPK");
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					this.OnPropertyChanged("DeletedDate");
			}
		}
		
		/// <summary>
		/// Hidden from property grids; the text view is created lazily on first access and reused
		/// after that.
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
		/// Not serialized, so after deserialization the null check in str builds a new text view.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[NonSerialized]
		private esStrings esstrings = null;
		

		#region Query Logic		
		protected void InitQuery(esSettingsValueEnumsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;		
		}
		
		[DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// PopulateEntity fills this entity from the table; its result is returned once the
			// row-count check passes.
			bool val = this.PopulateEntity(table);

			// An entity holds one record, so a table of two or more rows throws after it has been
			// populated.
			if(this.RowCount > 1)
			{
				throw new Exception("esSettingsValueEnumsTombstones can only hold one record of data");
			}

			return val;
		}		
		#endregion
		
		/// <summary>
		/// Text view of the entity's columns, reading and writing through the typed properties.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSettingsValueEnumsTombstones entity)
			{
				this.entity = entity;
			}		
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A null value reads as String.Empty, so empty text and null both mean no
					// value.
					return (data == null) ? String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					// Null or empty text clears the column; otherwise new Guid parses the text and
					// throws FormatException on text it cannot parse.
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
						entity.Id = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
					
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Nullable<System.Guid>(new System.Guid(value));
				}
			}
					
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// Formatted with DateTime.ToString, which follows the current culture.
					return (data == null) ? String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				// Convert.ToDateTime parses with the current culture, so text from the getter
				// reads back the same only under the same culture.
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
						entity.DeletedDate = new System.Nullable<System.DateTime>(Convert.ToDateTime(value));
				}
			}
			

			private esSettingsValueEnumsTombstones entity;
		}
	}

	/// <summary>
	/// Concrete entity; it adds the metadata and query handling to the base.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("SettingsValueEnumsTombstones ({Id})")]
	public class SettingsValueEnumsTombstones : esSettingsValueEnumsTombstones
	{		
		#region Custom Properties
		
		/// <summary>
		/// Returns an empty list, so no related-entity properties are exposed.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}
		#endregion
		
		#region Custom Methods		
		/// <summary>
		/// These key hooks are empty, so a save copies no keys to or from related rows.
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
		#endregion
		
		public SettingsValueEnumsTombstones()
		{

		}
	
		public SettingsValueEnumsTombstones(DataRow row) : base(row)
		{
		
		}
		
		#region Dynamic Query Support
		
		/// <summary>
		/// Metadata that SetProperty searches with FindByPropertyName.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return SettingsValueEnumsTombstonesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esSettingsValueEnumsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new SettingsValueEnumsTombstonesQuery();
				// Wires the new query's callback and connection to this entity.
				base.InitQuery(query);
			}

			return this.query;
		}
		
		[Browsable(false)]
		public  SettingsValueEnumsTombstonesQuery Query
		{
			get
			{
				// Unlike GetDynamicQuery, this keeps an existing query, so conditions added
				// through Query accumulate until QueryReset.
				if (this.query == null)
				{
					this.query = new SettingsValueEnumsTombstonesQuery();
					base.InitQuery(query);
				}
			
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(SettingsValueEnumsTombstonesQuery query)
		{
			// The caller's query replaces the cached one and is rewired so its results fill this
			// entity; Query then returns it, since the field is no longer null.
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		private SettingsValueEnumsTombstonesQuery query;
		#endregion
	}
	
	/// <summary>
	/// Concrete collection supplying the query, metadata and entity factories that the base needs.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
    [XmlType("SettingsValueEnumsTombstonesCollection")]
	public class SettingsValueEnumsTombstonesCollection : esSettingsValueEnumsTombstonesCollection, IEnumerable<SettingsValueEnumsTombstones>
	{
		public SettingsValueEnumsTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Copies the entity references into a new list in enumeration order; the list does not
		/// follow later changes to the collection.
		/// </summary>
		public static implicit operator List<SettingsValueEnumsTombstones>(SettingsValueEnumsTombstonesCollection coll)
		{
			List<SettingsValueEnumsTombstones> list = new List<SettingsValueEnumsTombstones>();
			
			foreach (SettingsValueEnumsTombstones emp in coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
			
		#region Dynamic Query Support
		
		protected override IMetadata Meta
		{
			get { return SettingsValueEnumsTombstonesMetadata.Meta(); }
		}
			
		protected override esDynamicQuery GetDynamicQuery()
		{
			// The collection keeps its cached query across calls until QueryReset, unlike the
			// entity's GetDynamicQuery.
			if (this.query == null)
			{
				this.query = new SettingsValueEnumsTombstonesQuery();
				base.InitQuery(query);
			}

			return this.query;
		}
		
		[Browsable(false)]
		public  SettingsValueEnumsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SettingsValueEnumsTombstonesQuery();
					base.InitQuery(query);
				}
			
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}

		public bool Load(SettingsValueEnumsTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}
		
		private SettingsValueEnumsTombstonesQuery query;
		#endregion
		
		#region Object Model

		/// <summary>
		/// Factories the base uses when building entities from rows or adding a new one.
		/// </summary>
		protected override esEntity CreateEntityForCollection(DataRow row)
		{
			return new SettingsValueEnumsTombstones(row);
		}
		
		protected override esEntity CreateEntity()
		{
			return new SettingsValueEnumsTombstones();
		}
		
		#endregion
		
		[Browsable(false)]		
		public new SettingsValueEnumsTombstones AddNew()
		{
			// Cast of the entity that CreateEntity makes as SettingsValueEnumsTombstones.
			return this.AddNewEntity() as SettingsValueEnumsTombstones;
		}
		
		public new SettingsValueEnumsTombstones FindByPrimaryKey(System.Guid id)
		{
			return base.FindByPrimaryKey(id) as SettingsValueEnumsTombstones;
		}
		

		#region IEnumerable<SettingsValueEnumsTombstones> Members

		IEnumerator<SettingsValueEnumsTombstones> IEnumerable<SettingsValueEnumsTombstones>.GetEnumerator()
		{
			// Walks the non-generic enumeration and casts each item; an item of another type
			// yields null.
			foreach (object obj in (IEnumerable)this)
			{
				yield return obj as SettingsValueEnumsTombstones;
			}
		}
		#endregion

	}

	/// <summary>
	/// Serializable wrapper that exposes one entity's columns as plain properties.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SettingsValueEnumsTombstonesProxyStub")]
	public class SettingsValueEnumsTombstonesProxyStub : esEntityProxyStub
	{	
		
		public SettingsValueEnumsTombstonesProxyStub()
		{
			// theEntity and entity are set together so that the base and the typed view point at
			// the same object.
			base.theEntity = this.entity = new SettingsValueEnumsTombstones();
		}
		
		public SettingsValueEnumsTombstonesProxyStub(SettingsValueEnumsTombstones obj)
		{
			base.theEntity = this.entity = obj;
		}
		
		public SettingsValueEnumsTombstonesProxyStub(SettingsValueEnumsTombstones obj, Boolean dirtyColumnsOnly)
		{
			base.theEntity = this.entity = obj;
			// Kept for IncludeColumn, which decides whether each non-key column is emitted.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(SettingsValueEnumsTombstones);
		}
		
		#region Entity Properties
		
		public System.Nullable<System.Guid> Id
		{
			get
			{
				// Current values of a deleted DataRow cannot be read, so the key comes from the
				// original version; the key is returned whatever IncludeColumn says.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id;
			}
				
			set
			{
				this.Entity.Id = value;
			}
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// Null when IncludeColumn excludes the column.
				if(this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK;
				else
					return null;
			}
				
			set
			{
				this.Entity.DeletedPK = value;
			}
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if(this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate;
				else
					return null;
			}
				
			set
			{
				this.Entity.DeletedDate = value;
			}
		}
		
		/// <summary>
		/// Carries the row state through serialization.
		/// </summary>
		public string esRowState
		{
			get
			{
				return TheRowState;
			}
			
			set
			{
				TheRowState = value;
			}
		}
		#endregion

		[XmlIgnore]
		public SettingsValueEnumsTombstones Entity
		{
			get
			{
				// The entity field is not serialized, so a deserialized stub creates a fresh
				// entity on first access.
				if(this.entity == null)
				{
					base.theEntity = this.entity = new SettingsValueEnumsTombstones();
				}

				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public SettingsValueEnumsTombstones entity;
	}

	/// <summary>
	/// Serializable wrapper for a whole collection, with one stub per row.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "SettingsValueEnumsTombstonesCollectionProxyStub")]
	public class SettingsValueEnumsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		public List<SettingsValueEnumsTombstonesProxyStub> Collection = new List<SettingsValueEnumsTombstonesProxyStub>();

		protected SettingsValueEnumsTombstonesCollectionProxyStub()
		{

		}
		
		public SettingsValueEnumsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
			
		}
		
		public SettingsValueEnumsTombstonesCollectionProxyStub(esEntityCollection coll, Boolean dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(SettingsValueEnumsTombstones);
		}
		
		public SettingsValueEnumsTombstonesCollectionProxyStub(esEntityCollection coll, Boolean dirtyRowsOnly, Boolean dirtyColumnsOnly)
		{
			// We want to catch deleted rows
			coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Deleted;
			
			// XOR toggles Unchanged; a filter that held Unchanged, Added and ModifiedCurrent, plus
			// the Deleted just added, becomes Added, ModifiedCurrent and Deleted, so only changed
			// rows are wrapped.
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
			}
			
			foreach (SettingsValueEnumsTombstones entity in coll)
			{
				// Each entity is wrapped with the same dirtyColumnsOnly choice.
				this.Collection.Add(new SettingsValueEnumsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Reset this one 
			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;
			// XOR removes Deleted and this puts Unchanged back, which gives the entry filter again
			// when Deleted was clear and Unchanged was set on entry.
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Unchanged;
			}
		}
		
		public SettingsValueEnumsTombstonesCollection GetCollection()
		{
			// Built once from the stubs and cached; the cache is not serialized, so a deserialized
			// stub builds it again on the first call.
			if (this._coll == null)
			{
				this._coll = new SettingsValueEnumsTombstonesCollection();
				
				foreach (SettingsValueEnumsTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
		
		[NonSerialized]
		private SettingsValueEnumsTombstonesCollection _coll;
	}
    /// <summary>
    /// Same wrapper pattern for ProjectSettings, whose key column is SettingD.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ProjectSettingsProxyStub")]
    public class ProjectSettingsProxyStub : esEntityProxyStub
    {

        public ProjectSettingsProxyStub()
        {
            base.theEntity = this.entity = new ProjectSettings();
        }

        public ProjectSettingsProxyStub(ProjectSettings obj)
        {
            base.theEntity = this.entity = obj;
        }

        public ProjectSettingsProxyStub(ProjectSettings obj, Boolean dirtyColumnsOnly)
        {
            base.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        public override Type GetEntityType()
        {
            return typeof(ProjectSettings);
        }

        #region Entity Properties

        public System.Nullable<System.Guid> SettingD
        {
            get
            {
                // For a deleted row, the key is read from the original row version, as in the stub
                // above.
                if (this.Entity.es.IsDeleted)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SettingD");
                else
                    return this.Entity.SettingD;
            }

            set
            {
                this.Entity.SettingD = value;
            }
        }

        public System.String SettingName
        {
            get
            {
                // Non-key columns return null when IncludeColumn excludes them.
                if (this.IncludeColumn("SettingName"))
                    return this.Entity.SettingName;
                else
                    return null;
            }

            set
            {
                this.Entity.SettingName = value;
            }
        }

        public System.String SettingValue
        {
            get
            {
                if (this.IncludeColumn("SettingValue"))
                    return this.Entity.SettingValue;
                else
                    return null;
            }

            set
            {
                this.Entity.SettingValue = value;
            }
        }

        public System.String AllowedValues
        {
            get
            {
                if (this.IncludeColumn("AllowedValues"))
                    return this.Entity.AllowedValues;
                else
                    return null;
            }

            set
            {
                this.Entity.AllowedValues = value;
            }
        }

        public System.String DefaultValue
        {
            get
            {
                if (this.IncludeColumn("DefaultValue"))
                    return this.Entity.DefaultValue;
                else
                    return null;
            }

            set
            {
                this.Entity.DefaultValue = value;
            }
        }

        public System.Nullable<System.DateTime> CreatedOn
        {
            get
            {
                if (this.IncludeColumn("CreatedOn"))
                    return this.Entity.CreatedOn;
                else
                    return null;
            }

            set
            {
                this.Entity.CreatedOn = value;
            }
        }

        public System.Nullable<System.DateTime> ModifiedOn
        {
            get
            {
                if (this.IncludeColumn("ModifiedOn"))
                    return this.Entity.ModifiedOn;
                else
                    return null;
            }

            set
            {
                this.Entity.ModifiedOn = value;
            }
        }

        public System.Nullable<System.Guid> RepGUID
        {
            get
            {
                if (this.IncludeColumn("RepGUID"))
                    return this.Entity.RepGUID;
                else
                    return null;
            }

            set
            {
                this.Entity.RepGUID = value;
            }
        }

        public string esRowState
        {
            get
            {
                return TheRowState;
            }

            set
            {
                TheRowState = value;
            }
        }
        #endregion

        [XmlIgnore]
        public ProjectSettings Entity
        {
            get
            {
                if (this.entity == null)
                {
                    base.theEntity = this.entity = new ProjectSettings();
                }

                return this.entity;
            }

            set { this.theEntity = this.entity = value; }
        }

        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public ProjectSettings entity;
    }

    /// <summary>
    /// Collection wrapper for ProjectSettings, following the same pattern as the one above.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ProjectSettingsCollectionProxyStub")]
    public class ProjectSettingsCollectionProxyStub : esEntityCollectionProxyStub
    {
        public List<ProjectSettingsProxyStub> Collection = new List<ProjectSettingsProxyStub>();

        protected ProjectSettingsCollectionProxyStub()
        {

        }

        public ProjectSettingsCollectionProxyStub(esEntityCollection coll)
            : this(coll, false, false)
        {

        }

        public ProjectSettingsCollectionProxyStub(esEntityCollection coll, Boolean dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

        public override Type GetEntityType()
        {
            return typeof(ProjectSettings);
        }

        public ProjectSettingsCollectionProxyStub(esEntityCollection coll, Boolean dirtyRowsOnly, Boolean dirtyColumnsOnly)
        {
            // We want to catch deleted rows
            coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Deleted;

            // Toggles Unchanged off so only added, modified and deleted rows are wrapped, as in
            // the stub above.
            if (dirtyRowsOnly)
            {
                coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
            }

            foreach (ProjectSettings entity in coll)
            {
                this.Collection.Add(new ProjectSettingsProxyStub(entity, dirtyColumnsOnly));
            }

            // Reset this one 
            coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;
            // Restores Unchanged; the filter matches its entry value under the same conditions as
            // above.
            if (dirtyRowsOnly)
            {
                coll.RowStateFilter = coll.RowStateFilter | DataViewRowState.Unchanged;
            }
        }

        public ProjectSettingsCollection GetCollection()
        {
            // Built once from the stubs and cached; since the cache is not serialized, it is
            // rebuilt after deserialization.
            if (this._coll == null)
            {
                this._coll = new ProjectSettingsCollection();

                foreach (ProjectSettingsProxyStub stub in this.Collection)
                {
                    this._coll.AttachEntity(stub.Entity);
                }
            }

            return this._coll;
        }

        [NonSerialized]
        private ProjectSettingsCollection _coll;
    }
}
