/*
 * Concrete entity for one location row, keyed by RoomID. It supplies the table metadata and keeps
 * one cached TblLocationQuery. That query is created on demand or handed in through Load, and is
 * always wired through InitQuery so loaded rows fill this entity. The save-key hooks are empty,
 * and no hierarchical child properties are exposed.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;


namespace AldaVio.OldProject.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("TblLocation ({RoomID})")]
	public class TblLocation : esTblLocation
	{
		#region edit logic

		/// <summary>
		/// Returns an empty list, so this entity reports no child collections or references.
		/// </summary>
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

		public TblLocation()
		{
		}

		public TblLocation(DataRow row)
			: base(row)
		{
		}

		#region Protected/Private Methods

		override protected IMetadata Meta
		{
			get
			{
				return TblLocationMetadata.Meta();
			}
		}
		#endregion
		#region Query Logic
		private TblLocationQuery query;
		
		/// <summary>
		/// Shares the query field with the Query property. LoadByPrimaryKeyDynamic and callers
		/// therefore work on the same instance until QueryReset clears it.
		/// </summary>
		protected override esTblLocationQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TblLocationQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}

		[System.ComponentModel.Browsable(false)]
		public TblLocationQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new TblLocationQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public void QueryReset()
		{
			this.query = null;
		}


		/// <summary>
		/// Replaces any cached query with the caller's query. InitQuery runs first so the load
		/// reports back through OnQueryLoaded into this entity, using this entity's connection.
		/// </summary>
		public bool Load(TblLocationQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}


		#endregion

	}
}
