using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
 
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.Customization; 
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository; 
using EntitySpaces.Core;

using AldaVio.Interfaces;

using VectorDraw;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Actions;
using VectorDraw.Professional.ActionUtilities;

using VectorDraw.Serialize;

using System.Text.RegularExpressions;
using AldaVio.GlobalDataAccess; 

namespace AldaVio.ImportTools
{
	public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Checks every imported row and lists problems without changing the project. It stops
		/// early only when the system name or cable number format is missing or empty. Within a
		/// row, a failed cable number or system check skips that row's remaining checks. Endpoint
		/// and route problems are reported, and checking continues.
		/// </summary>
		private void ValidateImportData()
		{
			// Common Declarations
			AldaVio.GlobalDataAccess.EquipmentCollection Equipments = new AldaVio.GlobalDataAccess.EquipmentCollection();
			AldaVio.GlobalDataAccess.ManufacturersCollection Manufacturers = new AldaVio.GlobalDataAccess.ManufacturersCollection();
			AldaVio.ProjectFile.DAL.SystemsCollection Systems = new AldaVio.ProjectFile.DAL.SystemsCollection();
			
			SysNameHelper sys = new SysNameHelper(ProjectSettings);
			CableNumberHelper cab = new CableNumberHelper(ProjectSettings); 
			AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection SysNameFormatCollection = new AldaVio.ProjectFile.DAL.SysNameFormatMasterCollection();
			AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection CableNoFormatCollection = new AldaVio.ProjectFile.DAL.CableNoFormatMasterCollection();
			AldaVio.ProjectFile.DAL.CablesCollection Cables = new AldaVio.ProjectFile.DAL.CablesCollection();
			
			Cables.es.Connection.Name = ProjectSettings.CurrentProjectConnection.Name;
			
			SysNameFormatCollection.es.Connection.Name = ProjectSettings.CurrentProjectConnection.Name;
			SysNameFormatCollection.QueryReset();
			SysNameFormatCollection.Query.Where(SysNameFormatCollection.Query.SelectedFormat == true);

			string Sysformat = null;
			string Cabformat = null;
			
			//for System Name
			if (!SysNameFormatCollection.Query.Load())
			{
				AddValidationMessage("System name format can't be found.");
				return;
			}
			// The format details are sorted by FormatDetailOrder before EnsureRegex receives them,
			// so they are passed in their defined order.
			SysNameFormatCollection[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail.Sort = "FormatDetailOrder ASC";
			sys.EnsureRegex(SysNameFormatCollection[0], SysNameFormatCollection[0].SysNameFormatDetailCollectionByFKSysNameFormatDetail);
			// FormatMaskSimple is used as the regular expression for every system name checked in
			// the row loop.
			Sysformat = SysNameFormatCollection[0].FormatMaskSimple;
			if (string.IsNullOrEmpty(Sysformat))
			{
				AddValidationMessage("System name format is empty.");
				return;
			}
						
			//For Cable No.
			CableNoFormatCollection.es.Connection.Name = ProjectSettings.CurrentProjectConnection.Name;
			CableNoFormatCollection.QueryReset();
			CableNoFormatCollection.Query.Where(SysNameFormatCollection.Query.SelectedFormat == true);
			if (!CableNoFormatCollection.Query.Load())
			{
				AddValidationMessage("Cable No. format can't be found and may result in invalid cable nos. imported to Project.");
				return;
			}
			CableNoFormatCollection[0].CableNoFormatDetailCollectionByFKCableFormatMaster.Sort = "FormatDetailOrder ASC";				
			cab.EnsureRegex(CableNoFormatCollection[0], CableNoFormatCollection[0].CableNoFormatDetailCollectionByFKCableFormatMaster); 
			// This mask is the regular expression that every cable number is matched against
			// below.
			Cabformat = CableNoFormatCollection[0].FormatMaskSimple;
			if (string.IsNullOrEmpty(Cabformat))
			{
				AddValidationMessage("Cable No. format is empty.");
				return;
			}
			
			Equipments.es.Connection.Name = ProjectSettings.CurrentProjectConnection.Name;
			Manufacturers.es.Connection.Name = ProjectSettings.CurrentProjectConnection.Name;
			Systems.es.Connection.Name = ProjectSettings.CurrentProjectConnection.Name;
			
			string AssignedRoutes = string.Format((string)SettingsPaths.Project, "ROUTES", "|", ProjectSettings);
			
			// The format checks above return before this clear, so their messages are added to
			// whatever the list already holds.
			lstValidationMessages.Items.Clear();
			// EditValue is set to the zero-based row index, so the maximum is Count - 1. With 10
			// rows the bar runs 0 to 9 and the last row fills it.
			ProgressBarValidation.Properties.Maximum = DataTableRaw.Rows.Count - 1;
			
			for (int i = 0; i <= DataTableRaw.Rows.Count - 1; i++)
			{
				DataRow rowCurrentCable = DataTableRaw.Rows[i];
				// The loop runs on the UI thread, so Refresh forces the bar to repaint on each
				// row.
				ProgressBarValidation.EditValue = i;
				ProgressBarValidation.Refresh();
				
				// checks for valid cable IDs
				int CableNoIndex = GetColumnIndex("CABLE NO.");
				if (CableNoIndex == -1)
				{
					AddValidationMessage(string.Format("Could not find CABLE NO. in Row {0}. Check Mapping.", i.ToString()));
					continue;
				}
				if (string.IsNullOrEmpty(rowCurrentCable[CableNoIndex].ToString()))
				{
					AddValidationMessage(string.Format("Missing CABLE NO. in Row {0}.", i.ToString()));
					continue;
				}
				
				Cables.QueryReset();
				// This only finds cables already stored in the project. Two rows with the same
				// number in the sheet are not flagged, because nothing is inserted here.
				Cables.Query.Where(Cables.Query.CableNo == rowCurrentCable[CableNoIndex].ToString());
				if (Cables.Query.Load())
				{
					AddValidationMessage(string.Format("CABLE NO {0} ALREADY EXISTS in ROW {1}. [DUPLICATE]", rowCurrentCable[CableNoIndex].ToString(), i.ToString()));
					continue;
				}
				
				Regex rgdd = new Regex(Cabformat);
				Match mtd = rgdd.Match(rowCurrentCable[CableNoIndex].ToString());
				// Match returns the first match only, so this passes only when that match covers
				// the whole cell. For example, a pattern that matches "AB12" inside "AB12X" fails
				// here.
				if (!mtd.Value.Equals(rowCurrentCable[CableNoIndex].ToString()))
				{
					// A format violation is reported but does not skip the row, so the remaining
					// checks still run.
					AddValidationMessage(string.Format("Cable#: {0} violates the Cable ID format.", rowCurrentCable[CableNoIndex].ToString()));
				}
				//End of cable ID checks
				
				// Rows flagged to be skipped
				bool SkipRow;
				int SkipIndex = GetColumnIndex("SKIP");
				if (SkipIndex != -1)
				{
					string SkipValue = rowCurrentCable[SkipIndex].ToString();
					// bool.TryParse accepts "true" and "false" in any case. Other values fall back
					// to YES and NO, also in any case.
					if (!bool.TryParse(SkipValue, out SkipRow))
					{
						if (SkipValue.ToUpper() == "YES")
						{
							SkipRow = true;
						}
						else if (SkipValue.ToUpper() == "NO")
						{
							SkipRow = false;
						}
					}
					// Flagged rows are skipped only when the checkbox is set, and their cable
					// number checks have already run by this point.
					if (chkSkipFlaggedRows.Checked && SkipRow)
					{
						continue;
					}
				}
				
				// Source system
				int SysNameIndex = GetColumnIndex("SYSTEM");
				if (SysNameIndex == -1)
				{
					AddValidationMessage("Missing In Required Column 'SYSTEM'! Check Mapping.");
					continue;
				}
				if (string.IsNullOrEmpty(rowCurrentCable[SysNameIndex].ToString()))
				{
					AddValidationMessage(string.Format("Missing SYSTEM in Row {0}.", i.ToString()));
					continue;
				}
				string SysName = rowCurrentCable[SysNameIndex].ToString();
				Systems.QueryReset();
				Systems.Query.Where(Systems.Query.Sysname == rowCurrentCable[SysNameIndex].ToString());
				// The format check below runs only for names not found in Systems. A known system
				// is accepted even if it does not fit the format.
				if (!Systems.Query.Load())
				{
					AddValidationMessage(string.Format("Missing SYSTEM {0}.", SysName));
					if (string.IsNullOrEmpty(Sysformat))
					{
						AddValidationMessage("Ensure System name format is Correct.");
					}
					else
					{
						//Check for pattern of selected format
						Regex rg = new Regex(Sysformat);
						Match mt = rg.Match(rowCurrentCable[SysNameIndex].ToString());
						// The whole cell must equal the first match, the same rule used for cable
						// numbers.
						if (mt.Value != rowCurrentCable[SysNameIndex].ToString())
						{
							AddValidationMessage(string.Format("Cable #:{0} Contains a Invalid System Name.", rowCurrentCable[SysNameIndex].ToString()));
						}
					}
				}
				
				// Destination system
				SysNameIndex = GetColumnIndex("DEST SYSTEM");
				if (SysNameIndex == -1)
				{
					AddValidationMessage("Missing In Required Column 'DEST SYSTEM'! Check Mapping.");
					continue;
				}
				if (string.IsNullOrEmpty(rowCurrentCable[SysNameIndex].ToString()))
				{
					AddValidationMessage(string.Format("Missing DEST SYSTEM in Row {0}.", i.ToString()));
					continue;
				}
				SysName = rowCurrentCable[SysNameIndex].ToString();
				Systems.QueryReset();
				Systems.Query.Where(Systems.Query.Sysname == rowCurrentCable[SysNameIndex].ToString());
				if (!Systems.Query.Load())
				{
					AddValidationMessage(string.Format("Missing DEST SYSTEM {0}.", SysName));
					if (string.IsNullOrEmpty(Sysformat))
					{
						AddValidationMessage("Ensure System name format is Correct.");
					}
					else
					{
						Regex rgDest = new Regex(Sysformat);
						Match mtDest = rgDest.Match(rowCurrentCable[SysNameIndex].ToString());
						// The same whole-value match rule applies as for the source system.
						if (!mtDest.Value.Equals(rowCurrentCable[SysNameIndex].ToString()))
						{
							AddValidationMessage(string.Format("Cable #:{0} Contains a Invalid Destination System Name.", rowCurrentCable[SysNameIndex].ToString()));
						}
					}
				}
				
				// Endpoints
				int EndpointIndex = GetColumnIndex("SOURCE");
				// Endpoint checks only report problems and never skip the row.
				if (EndpointIndex == -1)
				{
					AddValidationMessage("Could not find SOURCE. Check Mapping.");
				}
				else if (string.IsNullOrEmpty(rowCurrentCable[EndpointIndex].ToString()))
				{
					AddValidationMessage(string.Format("Missing SOURCE in Row {0}.", i.ToString()));
				}
				
				EndpointIndex = GetColumnIndex("DESTINATION");
				if (EndpointIndex == -1)
				{
					AddValidationMessage("Could not find DESTINATION. Check Mapping.");
				}
				else if (string.IsNullOrEmpty(rowCurrentCable[EndpointIndex].ToString()))
				{
					AddValidationMessage(string.Format("Missing DESTINATION in Row {0}.", i.ToString()));
				}
				
				// Assigned routes
				int ConAssignRoute = GetColumnIndex("SOURCE ROUTE");
				if (ConAssignRoute == -1)
				{
					AddValidationMessage("Could not find Connection #, Assigned Route. Check Mapping.");
				}
				else if (string.IsNullOrEmpty(rowCurrentCable[ConAssignRoute].ToString()))
				{
					AddValidationMessage(string.Format("Missing Assigned Route in Row {0}.", i.ToString()));
				}
				else if (rowCurrentCable[ConAssignRoute].ToString().IndexOf(AssignedRoutes) == -1)
				{
					AddValidationMessage(string.Format("Conn # {0} CONTAINS AN INVALID ASSIGNED ROUTE <{1}> IN ROW #{2}.", rowCurrentCable[ConAssignRoute].ToString(), AssignedRoutes, i.ToString()));
				}
				
				ConAssignRoute = GetColumnIndex("DEST ROUTE");
				if (ConAssignRoute == -1)
				{
					AddValidationMessage("Could not find Connection #, Destination Route. Check Mapping.");
				}
				else if (string.IsNullOrEmpty(rowCurrentCable[ConAssignRoute].ToString()))
				{
					AddValidationMessage(string.Format("Missing Destination Route in Row {0}.", i.ToString()));
				}
				else if (rowCurrentCable[ConAssignRoute].ToString().IndexOf(AssignedRoutes) == -1)
				{
					AddValidationMessage(string.Format("Conn # {0} CONTAINS AN INVALID DESTINATION ROUTE <{1}> IN ROW #{2}.", rowCurrentCable[ConAssignRoute].ToString(), AssignedRoutes, i.ToString()));
				}
			}
			
			// The list was cleared before the loop, so any entry here came from the row checks of
			// this run.
			if (lstValidationMessages.Items.Count == 0)
			{
				AddValidationMessage("Data Validation Done.");
			}
			else
			{
				AddValidationMessage("Data Validation found problems.");
			}
			
			// The bar is reset so the next validation starts from empty.
			ProgressBarValidation.EditValue = 0;
			ProgressBarValidation.Refresh();
		}
	}
}
