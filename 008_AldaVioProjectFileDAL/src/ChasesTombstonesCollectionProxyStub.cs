/*
 * Serializable snapshot of a ChasesTombstonesCollection, held as a list of
 * ChasesTombstonesProxyStub items. GetCollection turns the snapshot back into a collection by
 * attaching each wrapped entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "ChasesTombstonesCollectionProxyStub")]
	public class ChasesTombstonesCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors

		protected ChasesTombstonesCollectionProxyStub() { }
		
		public ChasesTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{
		}

		public ChasesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		override public Type GetEntityType()
		{
			return typeof(ChasesTombstones);
		}
		
		/// <summary>
		/// The row filter is widened with Deleted so that deletions are captured, and with
		/// dirtyRowsOnly the Unchanged bit is toggled off. For example, a filter of CurrentRows
		/// becomes Added|ModifiedCurrent|Deleted. After the loop the same bits are toggled back.
		/// </summary>
		public ChasesTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Unchanged;
			}
			
			foreach (ChasesTombstones entity in coll)
			{
				this.Collection.Add(new ChasesTombstonesProxyStub(entity, dirtyColumnsOnly));
			}

			coll.RowStateFilter = coll.RowStateFilter ^ DataViewRowState.Deleted;
			if(dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		/// The collection is built once and cached. Because _coll is not serialized, a deserialized
		/// stub rebuilds it from Collection.
		/// </summary>
		public ChasesTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new ChasesTombstonesCollection();
				foreach (ChasesTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
		
		[NonSerialized]
		private ChasesTombstonesCollection _coll;

		/// <summary>
		/// The serialized payload: one stub per captured row.
		/// </summary>
		public List<ChasesTombstonesProxyStub> Collection = new List<ChasesTombstonesProxyStub>();

		#endregion
	}
}
