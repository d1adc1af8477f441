/*
 * Wraps one NamedPaths entity in a serializable object whose public properties read from and write
 * to that entity column by column. Most getters return null when the base IncludeColumn check
 * rejects their column, so a partial stub can be produced. The key and timestamp getters skip that
 * check and read original values for deleted rows, so a deleted record still carries them. The
 * setters write straight into the wrapped entity, which Entity creates on demand when none is
 * attached. The typed entity field and the base theEntity are always assigned together.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;

/// <summary>
/// Serves as a strongly typed implementation of an esEntityProxStub.
/// This allows serialization of NamedPaths entities corectly implementing any
/// custom serialization present in NamedPaths.
/// </summary>
namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType("NamedPathsProxyStub")]
    public class NamedPathsProxyStub : esEntityProxyStub
    {
        /// <summary>
        /// This typed field mirrors the base theEntity; every constructor and the Entity setter
        /// assign both together, so they refer to the same object. It is excluded from binary and
        /// XML serialization, and the column properties carry the data instead.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
        public NamedPaths entity;

        public NamedPathsProxyStub() : 
            base()
        { 
            this.theEntity = this.entity = new NamedPaths(); 
        }

        public NamedPathsProxyStub(NamedPaths obj) : 
            base()
        { 
            this.theEntity = this.entity = obj; 
        }

        /// <summary>
        /// Besides wrapping the entity, this constructor stores dirtyColumnsOnly on the base class;
        /// the column getters below consult the base IncludeColumn check.
        /// </summary>
        public NamedPathsProxyStub(NamedPaths obj, bool dirtyColumnsOnly) : base() { this.theEntity = this.entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly; }

        
		public override Type GetEntityType() 
		{ 
			return typeof(NamedPaths); 
		}

        /// <summary> 
        /// Maps to NamedPaths.NamedPathGUID (Key)
        /// </summary>
        public System.Guid? NamedPathGUID
        {
            get
            {
                // The key ignores IncludeColumn, and for a deleted row it comes from the original
                // column value, so a deleted record still serializes with its key.
                return this.Entity.es.IsDeleted ? 
                    (System.Guid?)this.Entity.GetOriginalColumnValue(NamedPathsMetadata.ColumnNames.NamedPathGUID) 
                        : this.Entity.NamedPathGUID;
            }
            // A null value clears the key on the entity instead of calling .Value on it.
            set	{ if(value != null) this.Entity.NamedPathGUID = value.Value; else this.Entity.NamedPathGUID = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.NamedPath
        /// </summary>
        public System.String NamedPath
        {
            get
            {
                // When IncludeColumn rejects the column, the getter returns null rather than the
                // entity value. The same pattern holds for every column getter except
                // NamedPathGUID and SSMATimeStamp.
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.NamedPath) ? 
                    this.Entity.NamedPath : null;
            }
            set	{ this.Entity.NamedPath = value; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.PathLength
        /// </summary>
        public System.Int32? PathLength
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.PathLength) ? 
                    this.Entity.PathLength : null;
            }
            // Nullable setters like this one pass a null straight through and unwrap any other
            // value, so a deserialized null clears the column.
            set	{ if(value != null) this.Entity.PathLength = value.Value; else this.Entity.PathLength = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.PathLengthValue
        /// </summary>
        public System.String PathLengthValue
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.PathLengthValue) ? 
                    this.Entity.PathLengthValue : null;
            }
            set	{ this.Entity.PathLengthValue = value; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.SlopFactor
        /// </summary>
        public System.Double? SlopFactor
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.SlopFactor) ? 
                    this.Entity.SlopFactor : null;
            }
            set	{ if(value != null) this.Entity.SlopFactor = value.Value; else this.Entity.SlopFactor = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.End1EntryPosition
        /// </summary>
        public System.String End1EntryPosition
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.End1EntryPosition) ? 
                    this.Entity.End1EntryPosition : null;
            }
            set	{ this.Entity.End1EntryPosition = value; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.End2EntryPosition
        /// </summary>
        public System.String End2EntryPosition
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.End2EntryPosition) ? 
                    this.Entity.End2EntryPosition : null;
            }
            set	{ this.Entity.End2EntryPosition = value; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.ServiceLoopLength
        /// </summary>
        public System.Int32? ServiceLoopLength
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.ServiceLoopLength) ? 
                    this.Entity.ServiceLoopLength : null;
            }
            set	{ if(value != null) this.Entity.ServiceLoopLength = value.Value; else this.Entity.ServiceLoopLength = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.End1RackSpaces
        /// </summary>
        public System.Int32? End1RackSpaces
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.End1RackSpaces) ? 
                    this.Entity.End1RackSpaces : null;
            }
            set	{ if(value != null) this.Entity.End1RackSpaces = value.Value; else this.Entity.End1RackSpaces = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.End2RackSpaces
        /// </summary>
        public System.Int32? End2RackSpaces
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.End2RackSpaces) ? 
                    this.Entity.End2RackSpaces : null;
            }
            set	{ if(value != null) this.Entity.End2RackSpaces = value.Value; else this.Entity.End2RackSpaces = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.SSMA_TimeStamp
        /// </summary>
        public System.Byte[] SSMATimeStamp
        {
            get
            {
                // Like the key, the timestamp bytes ignore IncludeColumn and use the original
                // value for deleted rows.
                return this.Entity.es.IsDeleted ? 
                    (System.Byte[])this.Entity.GetOriginalColumnValue(NamedPathsMetadata.ColumnNames.SSMATimeStamp) 
                        : this.Entity.SSMATimeStamp;
            }
            set	{ this.Entity.SSMATimeStamp = value; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.CreatedOn
        /// </summary>
        public System.DateTime? CreatedOn
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.CreatedOn) ? 
                    this.Entity.CreatedOn : null;
            }
            set	{ if(value != null) this.Entity.CreatedOn = value.Value; else this.Entity.CreatedOn = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.ModifiedOn
        /// </summary>
        public System.DateTime? ModifiedOn
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.ModifiedOn) ? 
                    this.Entity.ModifiedOn : null;
            }
            set	{ if(value != null) this.Entity.ModifiedOn = value.Value; else this.Entity.ModifiedOn = null; }
        }
	
        /// <summary> 
        /// Maps to NamedPaths.RepGUID
        /// </summary>
        public System.Guid? RepGUID
        {
            get
            {
                return this.IncludeColumn(NamedPathsMetadata.ColumnNames.RepGUID) ? 
                    this.Entity.RepGUID : null;
            }
            set	{ if(value != null) this.Entity.RepGUID = value.Value; else this.Entity.RepGUID = null; }
        }
	
    
	
	   	
						        
		/// <summary>
		/// Exposes the base TheRowState as a public string property, so the row state is written
		/// and read along with the columns.
		/// </summary>
		public System.String esRowState 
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
        /// Used internally by EntitySpaces.
        /// </summary>
        [XmlIgnore]
        public NamedPaths Entity
        {
            get
            {
                // The entity field is not serialized, so after binary deserialization it is null;
                // the first access then creates an empty NamedPaths for the setters to fill.
                if (this.entity == null)
                    this.theEntity = this.entity = new NamedPaths();

                return this.entity;    
            }
            set	{ this.theEntity = this.entity = value; }
        }
    }
}
