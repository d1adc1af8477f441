/*
 * Converts a PermissionValueEnumsTombstones collection into a flat, serializable list of
 * per-entity stubs, and converts the stubs back. Construction copies entities out, including
 * deleted ones, and optionally only the changed ones. GetCollection attaches the stub entities to
 * a new collection the first time it is called.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName="PermissionValueEnumsTombstonesCollectionProxyStub")]
	public class PermissionValueEnumsTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		#region Constructors
		
		protected PermissionValueEnumsTombstonesCollectionProxyStub()
		{
		}
		
		public PermissionValueEnumsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll)
		: this(coll, false, false)
		{
		}
		
		public PermissionValueEnumsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly)
		: this(coll, dirtyRowsOnly, false)
		{
		}

		public override System.Type GetEntityType()
		{
			return typeof(PermissionValueEnumsTombstones);
		}		

		public PermissionValueEnumsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Widening the filter to Deleted makes deleted entities visible to the loop. With
			// dirtyRowsOnly set, Unchanged is toggled off so untouched rows are skipped.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			foreach(PermissionValueEnumsTombstones entity in coll)
			{
				// Each stub receives the dirtyColumnsOnly flag.
				this.Collection.Add(new PermissionValueEnumsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
			// Restores the filter flags changed above.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		#endregion
		
		#region Methods

		public PermissionValueEnumsTombstonesCollection GetCollection()
		{
			// The result is cached, and because _coll is not serialized it is rebuilt from
			// Collection after deserialization.
			if(this._coll == null)
			{
				this._coll = new PermissionValueEnumsTombstonesCollection();
				foreach(PermissionValueEnumsTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			return this._coll;
		}

		#endregion

		[System.NonSerialized]
		private PermissionValueEnumsTombstonesCollection _coll;
		/// <summary>
		/// The serialized content: one stub for each entity the constructor captured.
		/// </summary>
		public List<PermissionValueEnumsTombstonesProxyStub> Collection = new List<PermissionValueEnumsTombstonesProxyStub>();
	}
}
