using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "DrawingStatesEnumCollectionProxyStub")]
	public class DrawingStatesEnumCollectionProxyStub : esEntityCollectionProxyStub
	{
		[NonSerialized]
		private DrawingStatesEnumCollection _coll;

		public List<DrawingStatesEnumProxyStub > Collection = new List<DrawingStatesEnumProxyStub>();

		protected DrawingStatesEnumCollectionProxyStub()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DrawingStatesEnumCollectionProxyStub"/> class.
		/// </summary>
		/// <param name="coll">Collection.</param>
		public DrawingStatesEnumCollectionProxyStub(esEntityCollection coll)
			: this(coll, false, false)
		{
			
		}

		/// <summary>
		/// Initializes the internal collection
		/// </summary>
		public DrawingStatesEnumCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
			
		}

		/// <summary>
		/// Gets type of entity
		/// </summary>
		public override Type GetEntityType()
		{
			return typeof(DrawingStatesEnum);
		}


		/// <summary>
		/// Initializes the internal collection with addition arguments
		/// </summary>
		public DrawingStatesEnumCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Deleted rows are shown while the stubs are built, so deletions travel with the
			// collection.
			coll.RowStateFilter |= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				// XOR removes Unchanged, which leaves only the added, modified and deleted rows.
				// This assumes Unchanged was already set in the filter.
				coll.RowStateFilter ^= System.Data.DataViewRowState.Unchanged;
			}

			foreach (DrawingStatesEnum entity in coll)
			{
				Collection.Add(new DrawingStatesEnumProxyStub(entity, dirtyColumnsOnly));
			}

			// Toggles the filter back. This restores the caller's filter only if Deleted was not
			// set before the constructor ran.
			coll.RowStateFilter ^= DataViewRowState.Deleted;

			if (dirtyRowsOnly)
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}
		}
		
		/// <summary>
		/// Gets the inner DrawingStatesEnumCollection, if necessary creates one
		/// </summary>
		public DrawingStatesEnumCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new DrawingStatesEnumCollection();
				
				foreach (DrawingStatesEnumProxyStub p in this.Collection)
				{
					_coll.AttachEntity(p.Entity);
				}
			}
			
			return _coll;
		}
	}
}
