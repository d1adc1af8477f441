using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy provides after the fact type safety for the serializer.
	/// Since there's no way to do partial class methods in a separate file.
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatDetailTombstonesProxyStub")]
	public class SysNameFormatDetailTombstonesProxyStub : esEntityProxyStub
	{		
		// entity created within the constructor		 
		[NonSerialized]
		[CLSCompliant(false)]
		[XmlIgnore]
		public SysNameFormatDetailTombstones entity;
		
		/// <summary>
		/// Parameterless form used by the XML serializer; it starts with an empty entity for
		/// setters to fill.
		/// </summary>
		public SysNameFormatDetailTombstonesProxyStub() : base()
		{
			theEntity = this.entity = new SysNameFormatDetailTombstones();
		}
		
		public SysNameFormatDetailTombstonesProxyStub(SysNameFormatDetailTombstones obj) : base()
		{
			theEntity = this.entity = obj;
		}
		
		public SysNameFormatDetailTombstonesProxyStub(SysNameFormatDetailTombstones obj, bool dirtyColumnsOnly) : base()
		{
			theEntity = this.entity = obj; this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		
		
		public override Type GetEntityType()
		{
            return typeof(SysNameFormatDetailTombstones);
		}
		 
		public Guid? Id
		{
            // A deleted row's current values are not readable, so the original key is returned and
            // is always emitted.
            get { if( Entity.es.IsDeleted) return (Guid?)Entity.GetOriginalColumnValue(SysNameFormatDetailTombstonesMetadata.ColumnNames.Id); else return Entity.Id; }
			set	{ Entity.Id = value; }
		}
		
		public Guid? DeletedPK
		{
            // Returns null when dirty-columns mode excludes this column, even if the entity holds
            // a value.
            get { if( IncludeColumn(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedPK)) return Entity.DeletedPK; else return null;}
			set	{ Entity.DeletedPK = value; }
		}
		
		public DateTime? DeletedDate
		{
            get { if( IncludeColumn(SysNameFormatDetailTombstonesMetadata.ColumnNames.DeletedDate)) return Entity.DeletedDate; else return null;}
			set	{ Entity.DeletedDate = value; }
		}
		
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		
		[XmlIgnore]
		public SysNameFormatDetailTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					theEntity = this.entity = new SysNameFormatDetailTombstones();
				}
				
				return this.entity;
			}
			
			set
			{
				// Both fields are updated so the base stub and this class see one entity.
				this.theEntity = this.entity = value;
			}
		}
	}
} // namespace
