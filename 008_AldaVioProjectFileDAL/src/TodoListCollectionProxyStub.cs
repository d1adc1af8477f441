using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;



namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType(TypeName="TodoListCollectionProxyStub")]
	public class TodoListCollectionProxyStub : esEntityCollectionProxyStub
	{
        #region Private Member Variables
        [NonSerialized]
        private TodoListCollection _coll;
        public List<TodoListProxyStub> Collection = new List<TodoListProxyStub>();		
		#endregion	
    
        #region Constructors
        protected TodoListCollectionProxyStub()
        {
        }
        
        public TodoListCollectionProxyStub(esEntityCollection coll) : this(coll, false, false)
        {
        }

        public TodoListCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
        {
        }

        #region esGetEntityType
		public override System.Type GetEntityType()
		{
			return typeof(TodoList);
		}
		#endregion	

        public TodoListCollectionProxyStub(esEntityCollection coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
        {
            // Deleted rows are included so deletions travel with the stubs. With dirtyRowsOnly, a
            // collection holding one unchanged, one modified and one deleted row yields stubs for
            // the last two.
            coll.RowStateFilter |= DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                // ^= toggles the Unchanged bit, so this removes unchanged rows only when the
                // filter held that bit.
                coll.RowStateFilter ^= DataViewRowState.Unchanged;
            }

            foreach (TodoList entity in coll)
            {
                this.Collection.Add(new TodoListProxyStub(entity, dirtyColumnsOnly));
            }

            // These toggles undo the earlier changes. The filter ends as it began when it held
            // Unchanged and not Deleted.
            coll.RowStateFilter ^= DataViewRowState.Deleted;

            if (dirtyRowsOnly)
            {
                coll.RowStateFilter |= DataViewRowState.Unchanged;
            }
            
        }
        #endregion
        
        #region Public Method
        public TodoListCollection GetCollection()
        {
			// Built once and then cached, so stubs added to Collection afterwards are not
			// attached.
			if (this._coll == null)
			{
				this._coll = new TodoListCollection();
				foreach (TodoListProxyStub entityStub in this.Collection) 
				{ 
					this._coll.AttachEntity(entityStub.Entity); 
				}
			}
	        
            return this._coll;
        }
		#endregion
	}
}
