/*
 * Wraps one DiscrepancyReport entity for serialization, with one property per column that reads
 * from and writes to the wrapped entity. Ordinary columns read as null when the base class's
 * IncludeColumn rejects them. The DiscrepGUID key is never checked and, for a deleted entity,
 * comes from the original value. The typed entity field and the base theEntity field are always
 * assigned together.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("DiscrepancyReportProxyStub")]
	public class DiscrepancyReportProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// Not serialized in either format; Entity recreates an empty entity if this field is null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
        [System.CLSCompliant(false)]
        public DiscrepancyReport entity;

		public DiscrepancyReportProxyStub()
		{
			theEntity = entity = new DiscrepancyReport();
		}
		
        public DiscrepancyReportProxyStub(DiscrepancyReport obj)
		{
			theEntity = entity = obj;
		}
		
		public DiscrepancyReportProxyStub(DiscrepancyReport obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;		
		}
		
		public override Type GetEntityType()
		{
			return typeof(DiscrepancyReport);
		}

		/// <summary>
		/// Always returned, regardless of IncludeColumn. A deleted entity yields its original key
		/// value, so the stub of a deleted row still carries its key.
		/// </summary>
		public Guid? DiscrepGUID
		{
			get { if(Entity.es.IsDeleted) return (Guid?)Entity.GetOriginalColumnValue(DiscrepancyReportMetadata.ColumnNames.DiscrepGUID); else return Entity.DiscrepGUID; }
			set	{ Entity.DiscrepGUID = value; }
		}

		public string Category
		{
			// Null here can mean either an excluded column or a stored null, while setters always
			// write through. The other columns work the same way.
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.Category)) return Entity.Category; else return null; }
			set	{ Entity.Category = value; }
		}

		public string SysName
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.SysName)) return Entity.SysName; else return null; }
			set	{ Entity.SysName = value; }
		}

		public string Port
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.Port)) return Entity.Port; else return null; }
			set	{ Entity.Port = value; }
		}

		public string PortType
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.PortType)) return Entity.PortType; else return null; }
			set	{ Entity.PortType = value; }
		}

		public string Description
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.Description)) return Entity.Description; else return null; }
			set	{ Entity.Description = value; }
		}

		public string CableNo
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.CableNo)) return Entity.CableNo; else return null; }
			set	{ Entity.CableNo = value; }
		}

		public DateTime? CreatedOn
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.CreatedOn)) return Entity.CreatedOn; else return null; }
			set	{ Entity.CreatedOn = value; }
		}

		public DateTime? ModifiedOn
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.ModifiedOn)) return Entity.ModifiedOn; else return null; }
			set	{ Entity.ModifiedOn = value; }
		}

		public Guid? RepGUID
		{
			get { if(IncludeColumn(DiscrepancyReportMetadata.ColumnNames.RepGUID)) return Entity.RepGUID; else return null; }
			set	{ Entity.RepGUID = value; }
		}

        /// <summary>
        /// Carries the base row state as a string so it is serialized along with the column values.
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
		/// Use this property instead of the field; it supplies an empty entity when none is held.
		/// </summary>
		[XmlIgnore]
		public DiscrepancyReport Entity
		{
			get
			{
				if(entity == null)
				{
					theEntity = entity = new DiscrepancyReport();
				}
				
				return entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set { theEntity = entity =  value; }
		}

	}
}
