/*
 * Defines EntitySpaces entity, collection and proxy-stub classes for two tombstone tables, each
 * with the columns ID, DeletedPK and DeletedDate. LoadByPrimaryKey picks a dynamic WHERE query or
 * a stored procedure from the SQL access type. The dynamic path gets its query from
 * GetDynamicQuery, which returns null in the abstract base and is overridden by the concrete
 * class. InitQuery wires each query so its loaded DataTable comes back through OnQueryLoaded.
 * Typed properties read and write the underlying DataRow, and the str wrapper exposes the same
 * values as text. The proxy stubs wrap entities and collections for serialization and rebuild them
 * on the far side.
 */
using System;
using System.Collections.Generic;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{

	/// <summary>
	/// Encapsulates the 'DrawingRevisionsTombstones' table
	/// </summary>
	[Serializable]
	public abstract class esDrawingRevisionsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// The field-targeted attribute applies to the event's backing delegate, so subscribers are
		/// not serialized along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanged for one property name and does nothing when no handler is
		/// attached.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region DynamicQuery methods

		/// <summary>
		/// The base returns null, so LoadByPrimaryKeyDynamic works only on a subclass that
		/// overrides this to supply a wired query.
		/// </summary>
		protected virtual esDrawingRevisionsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
			
		#endregion

		#region Constructors
		public esDrawingRevisionsTombstones()
		{
		}

		public esDrawingRevisionsTombstones(DataRow row) : base(row)
		{
		}
		#endregion
				
		#region Static Quick Access methods

		/// <summary>
		/// Any access type other than DynamicSQL takes the stored-procedure path. The result is
		/// whatever the chosen load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Same choice, but the caller's sqlAccessType decides instead of the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		#endregion
		
		#region Static Quick Access Helpers
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// The concrete override resets and creates a fresh query on each call, so this Where
			// clause does not pile onto conditions from an earlier load.
			esDrawingRevisionsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter is named after the ID column, and the procedure name comes from
			// es.spLoadByPrimaryKey.
			parms.Add("ID", id);
			return this.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);			
		}
		#endregion

		#region SetProperties

		/// <summary>
		/// Applies entries one at a time through SetProperty in key order. An unknown key throws
		/// partway through and leaves earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Creates a row on demand, so setting a property on an empty entity works.
			if (this.Row == null) this.AddNew();

			// Looks up by property name (for example "Id"), not by column name ("ID").
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null or string values go through str, which parses the text. Null or "" clears
				// the column, so SetProperty("DeletedDate", "") sets DeletedDate to null.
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
					// Typed values are applied only when the runtime type matches exactly. Passing
					// an int for "Id", for example, changes nothing and raises no error.
					switch (name)
					{
						case "Id":
							if (value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							break;

						case "DeletedPK":
							if (value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;

						case "DeletedDate":
							if (value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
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
				// A name that is neither a mapped property nor a table column is rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		
		#region Properties	
			
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// The property is named Id but reads the column "ID".
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				// PropertyChanged is raised only when SetSystemGuid returns true.
				if(this.SetSystemGuid("ID", value))
				{
					OnPropertyChanged("Id");
				}
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value))
				{
					OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value))
				{
					OnPropertyChanged("DeletedDate");
				}
			}
		}
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created lazily on first use and hidden from property browsers.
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
		/// A text view of the entity's columns. Its setters go through the typed properties, so
		/// change notification still happens.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDrawingRevisionsTombstones entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// Null maps to an empty string, so this getter never returns null.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					if (value == null || value == System.String.Empty)
					{
						entity.Id = null;
					}
					else
					{
						// Guid's string constructor throws on malformed text, so a bad value
						// leaves Id unchanged.
						entity.Id = new System.Guid(value);
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					if (value == null || value == System.String.Empty)
					{
						entity.DeletedPK = null;
					}
					else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					// DateTime.ToString here and Convert.ToDateTime in the setter both use the
					// current culture, so a text round-trip relies on the culture staying the
					// same.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					if (value == null || value == System.String.Empty)
					{
						entity.DeletedDate = null;
					}
					else
					{
						entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
			

			private esDrawingRevisionsTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Gives the query this entity's load callback and connection. Any query must pass through
		/// here before Load so its rows populate this entity.
		/// </summary>
		protected void InitQuery(esDrawingRevisionsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Populates first and checks afterward, so a query that matches two rows throws after
			// the entity has already been filled.
			bool loaded = this.PopulateEntity(table);
					
			if(this.RowCount > 1)
			{
				throw new Exception("esDrawingRevisionsTombstones can only hold one record of data");
			}
			
			return loaded;
		}

		#endregion
		
		/// <summary>
		/// Not serialized; str rebuilds it lazily after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("DrawingRevisionsTombstones ({Id})")]
	public class DrawingRevisionsTombstones : esDrawingRevisionsTombstones
	{
		#region Hierarchical

		/// <summary>
		/// Returns an empty list, so the entity exposes no hierarchical child properties.
		/// </summary>
		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();
			return props;
		}

		/// <summary>
		/// These save hooks do no key propagation before or after a save.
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

		#region Constructors
		public DrawingRevisionsTombstones() : base()
		{}

		public DrawingRevisionsTombstones(DataRow row) : base(row)
		{}
		#endregion

		#region Meta Property

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return DrawingRevisionsTombstonesMetadata.Meta(); }
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Unlike Query, this always discards the cached query first, so each primary-key load
		/// starts from an unfiltered query.
		/// </summary>
		protected override esDrawingRevisionsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new DrawingRevisionsTombstonesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		/// <summary>
		/// Reuses the cached query, so a caller can add conditions over several calls and then
		/// Load.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DrawingRevisionsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingRevisionsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}	

		public  void QueryReset()
		{
			this.query = null;
		}
			

		/// <summary>
		/// Replaces the cached query with the caller's and wires it to this entity before loading,
		/// so a query built elsewhere fills this entity.
		/// </summary>
		public  bool Load(DrawingRevisionsTombstonesQuery query )
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
			

		#endregion
		
		private DrawingRevisionsTombstonesQuery query;
	}
	

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("DrawingRevisionsTombstonesCollection")]
	public class DrawingRevisionsTombstonesCollection : esDrawingRevisionsTombstonesCollection, IEnumerable<DrawingRevisionsTombstones>
	{
		public DrawingRevisionsTombstonesCollection()
		{

		}
		
		/// <summary>
		/// Copies the elements into a new list, so later changes to the collection do not show up
		/// in it. An empty collection gives an empty list.
		/// </summary>
		public static implicit operator List<DrawingRevisionsTombstones>(DrawingRevisionsTombstonesCollection coll)
		{
			List<DrawingRevisionsTombstones> list = new List<DrawingRevisionsTombstones>();
			
			foreach (DrawingRevisionsTombstones emp in (IEnumerable<DrawingRevisionsTombstones>)coll)
			{
				list.Add(emp);
			}
			
			return list;
		}
		
		#region Housekeeping methods
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DrawingRevisionsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Unlike the entity's override, this keeps the cached query and does not reset it.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new DrawingRevisionsTombstonesQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// Factory hooks that make the base collection produce typed DrawingRevisionsTombstones
		/// objects for loaded rows and new items.
		/// </summary>
		protected override EntitySpaces.Core.esEntity CreateEntityForCollection(DataRow row)
		{
			return new DrawingRevisionsTombstones(row);
		}
		
		protected override EntitySpaces.Core.esEntity CreateEntity()
		{
			return new DrawingRevisionsTombstones();
		}
		
		#endregion

					
		#region Query Logic
		[System.ComponentModel.Browsable(false)]
		public DrawingRevisionsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingRevisionsTombstonesQuery();
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public void QueryReset()
		{
			this.query = null;
		}
		
		public bool Load(DrawingRevisionsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		#endregion

		public DrawingRevisionsTombstones AddNew()
		{
			// The as cast yields null if the base returns some other entity type.
			DrawingRevisionsTombstones entity = base.AddNewEntity() as DrawingRevisionsTombstones;
			return entity;
		}

		public DrawingRevisionsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Delegates to the base lookup. The result is null when the base finds nothing or
			// returns a different type.
			return base.FindByPrimaryKey(id) as DrawingRevisionsTombstones;
		}
	
		#region IEnumerable<DrawingRevisionsTombstones> Members

		/// <summary>
		/// Walks the non-generic enumerator. Any element that is not a DrawingRevisionsTombstones
		/// is yielded as null.
		/// </summary>
		IEnumerator<DrawingRevisionsTombstones> IEnumerable<DrawingRevisionsTombstones>.GetEnumerator()
		{
			foreach (object entity in (System.Collections.IEnumerable)this)
				yield return entity as DrawingRevisionsTombstones;
		}

		#endregion
		
		private DrawingRevisionsTombstonesQuery query;
	}
	
	
	/// <summary>
	/// Encapsulates the 'DrawingRevisionsTombstones' table
	/// </summary>

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "DrawingRevisionsTombstonesProxyStub")]
	public class DrawingRevisionsTombstonesProxyStub : EntitySpaces.Core.esEntityProxyStub
	{
		public DrawingRevisionsTombstonesProxyStub()
		{
			// Sets both theEntity and entity, so the base stub and the typed accessors share one
			// object.
			theEntity = this.entity = new DrawingRevisionsTombstones();
		}
		
		public DrawingRevisionsTombstonesProxyStub(DrawingRevisionsTombstones obj)
		{
			theEntity = this.entity = obj;
		}
		
		public DrawingRevisionsTombstonesProxyStub(DrawingRevisionsTombstones obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = (DrawingRevisionsTombstones)obj;
			// Kept for IncludeColumn, which decides which non-key columns the getters report.
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public override Type GetEntityType()
		{
			return typeof(DrawingRevisionsTombstones);
		}		

		#region esDrawingRevisionsTombstones

		public System.Nullable<System.Guid> Id
		{
			get
			{
				// A deleted DataRow's current values cannot be read in ADO.NET, so the key of a
				// deleted entity comes from its original version.
				if (Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");

				return (System.Nullable<System.Guid>)Entity.Id;
			}
			
			set
			{
				Entity.Id = (System.Nullable<System.Guid>)value;
			}
		}
		
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				// When IncludeColumn rejects the column, the getter returns null instead of the
				// value.
				if (IncludeColumn("DeletedPK"))
					return (System.Nullable<System.Guid>)Entity.DeletedPK;
				return null;
			}
			
			set
			{
				Entity.DeletedPK = (System.Nullable<System.Guid>)value;
			}
		}
		
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (IncludeColumn("DeletedDate"))
					return (System.Nullable<System.DateTime>)Entity.DeletedDate;
				return null;
			}
			
			set
			{
				Entity.DeletedDate = (System.Nullable<System.DateTime>)value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public DrawingRevisionsTombstones Entity
		{
			get
			{
				// Lazily creates an empty entity and keeps theEntity in step. This covers a stub
				// created without one, or one whose entity field was not serialized.
				if (this.entity == null)
				{
					theEntity = this.entity = new DrawingRevisionsTombstones();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
		
		/// <summary>
		/// Exposes the base row state as a string, so it travels with the serialized stub.
		/// </summary>
		public string esRowState
		{
			get
			{
				return base.TheRowState;
			}
			
			set
			{
				base.TheRowState = value;
			}
		}

		/// <summary>
		/// Excluded from both binary and XML serialization; values travel through the property
		/// accessors instead.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public DrawingRevisionsTombstones entity;
		#endregion
	}

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "DrawingRevisionsTombstonesCollectionProxyStub")]
	public class DrawingRevisionsTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		/// <summary>
		/// One stub per row; this list is what the collection stub carries.
		/// </summary>
		public List<DrawingRevisionsTombstonesProxyStub> Collection = new List<DrawingRevisionsTombstonesProxyStub>();

		protected DrawingRevisionsTombstonesCollectionProxyStub() : base() { }

		public DrawingRevisionsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll ) : this (coll, false, false)
		{
		}

		public DrawingRevisionsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly ) : this(coll, dirtyRowsOnly, false)
		{
		}
		public override Type GetEntityType()
		{
			return typeof(DrawingRevisionsTombstones);
		}
		
		public DrawingRevisionsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted is added so deleted rows are wrapped too. With dirtyRowsOnly, the XOR
			// removes Unchanged. For example, a CurrentRows filter becomes Added, ModifiedCurrent
			// and Deleted during the loop.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			// Each element is cast to DrawingRevisionsTombstones, so an element of another type
			// throws InvalidCastException.
			foreach (DrawingRevisionsTombstones entity in coll)
			{
				Collection.Add(new DrawingRevisionsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			
			// Toggles the bits back. The filter returns to its prior value only when it held
			// Unchanged and not Deleted beforehand, as CurrentRows does.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		/// Not serialized; GetCollection rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private DrawingRevisionsTombstonesCollection _coll;
		/// <summary>
		/// Builds the collection once from the stubs and caches it, so stubs added to Collection
		/// afterward are not included.
		/// </summary>
		public DrawingRevisionsTombstonesCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new DrawingRevisionsTombstonesCollection();

				foreach (DrawingRevisionsTombstonesProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}		
	}
	
		
		
	/// <summary>
	/// Encapsulates the 'CableConductorsTombstones' table
	/// </summary>
	[Serializable]
	public abstract class esCableConductorsTombstones : esEntity, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// As in the drawing-revision entity, the delegate field is kept out of serialization.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region DynamicQuery methods

		/// <summary>
		/// Returns null here; CableConductorsTombstones overrides it with a fresh wired query for
		/// the dynamic load path.
		/// </summary>
		protected virtual esCableConductorsTombstonesQuery GetDynamicQuery()
		{
			return null;
		}
			
		#endregion

		#region Constructors
		public esCableConductorsTombstones()
		{
		}

		public esCableConductorsTombstones(DataRow row) : base(row)
		{
		}
		#endregion
				
		#region Static Quick Access methods

		/// <summary>
		/// DynamicSQL uses a WHERE query on Id; any other access type calls es.spLoadByPrimaryKey
		/// with an "ID" parameter.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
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

		#endregion
		
		#region Static Quick Access Helpers
		
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			esCableConductorsTombstonesQuery query = this.GetDynamicQuery();
			query.Where(query.Id == id);
			return query.Load();
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("ID", id);
			return this.Load(EntitySpaces.Interfaces.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);			
		}
		#endregion

		#region SetProperties

		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Adds a row first if none exists, then looks up the property name in the metadata.
			if (this.Row == null) this.AddNew();

			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null or text goes through str, where null or "" clears the column and other text
				// is parsed. Typed values must match Guid or DateTime exactly or are ignored.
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
							if (value.GetType().ToString() == "System.Guid")
								this.Id = (System.Nullable<System.Guid>)value;
							break;

						case "DeletedPK":
							if (value.GetType().ToString() == "System.Guid")
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							break;

						case "DeletedDate":
							if (value.GetType().ToString() == "System.DateTime")
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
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

		#endregion
		
		#region Properties	
			
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// Reads the "ID" column; the setter raises PropertyChanged only when SetSystemGuid
				// reports a change.
				return this.GetSystemGuid("ID");
			}
			
			set
			{
				if(this.SetSystemGuid("ID", value))
				{
					OnPropertyChanged("Id");
				}
			}
		}
		
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return this.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(this.SetSystemGuid("DeletedPK", value))
				{
					OnPropertyChanged("DeletedPK");
				}
			}
		}
		
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return this.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(this.SetSystemDateTime("DeletedDate", value))
				{
					OnPropertyChanged("DeletedDate");
				}
			}
		}
		
		#endregion

		#region String Properties

		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Lazily created once per entity instance and rebuilt after deserialization, since
				// the backing field is not serialized.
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
			public esStrings(esCableConductorsTombstones entity)
			{
				this.entity = entity;
			}
			
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// An empty string stands for a null Guid here, and the setter maps "" back to
					// null.
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					if (value == null || value == System.String.Empty)
					{
						entity.Id = null;
					}
					else
					{
						entity.Id = new System.Guid(value);
					}
				}
			}
			
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.Guid>)data).ToString();
				}
				
				set
				{
					if (value == null || value == System.String.Empty)
					{
						entity.DeletedPK = null;
					}
					else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
			}
			
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return (data == null) ? System.String.Empty : ((System.Nullable<System.DateTime>)data).ToString();
				}
				
				set
				{
					if (value == null || value == System.String.Empty)
					{
						entity.DeletedDate = null;
					}
					else
					{
						// Parsed with the current culture; text that does not parse throws and
						// leaves DeletedDate unchanged.
						entity.DeletedDate = Convert.ToDateTime(value);
					}
				}
			}
			

			private esCableConductorsTombstones entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Wires the query to this entity's OnQueryLoaded and connection before any load.
		/// </summary>
		protected void InitQuery(esCableConductorsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntity)this).Connection;
		}
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected bool OnQueryLoaded(DataTable table)
		{
			// Populates, then throws if more than one row arrived.
			bool loaded = this.PopulateEntity(table);
					
			if(this.RowCount > 1)
			{
				throw new Exception("esCableConductorsTombstones can only hold one record of data");
			}
			
			return loaded;
		}

		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("CableConductorsTombstones ({Id})")]
	public class CableConductorsTombstones : esCableConductorsTombstones
	{
		#region Hierarchical

		protected override List<EntitySpaces.Core.esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();
			return props;
		}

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

		#region Constructors
		public CableConductorsTombstones() : base()
		{}

		public CableConductorsTombstones(DataRow row) : base(row)
		{}
		#endregion

		#region Meta Property

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return CableConductorsTombstonesMetadata.Meta(); }
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Resets before building, so each primary-key load uses a new query rather than the one
		/// held by Query.
		/// </summary>
		protected override esCableConductorsTombstonesQuery GetDynamicQuery()
		{
			this.QueryReset();
			if(this.query == null)
			{
				this.query = new CableConductorsTombstonesQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		/// <summary>
		/// Lazily creates and wires a query that persists until QueryReset or Load replaces it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public CableConductorsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CableConductorsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}	

		public  void QueryReset()
		{
			this.query = null;
		}
			

		/// <summary>
		/// Adopts and wires the caller's query, then loads it through the Query property.
		/// </summary>
		public  bool Load(CableConductorsTombstonesQuery query )
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
			

		#endregion
		
		private CableConductorsTombstonesQuery query;
	}
	

	/// <summary>
	/// Typed base collection that the concrete CableConductorsTombstonesCollection builds on.
	/// </summary>
	[Serializable]
	public abstract class esCableConductorsTombstonesCollection : esEntityCollection
	{
		public esCableConductorsTombstonesCollection()
		{

		}
		
		/// <summary>
		/// The fixed collection name reported to the framework.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "CableConductorsTombstonesCollection";
		}
		

		#region Query Logic
		protected void InitQuery(esCableConductorsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			query.es.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// Fills the collection from the table and reports whether at least one row was loaded. An
		/// empty result returns false.
		/// </summary>
		protected bool OnQueryLoaded(DataTable table)
		{
			this.PopulateCollection(table);
			return (this.RowCount > 0) ? true : false;
		}
		
		/// <summary>
		/// The base passes its dynamic queries here for wiring. A query of another type becomes
		/// null through the as cast.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query) 
		{ 
			this.InitQuery(query as esCableConductorsTombstonesQuery); 
		}
		#endregion
			
		
		/// <summary>
		/// Typed wrappers over the base detach and attach. Each returns null if the base hands back
		/// something other than a CableConductorsTombstones.
		/// </summary>
		public virtual CableConductorsTombstones DetachEntity(CableConductorsTombstones entity)
		{
			return base.DetachEntity(entity) as CableConductorsTombstones;
		}
		
		public virtual CableConductorsTombstones AttachEntity(CableConductorsTombstones entity)
		{
			return base.AttachEntity(entity) as CableConductorsTombstones;
		}
		
		/// <summary>
		/// Delegates to the base Combine.
		/// </summary>
		public virtual void Combine(CableConductorsTombstonesCollection collection)
		{
			base.Combine(collection);
		}
		
		/// <summary>
		/// Hides the base indexer with a read-only typed one. An element of another type comes back
		/// as null.
		/// </summary>
		new public CableConductorsTombstones this[int index]
		{
			get
			{
				return base[index] as CableConductorsTombstones;
			}
		}
		
		/// <summary>
		/// Tells the framework which entity type this collection holds.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(CableConductorsTombstones);
		}
	}
	
	
		
}
