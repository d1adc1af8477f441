/*
 * Wraps one CableConductors entity for serialization, with one property per column that reads from
 * and writes to the wrapped entity. Ordinary columns read as null when the base class's
 * IncludeColumn rejects them, and the constructor can also set the base dirtyColumnsOnly flag. The
 * PtoPID key skips that check and comes from the original value when the entity is deleted. The
 * entity is held both in this class's typed field and in the base theEntity field, and every
 * assignment sets both together.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("CableConductorsProxyStub")]
	public class CableConductorsProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Kept out of both binary and XML serialization, so only the property values are written.
		/// The Entity getter recreates an empty entity when this field is null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
        [System.CLSCompliant(false)]
        public CableConductors entity;

		/// <summary>
		/// The parameterless constructor, which XmlSerializer needs, starts with a new empty entity
		/// so the property setters have a target when the stub is read back.
		/// </summary>
		public CableConductorsProxyStub()
		{
			theEntity = entity = new CableConductors();
		}
		
        public CableConductorsProxyStub(CableConductors obj)
		{
			theEntity = entity = obj;
		}
		
		/// <summary>
		/// Besides wrapping obj, records the dirtyColumnsOnly choice in the base class field.
		/// </summary>
		public CableConductorsProxyStub(CableConductors obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;		
		}
		
		/// <summary>
		/// Reports the wrapped entity type; the collection stub reports the same type.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(CableConductors);
		}

		/// <summary>
		/// Not checked with IncludeColumn, so the key is always sent. For a deleted entity the
		/// original column value is returned instead of the current one, so the stub of a deleted
		/// row still carries the key that identifies it.
		/// </summary>
		public Guid? PtoPID
		{
			get { if(Entity.es.IsDeleted) return (Guid?)Entity.GetOriginalColumnValue(CableConductorsMetadata.ColumnNames.PtoPID); else return Entity.PtoPID; }
			set	{ Entity.PtoPID = value; }
		}

		public Guid? CableID
		{
			// Returns null when IncludeColumn rejects the column, so the receiver cannot tell an
			// excluded column from a stored null. The setter always writes through without any
			// check. The string, Guid and date columns below follow the same pattern.
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CableID)) return Entity.CableID; else return null; }
			set	{ Entity.CableID = value; }
		}

		public string Conn1
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Conn1)) return Entity.Conn1; else return null; }
			set	{ Entity.Conn1 = value; }
		}

		public string Pin1
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Pin1)) return Entity.Pin1; else return null; }
			set	{ Entity.Pin1 = value; }
		}

		public string Function1
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Function1)) return Entity.Function1; else return null; }
			set	{ Entity.Function1 = value; }
		}

		public string Conn2
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Conn2)) return Entity.Conn2; else return null; }
			set	{ Entity.Conn2 = value; }
		}

		public string Pin2
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Pin2)) return Entity.Pin2; else return null; }
			set	{ Entity.Pin2 = value; }
		}

		public string Function2
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Function2)) return Entity.Function2; else return null; }
			set	{ Entity.Function2 = value; }
		}

		public string CableManu
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CableManu)) return Entity.CableManu; else return null; }
			set	{ Entity.CableManu = value; }
		}

		public string CablePN
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CablePN)) return Entity.CablePN; else return null; }
			set	{ Entity.CablePN = value; }
		}

		public string Conductor
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Conductor)) return Entity.Conductor; else return null; }
			set	{ Entity.Conductor = value; }
		}

		public string ColorCode
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.ColorCode)) return Entity.ColorCode; else return null; }
			set	{ Entity.ColorCode = value; }
		}

		public string PairNumber
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.PairNumber)) return Entity.PairNumber; else return null; }
			set	{ Entity.PairNumber = value; }
		}

		public string PairColorCode
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.PairColorCode)) return Entity.PairColorCode; else return null; }
			set	{ Entity.PairColorCode = value; }
		}

		public string Gauge
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Gauge)) return Entity.Gauge; else return null; }
			set	{ Entity.Gauge = value; }
		}

		public string Notes
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Notes)) return Entity.Notes; else return null; }
			set	{ Entity.Notes = value; }
		}

		public string Conn1JumperedTo
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Conn1JumperedTo)) return Entity.Conn1JumperedTo; else return null; }
			set	{ Entity.Conn1JumperedTo = value; }
		}

		public string Conn2JumperedTo
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.Conn2JumperedTo)) return Entity.Conn2JumperedTo; else return null; }
			set	{ Entity.Conn2JumperedTo = value; }
		}

		public string TerminationMethod1
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.TerminationMethod1)) return Entity.TerminationMethod1; else return null; }
			set	{ Entity.TerminationMethod1 = value; }
		}

		public string TerminationMethod2
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.TerminationMethod2)) return Entity.TerminationMethod2; else return null; }
			set	{ Entity.TerminationMethod2 = value; }
		}

		public string DetailSheet
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.DetailSheet)) return Entity.DetailSheet; else return null; }
			set	{ Entity.DetailSheet = value; }
		}

		public string CreatedBy
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CreatedBy)) return Entity.CreatedBy; else return null; }
			set	{ Entity.CreatedBy = value; }
		}

		public string CurrentProjectRevision
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CurrentProjectRevision)) return Entity.CurrentProjectRevision; else return null; }
			set	{ Entity.CurrentProjectRevision = value; }
		}

		public string User1
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.User1)) return Entity.User1; else return null; }
			set	{ Entity.User1 = value; }
		}

		public string User2
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.User2)) return Entity.User2; else return null; }
			set	{ Entity.User2 = value; }
		}

		public string User3
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.User3)) return Entity.User3; else return null; }
			set	{ Entity.User3 = value; }
		}

		public string User4
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.User4)) return Entity.User4; else return null; }
			set	{ Entity.User4 = value; }
		}

		/// <summary>
		/// Nullable date columns follow the same rule: null means either that the column was
		/// excluded or that it is stored as null.
		/// </summary>
		public DateTime? CreatedOn
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CreatedOn)) return Entity.CreatedOn; else return null; }
			set	{ Entity.CreatedOn = value; }
		}

		public DateTime? ModifiedOn
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.ModifiedOn)) return Entity.ModifiedOn; else return null; }
			set	{ Entity.ModifiedOn = value; }
		}

		public Guid? RepGUID
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.RepGUID)) return Entity.RepGUID; else return null; }
			set	{ Entity.RepGUID = value; }
		}

		public string CableConductorList
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.CableConductorList)) return Entity.CableConductorList; else return null; }
			set	{ Entity.CableConductorList = value; }
		}

		public Guid? WireTagGuid
		{
			get { if(IncludeColumn(CableConductorsMetadata.ColumnNames.WireTagGuid)) return Entity.WireTagGuid; else return null; }
			set	{ Entity.WireTagGuid = value; }
		}
	
		/// <summary>
		/// Same check as the other columns, written out in full; the value is a nullable int.
		/// </summary>
		public Nullable<System.Int32> TotalBundlesInLayer
        { 
			get
			{
				if(this.IncludeColumn(CableConductorsMetadata.ColumnNames.TotalBundlesInLayer))
					return this.Entity.TotalBundlesInLayer;
				else
					return null;
			}
			
			set
			{
				this.Entity.TotalBundlesInLayer = value;
			}
        }

        /// <summary>
        /// Exposes the base row state as a string property, so it is serialized with the column
        /// values and set back into the base when the stub is read.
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
		/// XmlIgnore keeps the entity itself out of XML. Code should use this property rather than
		/// the field, because it creates an empty entity when none is held, so the column
		/// properties never dereference a null entity.
		/// </summary>
		[XmlIgnore]
		public CableConductors Entity
		{
			get
			{
				if(entity == null)
				{
					theEntity = entity = new CableConductors();
				}
				
				return entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set { theEntity = entity =  value; }
		}

	}
}
