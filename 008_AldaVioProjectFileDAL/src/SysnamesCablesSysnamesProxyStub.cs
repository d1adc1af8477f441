/*
 * Serializable wrapper that carries one SysnamesCablesSysnames entity across the remoting
 * boundary, built the same way as the tombstone stub. Its properties forward to the wrapped
 * entity, which is held both in entity and in the base stub's theEntity. The first four columns
 * read original values when the row is deleted. Every later column is sent only when IncludeColumn
 * reports it included, and as null otherwise.
 */
#region Using directives

using System;
using System.Xml;
using System.Xml.Serialization;

using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	// This class is only used by the Web Remoting version of EntitySpaces
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlType(TypeName="SysnamesCablesSysnamesProxyStub")]
	public class SysnamesCablesSysnamesProxyStub : esEntityProxyStub
	{
		/// <summary>
		/// This field is excluded from both binary and XML serialization; code reads it through
		/// Entity, which recreates it when it is null.
		/// </summary>
		[System.NonSerialized()]
        [System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public SysnamesCablesSysnames entity;

		public SysnamesCablesSysnamesProxyStub()
		{
			// XmlSerializer needs a public parameterless constructor, so deserialized property
			// values are written through the setters into this fresh entity.
			this.theEntity = this.entity = new SysnamesCablesSysnames();
		}
		
		public SysnamesCablesSysnamesProxyStub(SysnamesCablesSysnames obj)
		{
			this.theEntity = this.entity = obj;
		}

		public SysnamesCablesSysnamesProxyStub(SysnamesCablesSysnames obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
            // The collection stub's three-argument constructor passes its dirtyColumnsOnly flag
            // here for each entity it wraps.
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

        public override Type GetEntityType()
        {
            return typeof(SysnamesCablesSysnames);
        }
            
		public System.Nullable<System.Guid> SysCabSysGUID
		{
			get
			{
                // ADO.NET does not allow reading the current value of a deleted DataRow, so a
                // deleted row reports the original value and its key stays readable.
                if(this.Entity.es.IsDeleted == true)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SysCabSysGUID");
                else
					return this.Entity.SysCabSysGUID;
			}
			
		    set
		    {
				this.Entity.SysCabSysGUID = value;
			}
		}

		public System.String FigureHandle
		{
			get
			{
                // The same deleted-row rule as the key applies here, and the getter does not call
                // IncludeColumn.
                if(this.Entity.es.IsDeleted == true)
                    return (System.String)this.Entity.GetOriginalColumnValue("FigureHandle");
                else
					return this.Entity.FigureHandle;
			}
			
		    set
		    {
				this.Entity.FigureHandle = value;
			}
		}

		public System.Nullable<System.Guid> CableID
		{
			get
			{
                if(this.Entity.es.IsDeleted == true)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("CableID");
                else
					return this.Entity.CableID;
			}
			
		    set
		    {
				this.Entity.CableID = value;
			}
		}

		public System.Nullable<System.Guid> SysNameID
		{
			get
			{
                if(this.Entity.es.IsDeleted == true)
                    return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SysNameID");
                else
					return this.Entity.SysNameID;
			}
			
		    set
		    {
				this.Entity.SysNameID = value;
			}
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				// Unlike the four columns above, this column and every later one is sent only when
				// IncludeColumn reports it included, and as null otherwise.
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return default(System.Nullable<System.DateTime>);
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
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return default(System.Nullable<System.DateTime>);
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
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return default(System.Nullable<System.Guid>);
			}
			
		    set
		    {
				this.Entity.RepGUID = value;
			}
		}

		public System.String CableNumber
		{
			get
			{
				// When excluded, string columns return null rather than an empty string, matching
				// the null default used for the nullable value-type columns.
				if(this.IncludeColumn("CableNumber"))
					return this.Entity.CableNumber;
				else
					return null;
			}
			
		    set
		    {
				this.Entity.CableNumber = value;
			}
		}

		public System.String DrawingName
		{
			get
			{
				if(this.IncludeColumn("DrawingName"))
					return this.Entity.DrawingName;
				else
					return null;
			}
			
		    set
		    {
				this.Entity.DrawingName = value;
			}
		}

		public System.String SrcSys
		{
			get
			{
				if(this.IncludeColumn("SrcSys"))
					return this.Entity.SrcSys;
				else
					return null;
			}
			
		    set
		    {
				this.Entity.SrcSys = value;
			}
		}

		public System.String SrcPin
		{
			get
			{
				if(this.IncludeColumn("SrcPin"))
					return this.Entity.SrcPin;
				else
					return null;
			}
			
		    set
		    {
				this.Entity.SrcPin = value;
			}
		}

		public System.String DestSys
		{
			get
			{
				if(this.IncludeColumn("DestSys"))
					return this.Entity.DestSys;
				else
					return null;
			}
			
		    set
		    {
				this.Entity.DestSys = value;
			}
		}

		public System.String DestPin
		{
			get
			{
				if(this.IncludeColumn("DestPin"))
					return this.Entity.DestPin;
				else
					return null;
			}
			
		    set
		    {
				this.Entity.DestPin = value;
			}
		}

		// This property is only used by the Web Remoting version of EntitySpaces
		public System.String esRowState
		{
			get
			{
				// Exposes the base stub's TheRowState as a public string property so that the row
				// state is serialized with the columns.
				return this.TheRowState;
			}
			
			set
			{
				this.TheRowState = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public SysnamesCablesSysnames Entity
		{
			get
			{
				// A null entity, as after Entity was set to null or the one-argument constructor
				// got null, is replaced with a blank one so the setters always have a target.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new SysnamesCablesSysnames();
				}
				
				return this.entity;
			}
			
			// Both fields are updated so the base stub and this class see one entity.
			set
			{
				this.theEntity = this.entity = value;
			}
		}
	}
}
