/*
 * Wraps one PreferencesTombstones entity as a serializable object whose public properties mirror
 * its columns and its row state. Reads go through Entity, which creates an empty entity when none
 * is set. A deserializer using the parameterless constructor therefore fills a new entity through
 * the setters.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[XmlType("PreferencesTombstonesProxyStub")]
	public class PreferencesTombstonesProxyStub : esEntityProxyStub
	{
		[NonSerializedAttribute]
		[XmlIgnoreAttribute]		
		[CLSCompliant(false)]
		public PreferencesTombstones entity = null;
		
		public PreferencesTombstonesProxyStub()
		{
			this.theEntity = this.entity = new PreferencesTombstones();
		}

		public PreferencesTombstonesProxyStub(PreferencesTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}		
		
		public PreferencesTombstonesProxyStub(PreferencesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public override System.Type GetEntityType()
		{
			return typeof(PreferencesTombstones);
		}
	
		public System.Guid? Id
		{
			// A deleted DataRow has no current version to read. For deleted entities, the key is
			// taken from the original value of the ID column instead.
			get	{ return this.Entity.es.IsDeleted ? (System.Guid?)this.Entity.GetOriginalColumnValue("ID") : this.Entity.Id; }
			set	{ this.Entity.Id = value; }
		}
	
		public System.Guid? DeletedPK
		{
			get 
			{
				// Yields null instead of the value whenever IncludeColumn returns false for
				// DeletedPK; DeletedDate below follows the same rule.
				return this.IncludeColumn("DeletedPK") ? this.Entity.DeletedPK : null;
			}
		
			set { this.Entity.DeletedPK = value; }
		}
	
		public System.DateTime? DeletedDate
		{
			get 
			{
				return this.IncludeColumn("DeletedDate") ? this.Entity.DeletedDate : null;
			}
		
			set { this.Entity.DeletedDate = value; }
		}

		/// <summary>
		/// Carries the row state as a string kept by the base class, so it travels with the stub.
		/// </summary>
		public string esRowState
		{
			get { return base.TheRowState; }
			set { base.TheRowState = value; }
		}
		
		[XmlIgnore]
		public PreferencesTombstones Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new PreferencesTombstones();
					
				return this.entity as PreferencesTombstones;
			}
			
			set { this.entity = value; }
		}
	}
}
