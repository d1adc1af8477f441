/*
 * Abstract query base bound to the drawing-state metadata that exposes each column as a typed
 * query item. Every property access builds a new item naming the database column, so Id maps to
 * the column "ID".
 */
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingStatesEnumQuery : esDynamicQuery
	{
		override protected IMetadata Meta
		{
			get { return DrawingStatesEnumMetadata.Meta(); }
		}
		
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
	
		public esQueryItem Value
		{
			get { return new esQueryItem(this, "Value", esSystemType.String); }
		} 
	
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
	
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
	
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
	}
}
