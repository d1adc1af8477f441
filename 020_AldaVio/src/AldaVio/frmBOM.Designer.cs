using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    public partial class frmBOM : FormEditBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private EntitySpaces.Interfaces.esQueryItem GetQueryItem(string columnName)
        {
			switch (columnName)
			{
				#region COMMENTS
				case "Comments":
					return ((esSystemsQuery)this.SystemsCollection.Query).Comments;
				#endregion

				#region CREATEDBY
				case "CreatedBy":
					return ((esSystemsQuery)this.SystemsCollection.Query).CreatedBy;
				#endregion

				#region CREATEDON
				case "CreatedOn":
					return ((esSystemsQuery)this.SystemsCollection.Query).CreatedOn;
				#endregion

				#region CREATEDPWD
				case "CreatedPWD":
					return ((esSystemsQuery)this.SystemsCollection.Query).CreatedPWD;
				#endregion

				#region CURRENTPROJECTREVISION
				case "CurrentProjectRevision":
					return ((esSystemsQuery)this.SystemsCollection.Query).CurrentProjectRevision;
				#endregion

				#region DATEADDED
				case "DateAdded":
					return ((esSystemsQuery)this.SystemsCollection.Query).DateAdded;
				#endregion

				#region DATEMODIFIED
				case "DateModified":
					return ((esSystemsQuery)this.SystemsCollection.Query).DateModified;
				#endregion

				#region DXFFILENAME
				case "DXFFilename":
					return ((esSystemsQuery)this.SystemsCollection.Query).DXFFilename;
				#endregion

				#region DXFSTREAM
				case "DXFStream":
					return ((esSystemsQuery)this.SystemsCollection.Query).DXFStream;
				#endregion

				#region EQUIPMENTNAME
				case "EquipmentName":
					return ((esSystemsQuery)this.SystemsCollection.Query).EquipmentName;
				#endregion

				#region EQUIPMENTREF
				case "EquipmentRef":
					return ((esSystemsQuery)this.SystemsCollection.Query).EquipmentRef;
				#endregion

				#region IPADDRESS
				case "IPAddress":
					return ((esSystemsQuery)this.SystemsCollection.Query).IPAddress;
				#endregion

				#region ISSEQUENCIAL
				case "IsSequencial":
					return ((esSystemsQuery)this.SystemsCollection.Query).IsSequencial;
				#endregion

				#region LOCATION
				case "Location":
					return ((esSystemsQuery)this.SystemsCollection.Query).Location;
				#endregion

				#region LOGICALSHEETSREF
				case "LogicalSheetsRef":
					return ((esSystemsQuery)this.SystemsCollection.Query).LogicalSheetsRef;
				#endregion

				#region MODIFIEDON
				case "ModifiedOn":
					return ((esSystemsQuery)this.SystemsCollection.Query).ModifiedOn;
				#endregion

				#region POWERCONSUMPTION
				case "PowerConsumption":
					return ((esSystemsQuery)this.SystemsCollection.Query).PowerConsumption;
				#endregion

				#region POWERCONSUMPTIONUNIT
				case "PowerConsumptionUnit":
					return ((esSystemsQuery)this.SystemsCollection.Query).PowerConsumptionUnit;
				#endregion

				#region PRODUCTBG
				case "ProductBG":
					return ((esSystemsQuery)this.SystemsCollection.Query).ProductBG;
				#endregion

				#region SUBNETMASK
				case "SubnetMask":
					return ((esSystemsQuery)this.SystemsCollection.Query).SubnetMask;
				#endregion

				#region SUITABLEFOR
				case "SuitableFor":
					return ((esSystemsQuery)this.SystemsCollection.Query).SuitableFor;
				#endregion

				#region SYSNAMEGUID
				case "SysNameGUID":
					return ((esSystemsQuery)this.SystemsCollection.Query).SysNameGUID;
				#endregion

				#region SYSNAMEMASK
				case "SysNameMask":
					return ((esSystemsQuery)this.SystemsCollection.Query).SysNameMask;
				#endregion

				#region SYSTEMIMAGE
				case "SystemImage":
					return ((esSystemsQuery)this.SystemsCollection.Query).SystemImage;
				#endregion

				#region SYSTEMREF
				case "SystemRef":
					return ((esSystemsQuery)this.SystemsCollection.Query).SystemRef;
				#endregion

				#region SYSTEMREFGUID
				case "SystemRefGUID":
					return ((esSystemsQuery)this.SystemsCollection.Query).SystemRefGUID;
				#endregion

				#region SYSTEMREFREV
				case "SystemRefRev":
					return ((esSystemsQuery)this.SystemsCollection.Query).SystemRefRev;
				#endregion

				#region SYSTEMSREF
				case "SystemsRef":
					return ((esSystemsQuery)this.SystemsCollection.Query).SystemsRef;
				#endregion

				#region USERREF
				case "UserRef":
					return ((esSystemsQuery)this.SystemsCollection.Query).UserRef;
				#endregion

				default:
					return null;
			}
        }
    }
}
