/*
 * Adds a search panel to the main window's dock manager and supplies three search providers, for
 * project cables, systems and drawings. Load finds or creates the panel by a fixed Guid and fills
 * it with a ucSearch control; Unload hides and disposes that control. Each provider clears its
 * collection's query, ORs a prefix LIKE over many columns, and appends one SearchResult per loaded
 * row to the caller's SearchResults. It returns that same object, so several providers can collect
 * into one list.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using AldaVio.Interfaces;
using AldaVio.Translation;

namespace AldaVio.Search {
	class MyPlugin : IPluginCore {

		private ucSearch myControl;
		/// <summary>
		/// Fixed panel id, matched against existing dock panels so a later Load reuses the panel
		/// instead of adding a second one.
		/// </summary>
		private Guid panelGuid;

		private DockPanel searchPanel;
		public DockPanel SearchPanel {
			get { return searchPanel; }
		}

		/// <summary>
		/// Refuses only when the workspace AppMode is None; the identity is not checked.
		/// </summary>
		public bool HasPermissionToRun(IWorkspace ws, Identity id) {
			if (ws.AppMode == AppModes.None) return false;
			return true;
		}

		public void Load(IWorkspace ws) {

			DockManager dockManager = ws.MainForm.TheDockManager;

			// Cleared first so a panel from an earlier Load is not kept when the dock manager no
			// longer holds it.
			searchPanel = null;
			panelGuid = new Guid("7AC15B09-A91C-4990-A504-D9A1203C7652");

			foreach (DockPanel dp in dockManager.Panels) {
				if (dp.ID == panelGuid) {
					searchPanel = dp;
					break;
				}
			}

			//Create the panel if it doesn't exist
			if (SearchPanel == null) {
				searchPanel = dockManager.AddPanel(DockingStyle.Left);
				SearchPanel.Text = xlate.TR("Search");
				SearchPanel.ID = panelGuid;
				// ShowSearch looks the panel up by this name, so renaming it breaks ShowSearch.
				SearchPanel.Name = "Search";

				// Magenta is passed as the image's transparent colour; the returned index ties the
				// icon to the panel.
				int iIndex = ws.MainForm.ilToolWindow.Images.Add(Resource1.Find_24x24, System.Drawing.Color.Magenta);
				searchPanel.ImageIndex = iIndex;

				// Docked as a tab beside the project explorer panel ("dpProjectExplorer"), which must already be
				// registered under that name.
				searchPanel.DockAsTab(ws.MainForm.TheDockManager.Panels["dpProjectExplorer"]);
			}

			myControl = new ucSearch();
			myControl.WorkSpace = (Workspace)ws;
			// The control is added through the panel's Invoke, so the panel needs a created handle
			// here.
			searchPanel.Invoke(new MethodInvoker(AddControl));
			myControl.Dock = DockStyle.Fill;

		}

		/// <summary>
		/// Only the control is disposed; the panel stays in the dock manager for the next Load to
		/// find by Guid. Load must already have run, or myControl is null.
		/// </summary>
		public void Unload(IWorkspace ws) {
			myControl.Hide();
			myControl.Dispose();
		}

		private void AddControl() {
			searchPanel.Controls.Add(myControl);
		}

		/// <summary>
		/// Static, so it works from any Workspace without a plugin instance, but only if a panel
		/// named "Search" exists.
		/// </summary>
		public static void ShowSearch(Workspace ws) {
			ws.MainForm.TheDockManager.Panels["Search"].Visibility = DockVisibility.Visible;
			ws.MainForm.TheDockManager.Panels["Search"].Show();
		}
	}

	class SearchProjectCables : IGetSearchResults {

		private Workspace workSpace;
		public SearchProjectCables(Workspace ws) {
			workSpace = ws;
		}

		/// <summary>
		/// The appended "%" makes a prefix match: "AB" becomes "AB%", which matches "ABC" but not
		/// "XAB". QueryReset drops criteria left from an earlier search on the shared collection.
		/// </summary>
		public SearchResults GetSearchResults(string searchText, SearchResults resultsToAddTo) {
			SearchResults sr = resultsToAddTo;
			SearchResult row = null;

			AldaVio.ProjectFile.DAL.CablesCollection cc;
			
			cc = workSpace.DataAccess.CablesCollection;
			searchText = searchText + "%";
			cc.QueryReset();
			// With Or as the conjunction, a row matches if any one listed column matches.
			cc.Query.es.DefaultConjunction = EntitySpaces.Interfaces.esConjunction.Or;
			cc.Query.Where(cc.Query.SRCSys.Like(searchText),
				cc.Query.SRCPin.Like(searchText),
				cc.Query.SRCLoc.Like(searchText),
				cc.Query.SRCConn.Like(searchText),
				cc.Query.SRCAlias.Like(searchText),
				cc.Query.SignalType.Like(searchText),
				cc.Query.Sheet.Like(searchText),
				cc.Query.ProjectRevision.Like(searchText),
				cc.Query.Integrator.Like(searchText),
				cc.Query.DSTAlias.Like(searchText),
				cc.Query.DestSys.Like(searchText),
				cc.Query.DestPin.Like(searchText),
				cc.Query.DestLoc.Like(searchText),
				cc.Query.DestConn.Like(searchText),
				cc.Query.DateOriginated.Like(searchText),
				cc.Query.DateModified.Like(searchText),
				cc.Query.CreatedBy.Like(searchText),
				cc.Query.CktSrc.Like(searchText),
				cc.Query.CktNo.Like(searchText),
				cc.Query.CktID.Like(searchText),
				cc.Query.CktDst.Like(searchText),
				cc.Query.CableTypeManu.Like(searchText),
				cc.Query.CableType.Like(searchText),
				cc.Query.CableNo.Like(searchText));

			// When Load returns false, the passed-in results come back unchanged.
			if(cc.Query.Load()) {
				foreach(AldaVio.ProjectFile.DAL.Cables myCable in cc) {
					row = new SearchResult();
					row.category = xlate.TR("Project Cables");
					row.guid = myCable.CableGUID.Value;
					// A null Handle is stored as an empty string.
					row.handle = (string.IsNullOrEmpty(myCable.Handle) ? string.Empty : myCable.Handle);
					row.name = string.Format(xlate.TR("Cable #: {0}"), myCable.CableNo);
					// drawingName is set only for a non-empty Sheet; otherwise it keeps
					// SearchResult's default.
					if(!string.IsNullOrEmpty(myCable.Sheet)) row.drawingName = myCable.Sheet;
					sr.Add(row);
				}
			}

			return sr;
		}

	}

	class SearchProjectSystems : IGetSearchResults {
		private Workspace workSpace;
		public SearchProjectSystems(Workspace ws) {
			workSpace = ws;
		}

		public SearchResults GetSearchResults(string searchText, SearchResults resultsToAddTo) {
			SearchResults sr = resultsToAddTo;
			SearchResult row = null;
			AldaVio.ProjectFile.DAL.SystemsCollection sc;

			sc = workSpace.DataAccess.SystemsCollection;
			// Same prefix rule as the cable search: "AB" matches values that start with "AB".
			searchText = searchText + "%";
			sc.QueryReset();
			sc.Query.es.DefaultConjunction = EntitySpaces.Interfaces.esConjunction.Or;
			sc.Query.Where(sc.Query.Sysname.Like(searchText),
				sc.Query.User1.Like(searchText),
				sc.Query.User2.Like(searchText),
				sc.Query.User3.Like(searchText),
				sc.Query.User4.Like(searchText),
				sc.Query.Manufacturer.Like(searchText),
				sc.Query.Location.Like(searchText),
				sc.Query.IPAddress.Like(searchText),
				sc.Query.EquipmentName.Like(searchText),
				sc.Query.Elevation.Like(searchText),
				sc.Query.CurrentProjectRevision.Like(searchText),
				sc.Query.Alias.Like(searchText));

			if(sc.Query.Load()) {
				foreach(AldaVio.ProjectFile.DAL.Systems mySystem in sc) {
					row = new SearchResult();
					row.category = xlate.TR("Project Systems");
					row.guid = mySystem.SysNameGUID.Value;
					// Systems have no handle or drawing, so handle is empty and drawingName is
					// left unset.
					row.handle = string.Empty;
					row.name = string.Format(xlate.TR("SysName: {0}"), mySystem.Sysname);
					sr.Add(row);
				}
			}

			return sr;
		}

	}

	class SearchProjectDrawings:IGetSearchResults {

		private Workspace workSpace;
		public SearchProjectDrawings(Workspace ws) {
			workSpace = ws;
		}

		public SearchResults GetSearchResults(string searchText, SearchResults resultsToAddTo) {
			SearchResults sr = resultsToAddTo;
			SearchResult row = null;

			AldaVio.ProjectFile.DAL.DrawingsCollection dc;

			dc = workSpace.DataAccess.DrawingsCollection;
			// Same prefix rule as the cable search: "AB" matches values that start with "AB".
			searchText = searchText + "%";
			dc.QueryReset();
			dc.Query.es.DefaultConjunction = EntitySpaces.Interfaces.esConjunction.Or;
			dc.Query.Where(dc.Query.DrawingName.Like(searchText),
				dc.Query.DrawingPath.Like(searchText),
				dc.Query.DrawingShort.Like(searchText),
				dc.Query.User1.Like(searchText),
				dc.Query.User2.Like(searchText),
				dc.Query.User3.Like(searchText),
				dc.Query.User4.Like(searchText));

			if(dc.Query.Load()) {
				foreach(AldaVio.ProjectFile.DAL.Drawings myDrawing in dc) {
					row = new SearchResult();
					row.category = xlate.TR("Project Drawings");
					row.guid = myDrawing.DrawingGUID.Value;
					row.handle = string.Empty;
					row.name = string.Format(xlate.TR("Drawing Name: {0}"), myDrawing.DrawingName);
					// The drawing's own name also fills drawingName.
					row.drawingName = myDrawing.DrawingName;
					sr.Add(row);
				}
			}

			return sr;
		}

	}

}
