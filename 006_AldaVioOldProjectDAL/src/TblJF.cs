using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.OldProject.DAL;

namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblJF ({Jfid})")]
	public class TblJF : esTblJF
	{
		/// <summary>
		/// Cached child collection; it stays null until first accessed and is cleared by assigning
		/// null.
		/// </summary>
		private TblJFRowColCollection _TblJFRowColCollectionByJfid;
		
		#region TblJFRowColCollectionByJfid - Zero To Many
		
		[XmlIgnore]
		public TblJFRowColCollection TblJFRowColCollectionByJfid
		{
			get
			{
				// On first access the collection is created on this entity's connection name and
				// registered to be saved after this entity.
				if (_TblJFRowColCollectionByJfid == null)
				{				
					_TblJFRowColCollectionByJfid = new TblJFRowColCollection();
					_TblJFRowColCollectionByJfid.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TblJFRowColCollectionByJfid", _TblJFRowColCollectionByJfid);
				
					// An entity without a key gets an empty collection; nothing is loaded and no
					// foreign-key value is set up.
					if (this.Jfid.HasValue)
					{
						_TblJFRowColCollectionByJfid.Query.Where(_TblJFRowColCollectionByJfid.Query.Jfid == this.Jfid);
						_TblJFRowColCollectionByJfid.Query.Load();

						// Auto-hookup Foreign Keys
						_TblJFRowColCollectionByJfid.fks.Add(TblJFRowColMetadata.ColumnNames.Jfid, this.Jfid);
					}
				}

				return _TblJFRowColCollectionByJfid;
			}
			
			set
			{
				// Only null is accepted. It drops the cached collection and its post-save
				// registration, so the next get builds and loads it again.
				if (value != null)
					throw new Exception("'value' Must be null");
				
				if (_TblJFRowColCollectionByJfid != null) 
				{ 
					this.RemovePostSave("TblJFRowColCollectionByJfid"); 
					_TblJFRowColCollectionByJfid = null;
					
				} 
			} 			
		}
		#endregion
		
		
		#region Housekeeping methods
		
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "TblJFRowColCollectionByJfid", typeof(TblJFRowColCollection), new TblJFRowCol()));
			
			return props;
		}
		
		/// <summary>
		/// Called during Save() and on exit of the using() code block for Transactions
		/// via the implementation of the IDisposable interface on the esEntity class.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
		}
		
		/// <summary>
		/// Called during Save() and on exit of the using() code block for Transactions
		/// via the implementation of the IDisposable interface on the esEntity class.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			// After this entity saves, newly added child rows get its Jfid as it stands after the
			// save. Rows that were loaded, not added, keep their existing value.
			if(_TblJFRowColCollectionByJfid != null)
			{
				foreach(TblJFRowCol obj in _TblJFRowColCollectionByJfid)
				{
					if(obj.es.IsAdded)
					{
						obj.Jfid = this.Jfid;
					}
				}
			}
		}
		
		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		protected override void ApplyPostOneSaveKeys()
		{
		}
		#endregion
		
		
		
		public TblJF()
		{
		}

		public TblJF(DataRow row) : base(row)
		{
		}
		
		#region Query Logic
		protected override IMetadata Meta
		{
			get { return  TblJFMetadata.Meta(); }
		}
			
		override protected esTblJFQuery GetDynamicQuery()
		{
			// The query is created once and reused until QueryReset clears it.
			if (query == null)
			{
				query = new TblJFQuery();
				InitQuery(query);
			}
			
			return query;
		}

		/// <summary>
		/// ForFill Only. For internal EntitySpaces use only.
		/// </summary>
		[BrowsableAttribute( false )]
		public TblJFQuery Query 
		{
			get
			{
				if (query == null)
				{
					query = new TblJFQuery();
					InitQuery(query);
				}

				return query;
			}
		}
		
		/// <summary>
		/// used internally by EntitySpaces
		/// </summary>
		public void QueryReset()
		{
			query = null;
		}
		
		/// <summary>
		/// Convenience method provided so a query is not needed.
		/// </summary>		
		public bool Load(TblJFQuery query)
		{
			// The supplied query replaces the cached one and is wired to this entity before it
			// loads.
			this.query = query;
			
			InitQuery(this.query);
			return Query.Load();
		}

		#endregion
		
		private TblJFQuery query;
	}
}
