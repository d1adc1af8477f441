/*
 * Single-row PreferencesTombstones entity that fills in what esPreferencesTombstones leaves
 * abstract. Meta tells the framework to read column definitions from
 * PreferencesTombstonesMetadata. A PreferencesTombstonesQuery is created on first need by either
 * GetDynamicQuery or Query, bound to this entity by InitQuery, and then cached. Primary-key loads
 * and caller-built filters therefore run through the same query object until QueryReset drops it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.GlobalDataAccess;

namespace AldaVio.GlobalDataAccess
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("PreferencesTombstones ({Id})")]
	public class PreferencesTombstones : esPreferencesTombstones
	{
		#region GetHierarchicalProperties

		/// <summary>
		/// An empty list means this entity exposes no related objects as hierarchical properties.
		/// </summary>
		override protected List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			return props;
		}

		#endregion
		
		#region SaveHierarchical

		/// <summary>
		/// Left empty, like the two overrides after it, so saving moves no keys between this row
		/// and related objects.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
		}

		override protected void ApplyPostSaveKeys()
		{
		}

		override protected void ApplyPostOneSaveKeys()
		{
		}

		#endregion
		
		#region Constructors

		public PreferencesTombstones()
		{
		}

		public PreferencesTombstones(DataRow row)
			: base(row)
		{
		}
		#endregion

		#region Static Quick Access Methods
	
		#endregion
				
		#region Query Logic
		
		override protected IMetadata Meta
		{
			get { return PreferencesTombstonesMetadata.Meta(); }
		}
		
		override protected esPreferencesTombstonesQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new PreferencesTombstonesQuery();
				base.InitQuery(this.query);
			}
			return this.query;
		}
		
		#endregion
		
		#region Linq to ESQL
	

		#endregion	
		
		#region Static Pass-Throughs
		#endregion

		#region Public Properties	
	
		[BrowsableAttribute(false)]
		public PreferencesTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PreferencesTombstonesQuery();
					base.InitQuery(this.query);
				}
	
				return this.query;
			}
		}
		
		/// <summary>
		/// Clears the cached query; the next use of Query or GetDynamicQuery builds and binds a
		/// fresh one.
		/// </summary>
		public void QueryReset()
		{
			this.query = null;
		}
		
		/// <summary>
		/// Installs the caller's query in place of the cached one and binds it before loading. A
		/// null query fails inside InitQuery.
		/// </summary>
		public bool Load(PreferencesTombstonesQuery query)
		{
			this.query = query;
			base.InitQuery(this.query);
			return this.Query.Load();
		}		
		
		#endregion		
		
		#region Private Methods
		#endregion		
			
		#region Private Members
		PreferencesTombstonesQuery query;
		#endregion
	}
}
