/*
 * Entity for one drawing-state row, built on the es base classes. It supplies the table metadata
 * and caches a query object that is used for loading. When the entity is deleted from inside a
 * collection, it records a tombstone holding the deleted key and the deletion time, so that a
 * later sync can carry the deletion to the other side. The four overrides in the user region add
 * no hierarchical properties and do nothing before or after a save.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("DrawingStatesEnum ({Id})")]
	public class DrawingStatesEnum : esDrawingStatesEnum
	{
		/// <summary>
		/// Cached query shared by Query, Load and GetDynamicQuery; null means the next access
		/// builds and initializes a new one.
		/// </summary>
		private DrawingStatesEnumQuery query;

		#region Code Inserted by the User
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			
			return props;
		}

		protected override void ApplyPreSaveKeys()
		{
		}

		protected override void ApplyPostSaveKeys()
		{
		}

		protected override void ApplyPostOneSaveKeys()
		{
		}

		#endregion

		public DrawingStatesEnum()
		{
		}

		/// <summary>
		/// Used by the collection to wrap each loaded DataRow.
		/// </summary>
		public DrawingStatesEnum(DataRow row)
			: base(row)
		{
		}

		protected override IMetadata Meta
		{
			get { return DrawingStatesEnumMetadata.Meta(); }
		}

		/// <summary>
		/// Starts a fresh query on each call and caches it as the entity's query, so no old
		/// conditions carry over.
		/// </summary>
		protected override esDrawingStatesEnumQuery GetDynamicQuery()
		{
			this.QueryReset();
			if (this.query == null)
			{
				this.query = new DrawingStatesEnumQuery();
				base.InitQuery(this.query);
			}
			return this.query;
		}

		[BrowsableAttribute( false )]		
		public DrawingStatesEnumQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DrawingStatesEnumQuery();
					base.InitQuery(this.query);
				}
				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;	
		}

		/// <summary>
		/// Replaces any cached query with the caller's, initializes it against this entity and
		/// returns that query's Load result.
		/// </summary>
		public bool Load(DrawingStatesEnumQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}

		public override void MarkAsDeleted()
		{
			// A null Collection means a standalone entity, which gets no tombstone.
			DrawingStatesEnumCollection coll = (DrawingStatesEnumCollection)base.Collection;
			if (coll != null)
			{
				DrawingStatesEnumTombstonesCollection tcoll = coll.GetTombstonesCollection();
				// The lookup runs on a separate collection sharing the cached one's connection, so
				// the cached tombstones and their query are left alone; a tombstone already stored
				// for this Id prevents a second one.
				DrawingStatesEnumTombstonesCollection tombstones = 
					new DrawingStatesEnumTombstonesCollection();
	
				tombstones.es.Connection = tcoll.es.Connection;
				
				DrawingStatesEnumTombstonesQuery q = tombstones.Query;
				q.Where(tombstones.Query.DeletedPK == this.Id);

				if(!tombstones.Query.Load())
				{
					// Added to the collection's cached tombstones, which the collection's Save
					// writes before its rows.
					DrawingStatesEnumTombstones t = tcoll.AddNew();
					t.DeletedDate = DateTime.Now;
					t.DeletedPK = this.Id;

					Console.WriteLine("Added Tombstone");
				}
			}

			base.MarkAsDeleted();
		}
		
	}
}
