using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as a ProxyStub for the LockCablesTombstonesCollection collection.
	/// </summary>
	[Serializable]
	[XmlType("LockCablesTombstonesCollectionProxyStub")]
	public class LockCablesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesCollectionProxyStub class.
		/// </summary>
		protected LockCablesTombstonesCollectionProxyStub()
		{
			
		}
		
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesCollectionProxyStub class.
		/// </summary>
		public LockCablesTombstonesCollectionProxyStub(esEntityCollection coll)
			 : this(coll, false, false)
		{
			
		}
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesCollectionProxyStub class.
		/// </summary>
		public LockCablesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			 : this(coll, dirtyRowsOnly, false)
		{
			
		}
		/// <summary>
		/// Used internally to get the entity's type.
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(LockCablesTombstones);
		}	
		
		/// <summary>
		/// Initializes a new instance of the LockCablesTombstonesCollectionProxyStub class.
		/// </summary>
		public LockCablesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			
			// Deleted rows are added to the filter so that deletions are carried in the stub as
			// well.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				// XOR removes Unchanged, leaving only added, modified and deleted rows; this
				// assumes Unchanged was in the filter beforehand.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			foreach (LockCablesTombstones obj in coll)
			{
				this.Collection.Add(new LockCablesTombstonesProxyStub(obj, dirtyColumnsOnly));
			}
			
			// The filter is restored after the copy; the XOR assumes Deleted was not set before
			// the constructor ran.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}	
		}
		#endregion
		
		/// <summary>
		/// Returns the typed entity collection.
		/// </summary>
		public LockCablesTombstonesCollection GetCollection()
		{
			// The typed collection is rebuilt lazily from the stubs and cached; later changes to
			// the stub list are not picked up.
			if(this._coll == null)
			{
				this._coll = new LockCablesTombstonesCollection();
				foreach (LockCablesTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
		
		/// <summary>
		/// The proxy stubs of the collection's entities.
		/// <remarks>Holds the actual data.</remarks>
		/// </summary>
		public List< LockCablesTombstonesProxyStub > Collection = new List< LockCablesTombstonesProxyStub >();
		/// <summary>
		/// Collection typed to the proper collection type - NonSerialized.
		/// </summary>
		[NonSerialized]
		private LockCablesTombstonesCollection _coll;
		
	}
}
