/*
 * Carries an InputsCollection across serialization as a list of InputsProxyStub wrappers. The
 * constructors snapshot the source collection, including deleted rows and optionally only changed
 * rows or columns. GetCollection rebuilds the collection once by attaching each stub's entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "InputsCollectionProxyStub")]
	public class InputsCollectionProxyStub : esEntityCollectionProxyStub
	{
		#region Constructors

		/// <summary>
		/// Not serialized; GetCollection rebuilds it on first call after deserialization.
		/// </summary>
		[NonSerialized]
		private InputsCollection _coll;
		public List<InputsProxyStub> Collection = new List<InputsProxyStub>();

		protected InputsCollectionProxyStub()
		{

		}

		public InputsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll) : this(coll, false, false)
		{

		}

		public InputsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{

		}

		public override System.Type GetEntityType()
		{
			return typeof(Inputs);
		}

		/// <summary>
		/// The row-state filter is widened to include deleted rows and, with dirtyRowsOnly,
		/// narrowed to drop unchanged ones. The two XOR/OR steps after the loop undo those changes
		/// on the source collection.
		/// </summary>
		public InputsCollectionProxyStub(EntitySpaces.Core.esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter ^= DataViewRowState.Unchanged;

			foreach (Inputs obj in coll)
			{
				this.Collection.Add(new InputsProxyStub(obj, dirtyColumnsOnly));
			}

			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
				coll.RowStateFilter |= DataViewRowState.Unchanged;
		}
		#endregion
		
		public InputsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new InputsCollection();
				
				foreach (InputsProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}

			return this._coll;
		}
	}
}
