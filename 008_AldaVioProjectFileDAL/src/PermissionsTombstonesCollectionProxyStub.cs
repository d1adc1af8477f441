using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("PermissionsTombstonesCollectionProxyStub")]
	public class PermissionsTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		protected PermissionsTombstonesCollectionProxyStub()
		{
		}

		[NonSerialized]
		private PermissionsTombstonesCollection _coll;
	
		public List<PermissionsTombstonesProxyStub> Collection = new List<PermissionsTombstonesProxyStub>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PermissionsTombstonesCollectionProxyStub"/> class.
		/// </summary>
		/// <param name="coll">The esEntityCollection to work with.</param>
		public PermissionsTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}
		
		public PermissionsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public override System.Type GetEntityType()
		{
			return typeof(PermissionsTombstones);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PermissionsTombstonesCollectionProxyStub"/> class.
		/// </summary>
		/// <param name="coll">The esEntityCollection to work with.</param>
		/// <param name="dirtyRowsOnly">Only include dirty rows in the values.</param>
		/// <param name="dirtyColumnsOnly">Only include dirty columns in the values.</param>
		public PermissionsTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Temporarily includes deleted rows so their deletions are serialized as well.
			coll.RowStateFilter |= DataViewRowState.Deleted;
	
			if (dirtyRowsOnly)
			{
				// XOR removes Unchanged, assuming the filter included it; it is restored at the
				// end.
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
			
			foreach (PermissionsTombstones obj in coll)
			{					
				this.Collection.Add( new PermissionsTombstonesProxyStub(obj, dirtyColumnsOnly));
			}

			// Restores the caller's filter; this assumes Deleted was not set before, or it gets
			// cleared.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		public PermissionsTombstonesCollection GetCollection()
		{
		    // Built once from the stubs; later changes to Collection are not reflected.
		    if (_coll == null)
		    {														 
                _coll = new PermissionsTombstonesCollection();
			    
			    foreach (PermissionsTombstonesProxyStub stub in Collection)
			    {																	  
				    _coll.AttachEntity(stub.Entity);
				}
			}			
			
			return _coll;
		}			
	}
}
