/*
 * Describes one name-format table to the EntitySpaces framework and lets it travel between tiers.
 * esSysNameFormatMasterQuery exposes each column as a typed query item.
 * SysNameFormatMasterProxyStub wraps a single SysNameFormatMaster entity so it can be written as
 * XML. SysNameFormatMasterCollectionProxyStub turns a collection into a list of such stubs, and
 * GetCollection reattaches the stubs' entities into a new collection. The collection constructor
 * changes the source collection's RowStateFilter while it copies, then changes it back before
 * returning.
 */
using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.Common;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Each property returns a new esQueryItem bound to this query, pairing a column name from
	/// SysNameFormatMasterMetadata with its esSystemType so conditions can be built on typed
	/// columns.
	/// </summary>
	[Serializable]
	abstract public class esSysNameFormatMasterQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return SysNameFormatMasterMetadata.Meta(); }
		}

		public esQueryItem FormatGUID
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.FormatGUID, esSystemType.Guid); }
		}

		public esQueryItem FormatName
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.FormatName, esSystemType.String); }
		}

		public esQueryItem FormatDescription
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.FormatDescription, esSystemType.String); }
		}

		public esQueryItem FormatMaskSimple
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.FormatMaskSimple, esSystemType.String); }
		}

		public esQueryItem FormatMaskComplex
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.FormatMaskComplex, esSystemType.String); }
		}

		public esQueryItem SelectedFormat
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.SelectedFormat, esSystemType.Boolean); }
		}

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, SysNameFormatMasterMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}

	}

	[Serializable]
	[DebuggerDisplay("LastQuery = {es.LastQuery}")]
	public class SysNameFormatMasterQuery : esSysNameFormatMasterQuery
	{
		public SysNameFormatMasterQuery() : base() {}
		/// <summary>
		/// The alias is set on the query's es settings, so this query can take part in a join under
		/// that name.
		/// </summary>
		public SysNameFormatMasterQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
	}

	/// <summary>
	/// Serializable wrapper around one entity; the base stub and this class each keep a reference,
	/// and the constructors set both to the same object.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="SysNameFormatMasterProxyStub")]
	public class SysNameFormatMasterProxyStub : esEntityProxyStub
	{
	    public SysNameFormatMasterProxyStub()
	    {
	        this.theEntity = this.entity = new SysNameFormatMaster();
	    }

	    public SysNameFormatMasterProxyStub(SysNameFormatMaster obj)
	    {
	        this.theEntity = this.entity = obj;
	    }
	    
	    /// <summary>
	    /// dirtyColumnsOnly is stored on the base stub, beside the entity reference.
	    /// </summary>
	    public SysNameFormatMasterProxyStub(SysNameFormatMaster obj, bool dirtyColumnsOnly)
	    {
	        this.theEntity = this.entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly;
	    }

		public override Type GetEntityType()
		{
			return typeof(SysNameFormatMaster);
		}

		#region Proxy Properties 

		/// <summary>
		/// Unlike the other proxy properties, the key is not filtered by IncludeColumn; for a
		/// deleted entity it is read from the original column value, so a deleted row still carries
		/// its key.
		/// </summary>
		public Nullable<System.Guid> FormatGUID
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (Guid?)this.Entity.GetOriginalColumnValue("FormatGUID");
				else
					return this.Entity.FormatGUID;
			}
		    set { this.Entity.FormatGUID = value; }
		}

		public System.String FormatName
		{
			get
			{
				// When IncludeColumn rejects the column the getter returns null, so an excluded
				// column and a null value look the same to the serializer.
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.FormatName))
		            return this.Entity.FormatName;
		        else
		            return null;
			}

		    set { this.Entity.FormatName = value; }
		}

		public System.String FormatDescription
		{
			get
			{
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.FormatDescription))
		            return this.Entity.FormatDescription;
		        else
		            return null;
			}

		    set { this.Entity.FormatDescription = value; }
		}

		public System.String FormatMaskSimple
		{
			get
			{
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.FormatMaskSimple))
		            return this.Entity.FormatMaskSimple;
		        else
		            return null;
			}

		    set { this.Entity.FormatMaskSimple = value; }
		}

		public System.String FormatMaskComplex
		{
			get
			{
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.FormatMaskComplex))
		            return this.Entity.FormatMaskComplex;
		        else
		            return null;
			}

		    set { this.Entity.FormatMaskComplex = value; }
		}

		public Nullable<System.Boolean> SelectedFormat
		{
			get
			{
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.SelectedFormat))
		            return this.Entity.SelectedFormat;
		        else
		            return null;
			}

		    set { this.Entity.SelectedFormat = value; }
		}

		public Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.CreatedOn))
		            return this.Entity.CreatedOn;
		        else
		            return null;
			}

		    set { this.Entity.CreatedOn = value; }
		}

		public Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(IncludeColumn(SysNameFormatMasterMetadata.ColumnNames.ModifiedOn))
		            return this.Entity.ModifiedOn;
		        else
		            return null;
			}

		    set { this.Entity.ModifiedOn = value; }
		}

		
		/// <summary>
		/// Hidden from XML because the proxy properties above already carry the entity's data.
		/// </summary>
		[XmlIgnore]
		public SysNameFormatMaster Entity
		{
			get
			{
				
				// Creates an empty entity on first access, e.g. after XML deserialization used the
				// parameterless path and left the field null, so the proxy setters always have a
				// target.
				if(this.entity == null)
					this.theEntity = this.entity = new SysNameFormatMaster();
					
	        	return this.entity; 
	        }
			
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
			        
		}

		/// <summary>
		/// Carries the row state through serialization by passing straight to the base stub's
		/// TheRowState.
		/// </summary>
		public string esRowState
		{
		    get { return base.TheRowState; }
		    set { base.TheRowState = value; }
		}
		#endregion

		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public SysNameFormatMaster entity;
	}

	/// <summary>
	/// Only the public Collection list is serialized; _coll is rebuilt on demand by GetCollection.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="SysNameFormatMasterCollectionProxyStub")]
	public class SysNameFormatMasterCollectionProxyStub : esEntityCollectionProxyStub
	{
	    [NonSerialized]
	    private SysNameFormatMasterCollection _coll;
	    public List<SysNameFormatMasterProxyStub> Collection = new List<SysNameFormatMasterProxyStub>();
	    
	    protected SysNameFormatMasterCollectionProxyStub() {}

	    public SysNameFormatMasterCollectionProxyStub(esEntityCollection coll)
	        : this(coll, false, false)
	    {
	    }

	    public SysNameFormatMasterCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
	        : this(coll, dirtyRowsOnly, false)
	    {
	    }

	    public override Type GetEntityType()
	    {
	        return typeof(SysNameFormatMaster);
	    }

	    /// <summary>
	    /// With a filter of CurrentRows (Unchanged|Added|ModifiedCurrent) and dirtyRowsOnly true,
	    /// the filter becomes Added|ModifiedCurrent|Deleted during the loop, so only changed and
	    /// deleted entities are wrapped. The two steps after the loop turn it back into
	    /// CurrentRows.
	    /// </summary>
	    public SysNameFormatMasterCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
	    {
	        coll.RowStateFilter |= DataViewRowState.Deleted;

	        if (dirtyRowsOnly)
	            coll.RowStateFilter ^= DataViewRowState.Unchanged;

	        foreach (SysNameFormatMaster e in coll)
	        {
	            this.Collection.Add(new SysNameFormatMasterProxyStub(e, dirtyColumnsOnly));
	        }

	        // Toggles Deleted and, if needed, Unchanged back so the caller's collection keeps the
	        // filter it had before.
	        coll.RowStateFilter ^= DataViewRowState.Deleted;

	        if (dirtyRowsOnly)
	            coll.RowStateFilter |= DataViewRowState.Unchanged;
	    }

	    /// <summary>
	    /// Builds the collection once, attaching each stub's Entity in list order; later calls
	    /// return the cached instance even if Collection has changed since.
	    /// </summary>
	    public SysNameFormatMasterCollection GetCollection()
	    {
	        if (this._coll == null)
	        {
	            this._coll = new SysNameFormatMasterCollection();

	            foreach (SysNameFormatMasterProxyStub p in this.Collection)
	            {
	                this._coll.AttachEntity(p.Entity);
	            }
	        }
	        return this._coll;
	    }
	}
}
