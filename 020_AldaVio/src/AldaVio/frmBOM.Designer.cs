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
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).Comments;
				#endregion

				#region CREATEDBY
				case "CreatedBy":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).CreatedBy;
				#endregion

				#region CREATEDON
				case "CreatedOn":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).CreatedOn;
				#endregion

				#region CREATEDPWD
				case "CreatedPWD":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).CreatedPWD;
				#endregion

				#region CURRENTPROJECTREVISION
				case "CurrentProjectRevision":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).CurrentProjectRevision;
				#endregion

				#region DATEADDED
				case "DateAdded":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).DateAdded;
				#endregion

				#region DATEMODIFIED
				case "DateModified":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).DateModified;
				#endregion

				#region DXFFILENAME
				case "DXFFilename":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).DXFFilename;
				#endregion

				#region DXFSTREAM
				case "DXFStream":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).DXFStream;
				#endregion

				#region EQUIPMENTNAME
				case "EquipmentName":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).EquipmentName;
				#endregion

				#region EQUIPMENTREF
				case "EquipmentRef":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).EquipmentRef;
				#endregion

				#region IPADDRESS
				case "IPAddress":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).IPAddress;
				#endregion

				#region ISSEQUENCIAL
				case "IsSequencial":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).IsSequencial;
				#endregion

				#region LOCATION
				case "Location":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).Location;
				#endregion

				#region LOGICALSHEETSREF
				case "LogicalSheetsRef":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).LogicalSheetsRef;
				#endregion

				#region MODIFIEDON
				case "ModifiedOn":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).ModifiedOn;
				#endregion

				#region POWERCONSUMPTION
				case "PowerConsumption":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).PowerConsumption;
				#endregion

				#region POWERCONSUMPTIONUNIT
				case "PowerConsumptionUnit":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).PowerConsumptionUnit;
				#endregion

				#region PRODUCTBG
				case "ProductBG":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).ProductBG;
				#endregion

				#region SUBNETMASK
				case "SubnetMask":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SubnetMask;
				#endregion

				#region SUITABLEFOR
				case "SuitableFor":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SuitableFor;
				#endregion

				#region SYSNAMEGUID
				case "SysNameGUID":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SysNameGUID;
				#endregion

				#region SYSNAMEMASK
				case "SysNameMask":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SysNameMask;
				#endregion

				#region SYSTEMIMAGE
				case "SystemImage":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SystemImage;
				#endregion

				#region SYSTEMREF
				case "SystemRef":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SystemRef;
				#endregion

				#region SYSTEMREFGUID
				case "SystemRefGUID":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SystemRefGUID;
				#endregion

				#region SYSTEMREFREV
				case "SystemRefRev":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SystemRefRev;
				#endregion

				#region SYSTEMSREF
				case "SystemsRef":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).SystemsRef;
				#endregion

				#region USERREF
				case "UserRef":
					return ((esSystemsQuery)this.FPHOLLENHBKDCIDGIGEBKCCLEBNFAKGMKLOA.Query).UserRef;
				#endregion

				default:
					return null;
			}
        }
    }
}
