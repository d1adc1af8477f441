/*
 * Exposes every column of the Cables table as a typed esQueryItem, so callers can build
 * EntitySpaces dynamic queries (filters, selects, ordering, joins) against it without writing
 * column names by hand. The Meta override hands the esDynamicQuery base the table's metadata from
 * CablesMetadata. Every property pairs a column name from CablesMetadata.ColumnNames with an
 * esSystemType. Each read creates a fresh item bound to this query instance. The class is
 * abstract, so callers create CablesQuery, optionally with a join alias.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable so a query built from this type can be serialized by the standard .NET
	/// formatters; since it is abstract, the instance is always a subclass such as CablesQuery.
	/// </summary>
	[Serializable]
	abstract public class esCablesQuery : esDynamicQuery
	{
		/// <summary>
		/// The esDynamicQuery base reads its table and column metadata through this override; each
		/// call returns whatever CablesMetadata.Meta() yields, so the table name and the column
		/// names used by the items below come from one place.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return CablesMetadata.Meta(); }
		}

		#region QueryItems

		/// <summary>
		/// Each getter builds a new esQueryItem on every access, passing this query, the column
		/// name and the value type; reading CableGUID twice gives two distinct objects naming the
		/// same column, so holding on to one is not required.
		/// </summary>
		public esQueryItem CableGUID
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableGUID, esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Declared Int32, one of only two integer items along with Length; most other items in
		/// this class are declared String, and the declared type is the only thing that differs
		/// between otherwise identical getters.
		/// </summary>
		public esQueryItem CableID
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableID, esSystemType.Int32); }
		} 
		
		public esQueryItem CableTypeManu
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableTypeManu, esSystemType.String); }
		} 
		
		public esQueryItem CableType
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableType, esSystemType.String); }
		} 
		
		public esQueryItem CableNoPrefix
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableNoPrefix, esSystemType.String); }
		} 
		
		public esQueryItem CableMask
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableMask, esSystemType.String); }
		} 
		
		public esQueryItem CableNo
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableNo, esSystemType.String); }
		} 
		
		public esQueryItem CableNoSuffix
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableNoSuffix, esSystemType.String); }
		} 
		
		/// <summary>
		/// Source and destination columns come in parallel pairs (SRCSys/DestSys, SRCPin/DestPin,
		/// SRCLoc/DestLoc, SRCConn/DestConn, SRCAlias/DSTAlias, SRCDescription/DestDescription,
		/// SRCMachineName/DestMachineName, SRCPath/DestPath); each side is its own String item, so
		/// a condition on one end says nothing about the other.
		/// </summary>
		public esQueryItem SRCSys
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCSys, esSystemType.String); }
		} 
		
		public esQueryItem DestSys
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestSys, esSystemType.String); }
		} 
		
		public esQueryItem SRCPin
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCPin, esSystemType.String); }
		} 
		
		public esQueryItem DestPin
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestPin, esSystemType.String); }
		} 
		
		public esQueryItem SRCLoc
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCLoc, esSystemType.String); }
		} 
		
		public esQueryItem DestLoc
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestLoc, esSystemType.String); }
		} 
		
		public esQueryItem SRCConn
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCConn, esSystemType.String); }
		} 
		
		public esQueryItem DestConn
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestConn, esSystemType.String); }
		} 
		
		public esQueryItem Integrator
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Integrator, esSystemType.String); }
		} 
		
		public esQueryItem Sheet
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Sheet, esSystemType.String); }
		} 
		
		public esQueryItem SRCAlias
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCAlias, esSystemType.String); }
		} 
		
		public esQueryItem DSTAlias
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DSTAlias, esSystemType.String); }
		} 
		
		/// <summary>
		/// One of four Boolean items, together with MultiCore, AvailableCores and IsModified;
		/// comparison values for these are typed as Boolean rather than text.
		/// </summary>
		public esQueryItem Available
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Available, esSystemType.Boolean); }
		} 
		
		public esQueryItem SignalType
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SignalType, esSystemType.String); }
		} 
		
		/// <summary>
		/// Length is declared Int32, while SegmentLenth, FullLenth, OverShoot and StdCatLenInMeter
		/// are declared String; for example, with ordinal text ordering a String value "10" sorts
		/// before "9", whereas as Int32 values 10 is greater than 9.
		/// </summary>
		public esQueryItem Length
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Length, esSystemType.Int32); }
		} 
		
		public esQueryItem ReplacedBY
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.ReplacedBY, esSystemType.String); }
		} 
		
		public esQueryItem MultiCore
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.MultiCore, esSystemType.Boolean); }
		} 
		
		public esQueryItem AvailableCores
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.AvailableCores, esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// Four DateTime items exist: DateOriginated, DateModified, CreatedOn and ModifiedOn; they
		/// map to separate columns, so a date filter must name the specific column it means.
		/// </summary>
		public esQueryItem DateOriginated
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DateOriginated, esSystemType.DateTime); }
		} 
		
		public esQueryItem DateModified
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DateModified, esSystemType.DateTime); }
		} 
		
		public esQueryItem ProjectRevision
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.ProjectRevision, esSystemType.String); }
		} 
		
		public esQueryItem CreatedBy
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CreatedBy, esSystemType.String); }
		} 
		
		/// <summary>
		/// User1 to User4 are plain String items; User5 is declared at the very end of the region
		/// with the same String type.
		/// </summary>
		public esQueryItem User1
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.User1, esSystemType.String); }
		} 
		
		public esQueryItem User2
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.User2, esSystemType.String); }
		} 
		
		public esQueryItem User3
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.User3, esSystemType.String); }
		} 
		
		public esQueryItem User4
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.User4, esSystemType.String); }
		} 
		
		public esQueryItem NamedPath
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.NamedPath, esSystemType.String); }
		} 
		
		public esQueryItem CktNo
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CktNo, esSystemType.String); }
		} 
		
		public esQueryItem CktSrc
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CktSrc, esSystemType.String); }
		} 
		
		public esQueryItem CktDst
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CktDst, esSystemType.String); }
		} 
		
		/// <summary>
		/// CktID is declared Guid, like CableGUID and RepGUID; the neighbouring CktNo, CktSrc and
		/// CktDst are declared String, so values passed to them are text.
		/// </summary>
		public esQueryItem CktID
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CktID, esSystemType.Guid); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
		
		public esQueryItem CablePair
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CablePair, esSystemType.String); }
		} 
		
		public esQueryItem CableTypeDesc
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableTypeDesc, esSystemType.String); }
		} 
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Description, esSystemType.String); }
		} 
		
		public esQueryItem DestDescription
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestDescription, esSystemType.String); }
		} 
		
		public esQueryItem SRCDescription
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCDescription, esSystemType.String); }
		} 
		
		public esQueryItem DrawingName
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DrawingName, esSystemType.String); }
		} 
		
		public esQueryItem Fragment1
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Fragment1, esSystemType.String); }
		} 
		
		public esQueryItem Fragment2
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Fragment2, esSystemType.String); }
		} 
		
		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.ProjectName, esSystemType.String); }
		} 
		
		public esQueryItem SRCType
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCType, esSystemType.String); }
		} 
		
		public esQueryItem SignalClass
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SignalClass, esSystemType.String); }
		} 
		
		public esQueryItem SignalCode
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SignalCode, esSystemType.String); }
		} 
		
		public esQueryItem WireTypeManu
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.WireTypeManu, esSystemType.String); }
		} 
		
		public esQueryItem Application
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.Application, esSystemType.String); }
		} 
		
		public esQueryItem BrakedownElement
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.BrakedownElement, esSystemType.String); }
		} 
		
		public esQueryItem PortDescriptionRef
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.PortDescriptionRef, esSystemType.String); }
		} 
		
		public esQueryItem PortType
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.PortType, esSystemType.String); }
		} 
		
		public esQueryItem CableSegmentNo
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableSegmentNo, esSystemType.String); }
		} 
		
		public esQueryItem SegmentQty
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SegmentQty, esSystemType.String); }
		} 
		
		/// <summary>
		/// Declared String even though the name concerns a length; values passed for comparison
		/// with this item are therefore text, not numbers.
		/// </summary>
		public esQueryItem SegmentLenth
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SegmentLenth, esSystemType.String); }
		} 
		
		public esQueryItem FullLenth
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.FullLenth, esSystemType.String); }
		} 
		
		public esQueryItem CableTypeAlias
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableTypeAlias, esSystemType.String); }
		} 
		
		public esQueryItem CableTypeCategory
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.CableTypeCategory, esSystemType.String); }
		} 
		
		public esQueryItem DestMachineName
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestMachineName, esSystemType.String); }
		} 
		
		public esQueryItem DestPath
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.DestPath, esSystemType.String); }
		} 
		
		public esQueryItem IsModified
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.IsModified, esSystemType.Boolean); }
		} 
		
		public esQueryItem ModifiedBy
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.ModifiedBy, esSystemType.String); }
		} 
		
		public esQueryItem OverShoot
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.OverShoot, esSystemType.String); }
		} 
		
		/// <summary>
		/// RowVersion is exposed as an ordinary String item; it is a queryable column here like any
		/// other, with no special handling in this class.
		/// </summary>
		public esQueryItem RowVersion
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.RowVersion, esSystemType.String); }
		} 
		
		public esQueryItem SRCMachineName
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCMachineName, esSystemType.String); }
		} 
		
		public esQueryItem SRCPath
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.SRCPath, esSystemType.String); }
		} 
		
		/// <summary>
		/// Also declared String, so a meter value such as 5 has to be supplied and compared as
		/// text.
		/// </summary>
		public esQueryItem StdCatLenInMeter
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.StdCatLenInMeter, esSystemType.String); }
		} 
		
		/// <summary>
		/// Last item in the region; adding a column means adding a matching entry in
		/// CablesMetadata.ColumnNames, since every getter reads its name from there.
		/// </summary>
		public esQueryItem User5
		{
			get { return new esQueryItem(this, CablesMetadata.ColumnNames.User5, esSystemType.String); }
		} 
		
		#endregion
	}
}
