/*
 * Serializable snapshot of a LockSys collection: the constructor wraps each entity, deleted ones
 * included, in a LockSysProxyStub, and GetCollection rebuilds a LockSysCollection from those stubs
 * after transport.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[XmlType("LockSysCollectionProxyStub")]
	public class LockSysCollectionProxyStub : esEntityCollectionProxyStub
	{
		/// <summary>
		/// Not serialized, so after deserialization it is null until GetCollection rebuilds it.
		/// </summary>
		[NonSerialized]
		private LockSysCollection _coll;
		public List<LockSysProxyStub> Collection = new List<LockSysProxyStub>();

		/// <summary>
		/// Parameterless constructor for serializers; Collection starts empty.
		/// </summary>
		protected LockSysCollectionProxyStub() : base()
		{
		}
		
		public LockSysCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public LockSysCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override Type GetEntityType()
		{
			return typeof(LockSys);
		}
		
		public LockSysCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Example, starting from CurrentRows (Unchanged | Added | ModifiedCurrent): adding
			// Deleted and, for dirtyRowsOnly, toggling Unchanged off gives Added | ModifiedCurrent
			// | Deleted, so only new, changed and deleted rows become stubs.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			
			foreach (LockSys entity in coll)
			{
				this.Collection.Add(new LockSysProxyStub(entity, dirtyColumnsOnly));
			}

			// After the stubs are taken, Deleted is toggled off and, for dirtyRowsOnly, Unchanged
			// is set again.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}

		/// <summary>
		/// Built on the first call by attaching each stub's entity in list order; later calls
		/// return the same collection even if Collection has since changed.
		/// </summary>
		public LockSysCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new LockSysCollection();
				
				foreach (LockSysProxyStub stub in this.Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}	
	}
}
