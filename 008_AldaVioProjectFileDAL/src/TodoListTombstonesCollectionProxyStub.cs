using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("TodoListTombstonesCollectionProxyStub")]
	public class TodoListTombstonesCollectionProxyStub : EntitySpaces.Core.esEntityCollectionProxyStub
	{
		#region Protected Constructor
		
		protected TodoListTombstonesCollectionProxyStub()
		{
		}
		
		public TodoListTombstonesCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
		{

		}
		
		public TodoListTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{

		}		
		
		public override Type GetEntityType()
		{
			return typeof(TodoListTombstones);
		}
		
		public TodoListTombstonesCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Adding Deleted lets deletions travel with the stub; with dirtyRowsOnly the XOR then
			// drops Unchanged, so Unchanged|Added|ModifiedCurrent becomes
			// Added|ModifiedCurrent|Deleted.
			coll.RowStateFilter |= DataViewRowState.Deleted;
			
			if ( dirtyRowsOnly )
			{
				coll.RowStateFilter ^= DataViewRowState.Unchanged;
			}
						
			foreach (TodoListTombstones entity in coll)
			{
				this.Collection.Add(new TodoListTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
								
			// Toggles the same flags back so the caller's collection returns to its earlier filter
			// once the stubs are built.
			coll.RowStateFilter ^= DataViewRowState.Deleted;
			
			if ( dirtyRowsOnly )
			{
				coll.RowStateFilter |= DataViewRowState.Unchanged;
			}

		}
		#endregion	
		
		#region Public Method
		
		public TodoListTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new TodoListTombstonesCollection();
				
				foreach(TodoListTombstonesProxyStub entityStub in this.Collection)
				{
					this._coll.AttachEntity( entityStub.Entity );
				}
			}
					
			return this._coll;
		}
		#endregion	
		
		#region Public Properties

		[NonSerialized]
		private TodoListTombstonesCollection _coll;

		public List<TodoListTombstonesProxyStub>
				Collection = new List<TodoListTombstonesProxyStub>();

		#endregion	
	}
}
