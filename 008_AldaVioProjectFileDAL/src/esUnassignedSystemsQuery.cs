/*
 * Column handles for querying unassigned systems. Each property builds a new esQueryItem bound to
 * this query, with the column name and its type (Guid, String or DateTime), and Meta supplies
 * UnassignedSystemsMetadata. UnassignedSystemsQuery derives from this abstract class.
 */
using System;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedSystemsQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return UnassignedSystemsMetadata.Meta(); }
		}
		
		#region QueryItem
		
		/// <summary>
		/// A new item is created on every access, so two reads of the same property give separate
		/// objects naming the same column.
		/// </summary>
		public esQueryItem SysNameGUID
		{
			get { return new esQueryItem(this, "SysNameGUID", esSystemType.Guid); }
		}

        public esQueryItem FKDrawing
        {
            get { return new esQueryItem(this, "FKDrawing", esSystemType.Guid); }
        }


        public esQueryItem FigureHandle
        {
            get { return new esQueryItem(this, "FigureHandle", esSystemType.String); }
        }

        public esQueryItem Manufacturer
        {
            get { return new esQueryItem(this, "Manufacturer", esSystemType.String); }
        }

        public esQueryItem EquipmentName
        {
            get { return new esQueryItem(this, "EquipmentName", esSystemType.String); }
        }

        public esQueryItem EntityType
        {
            get { return new esQueryItem(this, "EntityType", esSystemType.String); }
        }

        public esQueryItem CurrentProjectRevision
        {
            get { return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String); }
        }
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		}	


        public esQueryItem FigureID
        {
            get { return new esQueryItem(this, "FigureID", esSystemType.Guid); }
        }
		
		#endregion
		
	}
}
