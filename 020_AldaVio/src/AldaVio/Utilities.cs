using System.Collections.Generic;
using System.Xml.Serialization;


using AldaVio.Delegates;
using System.Windows.Forms; 

using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Actions;
using VectorDraw.Generics;
using VectorDraw.Geometry;


using AldaVio.ProjectFile.DAL;
using LayOut = VectorDraw.Professional.vdPrimaries.vdLayout;

#region DEV Express Migration
using DevExpress.XtraEditors;
using Layout = VectorDraw.Professional.vdPrimaries.vdLayout;
using EntitySpaces.Core;
using System.DirectoryServices;

using QWhale.Common;
using QWhale.Syntax;
using QWhale.Syntax.Parsers;
using AldaVio.Interfaces;
#endregion

namespace AldaVio
{
public partial class Utilities : IUtilities
{
    private const double DefaultTextScale = 1.75;
    private const string ModuleName = "wcUtilities";

    private Workspace workspace;
    private System.Collections.Generic.Dictionary<string, IOPt> Ptslookup;
    private List<XInformation> XOnChassisItems;
    private List<RackLocationInfo> RackLocations = new List<RackLocationInfo>();
    public bool bCancelCurrentOperation;
    private int _lastIndex;
    private string _lastName;
    private double _offsetX;
    private double _offsetY;
    public double dTextHeight;
    private int _gridSpacing;
    private int _slotCount;
    private string _slotDelimiter;
    private double _panelWidth;
    private double _chassisWidth;

    #region IUtilities Members

	public Utilities(
		Workspace ws)
	{
		LoadUserSettings();
        workspace = ws;
        XOnChassisItems = new List<XInformation>();
        GridSpacing = 25;
        Ptslookup = new System.Collections.Generic.Dictionary<string, IOPt>();
    }
	#endregion

	public event WCGenericEventHandler Error ;   
    public event WCGenericEventHandler CommandHistory;
	public event WCGenericEventHandler SBMessage;   
    public event WCGenericEventHandler WCGenericEvent;
	public event ProgressHandler Progress;
    
    #region Properties

    public int GridSpacing { get { return _gridSpacing; } set { _gridSpacing = value; } }

    public int SlotCount { get { return _slotCount; } set { _slotCount = value; } }
    public string SlotDelimiter { get { return _slotDelimiter; } set { _slotDelimiter = value; } }
    public double PanelWidth { get { return _panelWidth; } set { _panelWidth = value; } }
    public double ChassisWidth{ get { return _chassisWidth; } set { _chassisWidth = value; } }

    #endregion


    /// <summary>
    /// Builds the lookup without pointer blocks.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, IOPt> FillPtsLookUp(VectorDraw.Professional.vdObjects.vdDocument VD)
    {
        return FillPtsLookUp(VD, false);
    }
    public System.Collections.Generic.Dictionary<string, IOPt> FillPtsLookUp(VectorDraw.Professional.vdObjects.vdDocument VD, bool IncludePointers)
    {

        // The shared lookup is cleared and refilled on every call, and the same dictionary
        // instance is returned each time. Earlier callers holding it will see the new contents.
        Ptslookup.Clear();
        vdSelection sset = new vdSelection();
        vdFilterObject vdfobj = new vdFilterObject();
        vdAttrib vda = new vdAttrib();
        vdInsert vdi;
        vdLayout l;

        string block = string.Empty;

        // The Model layout is made active before selecting. This changes the document's active
        // layout as a side effect.
        l = VD.LayOuts.FindName("Model");
        VD.ActiveLayOut = l;

        vdfobj.NestedObjects = true;
        vdfobj.Types.AddItem("VdInsert");

        // The named selection set "FILLPTS" is reused if it exists and created otherwise. Its
        // contents are replaced by the filter select.
        sset = VD.Selections.FindName("FILLPTS");
        if (sset == null) sset = VD.Selections.Add("FILLPTS");
        sset.FilterSelect(vdfobj);

        string[] s;
        string sys = "";

        string Name = "";
        for (int i = 0; i <= sset.Count - 1; i++)
        {
            if (sset[i] is vdInsert)
            {
                vdi = (vdInsert)sset[i];
                block = XDataFunctions.GetWCEntity_Type(vdi);

                // Inserts without an entity type are skipped, so plain blocks contribute no
                // points.
                if (!string.IsNullOrEmpty(block))
                {
                    for (int j = 0; j <= vdi.Attributes.Count - 1; j++)
                    {
                        vda = vdi.Attributes[j];
                        if (vdi.Attributes[j].TagString.Contains(Constants.ICON_INPUT_TAG))
                        {
                            // Only the part before the first '|' is used as the connector name. A
                            // value with no '|' is used whole.
                            s = vda.ValueString.Split(new char[] { '|' });
							IOPt input = new IOPt();
							input.IsInput = true;
							// The connection position is the attribute's first grip point, not the
							// block's insertion point.
							input.pt = vda.GetGripPoints()[0];
							input.sName = s[0];
                            input.SysName = SafeGetAttributeValueFromTagString(vdi, Constants.SYSTEM_TAG);
                            try
                            {
                                // The key comes from IOPt.ToString(). If an input with the same
                                // key is already present, the empty catch swallows the
                                // duplicate-key exception, so the first attribute seen for that
                                // key stays in the lookup.
                                Ptslookup.Add(input.ToString(), input);
                            }
                            catch { }
                        }

						// This check is separate from the input test, so an attribute whose tag
						// contains both an input and an output tag marker is tried as both.
						if (vdi.Attributes[j].TagString.Contains(Constants.ICON_OUTPUT_TAG) ||
							vdi.Attributes[j].TagString.Contains(Constants.ICON_IO_TAG) ||
							vdi.Attributes[j].TagString.Contains(Constants.ICON_PO_TAG))
						{
                            s = vda.ValueString.Split(new char[] { '|' });
							IOPt output = new IOPt();
							output.IsInput = false;
							output.pt = vda.GetGripPoints()[0];
							output.sName = s[0];
                            output.SysName = SafeGetAttributeValueFromTagString(vdi, Constants.SYSTEM_TAG);
                            try
                            {
                                // Duplicate output keys are dropped silently, the same way as
                                // inputs, so the first one found is kept.
                                Ptslookup.Add(output.ToString(), output);
                            }
                            catch { }							
						}

                        // Pointer blocks are added only when IncludePointers is set and the
                        // block's entity type is "wcpointer" in any letter case. A POINT_NAME
                        // value takes precedence, and OUTPUT_SYSTEM_NAME is read only when
                        // POINT_NAME is empty. Pointer points are always flagged as inputs and
                        // take their position from the insert's first grip point rather than from
                        // an attribute's.
                        if (IncludePointers)
                        if (block.ToLower() == "wcpointer")
                            if (!string.IsNullOrEmpty(SafeGetAttributeValueFromTagString(vdi, "POINT_NAME")))
                            {
                                Name = SafeGetAttributeValueFromTagString(vdi, "POINT_NAME");
                                sys = SafeGetAttributeValueFromTagString(vdi,"SYSTEM");
                                IOPt input = new IOPt();
                                input.IsInput = true;
                                input.pt = vdi.GetGripPoints()[0];
                                input.sName = Name;
                                input.SysName = sys;
                                if (!Ptslookup.ContainsKey(input.ToString())) Ptslookup.Add(input.ToString(), input);
                            }
                            else if (!string.IsNullOrEmpty(SafeGetAttributeValueFromTagString(vdi, "OUTPUT_SYSTEM_NAME")))
                            {
                                Name = SafeGetAttributeValueFromTagString(vdi, "OUTPUT_SYSTEM_NAME");
                                sys = SafeGetAttributeValueFromTagString(vdi, "OUTPUT_POINT_NAME");
                                IOPt input = new IOPt();
                                input.IsInput = true;
                                input.pt = vdi.GetGripPoints()[0];
                                input.sName = sys;
                                input.SysName = Name;
                                if (!Ptslookup.ContainsKey(input.ToString())) Ptslookup.Add(input.ToString(), input);
                            }
                    }
                }
            }
        }

        return Ptslookup;         
    }

    /// <summary>
    /// Returns the position of the named connector on the first equipment insert whose system
    /// attribute equals SysName. Returns null when no such insert exists.
    /// </summary>
    public gPoint IOPtFromDwg(string SysName, string IOString, bool IsInput, vdDocument VD)
    {
        vdSelection sset;
        vdFilterObject vdfobj;
        vdInsert vdi;
        vdLayout l;

        l = VD.LayOuts.FindName("Model");
        VD.ActiveLayOut = l;

        vdfobj = new vdFilterObject();
        vdfobj.NestedObjects = true;
        vdfobj.Types.AddItem("VdInsert");
        // Every layer in the document is added to the filter's layer list, so the search covers
        // all layers.
        foreach (vdLayer lay in VD.Layers)
            vdfobj.Layers.AddItem(lay.Name);

        sset = VD.Selections.FindName("FILLPTS");
        if (sset == null) sset = VD.Selections.Add("FILLPTS");
        sset.FilterSelect(vdfobj);

        string block = string.Empty;

        for (int i = 0; i <= sset.Count - 1; i++)
            if (sset[i] is vdInsert)
            {
                vdi = (vdInsert)sset[i];
                if (SysName == SafeGetAttributeValueFromTagString(vdi, Constants.SYSTEM_TAG))
                {
                    block = XDataFunctions.GetWCEntity_Type(vdi);
                    if (!string.IsNullOrEmpty(block))
                        return GetCPPointFromAttribTextString(IOString, vdi, IsInput);
                }
            }

        return null;
    }

    public SystemsCollection GetSystemsFromDrawing(
		 // The Vectordraw project 
		vdDocument VD)
	{		
		return GetSystemsFromDrawing(VD, false);
		
	}

	/// <summary>
	/// Returns null, not an empty collection, when no systems are found or the operation is
	/// cancelled.
	/// </summary>
	public SystemsCollection GetSystemsFromDrawing(
		// The Vectordraw project 
		vdDocument VD, 
		bool Distinct)
	{
		// Returns a collection of systems from the currently opened drawing
		SystemsCollection sc = new SystemsCollection();
		Systems s_temp;
		vdSelection sset;
		vdInsert vdi;
		
        sset = RetreiveFilteredSelectSetFromAllLayers(new string[] { "VdInsert" }, VD, false, false, null);
		
		for (int i = 0;i <= sset.Count-1; i++)
		{
			// On cancellation this returns immediately without resetting the flag, so it stays set
			// for the next caller.
			if (bCancelCurrentOperation)
				return null;
			if (sset[i] is vdInsert)
			{
				vdi = (vdInsert)sset[i];
				s_temp = GetSystemFromInsert(vdi, VD);
				if (s_temp != null)
				{
					sc.AttachEntity(s_temp);
				}
			}
		}
		// The flag is reset only after a full pass completes.
		bCancelCurrentOperation = false;

		if (sc.Count == 0)
			return null;
		else
			return sc;
	}

	/// <summary>
	/// The cables the drawing's wires stand for: one cable record per polyline, from its first
	/// vertex (source) to its last (destination). Like GetSystemsFromDrawing it returns null, not
	/// an empty collection, when none is found or the operation is cancelled.
	/// </summary>
	public CablesCollection GetCablesFromDrawing(vdDocument VD)
	{
		CablesCollection cc = new CablesCollection();
		vdSelection sset;
		Cables c_temp;

		sset = RetreiveFilteredSelectSetFromAllLayers(new string[] { "VdPolyline" }, VD, false, false, null);

		for (int i = 0; i <= sset.Count - 1; i++)
		{
			if (bCancelCurrentOperation)
				return null;
			if (sset[i] is vdPolyline)
			{
				c_temp = CreateCableFromSD((vdPolyline)sset[i], VD, true);
				if (c_temp != null)
				{
					// The wire handle ties each cable record back to its drawing polyline.
					c_temp.Handle = sset[i].Handle.ToStringValue();
					cc.AttachEntity(c_temp);
				}
			}
		}
		bCancelCurrentOperation = false;

		if (cc.Count == 0)
			return null;
		else
			return cc;
	}

    #region Members the interface and the callers use

    /// <summary>
    /// Rack frame size chosen in the rack builder.
    /// </summary>
    public int Frame { get; set; }

    /// <summary>
    /// Reads the rack layout values from the user settings; the defaults are the ones the rack
    /// code falls back to (11 slots, 19 wide, "-" between elevation and slot).
    /// </summary>
    private void LoadUserSettings()
    {
        int slots;
        double width;
        SlotCount = int.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, "SlotCount", "11"), out slots) ? slots : 11;
        SlotDelimiter = SettingsUtilities.GetProjectSetting(SettingsPaths.User, "SlotDelimiter", "-");
        PanelWidth = double.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, "PanelWidth", "19"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out width) ? width : 19.0;
        ChassisWidth = double.TryParse(SettingsUtilities.GetProjectSetting(SettingsPaths.User, "ChassisWidth", "19"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out width) ? width : 19.0;
    }

    /// <summary>
    /// Opens a drawing file into the given document the way GetSystemsFromAllDrawings does; false when it cannot be read.
    /// </summary>
    private bool LoadWCFile(vdDocument VD, string fileName)
    {
        return vdxFcnv.ConversionUtilities.OpenDwg(VD, fileName);
    }

    /// <summary>
    /// Passes a drawing document's load/save progress on through Progress (percent of 100).
    /// </summary>
    private void Document_OnProgress(object sender, long percent, string jobDescription)
    {
        if (Progress != null)
            Progress(this, new ProgressEventArgs(100, (int)percent, jobDescription));
    }

    /// <summary>
    /// Connects the global equipment library as the setup chose it (application setting
    /// DatabaseType: "SQL Server", else the local Global.vdb3 under the support path "Database"),
    /// loads it, and registers the community library's connection.
    /// </summary>
    public void ConnectToGlobalDatabase()
    {
        if (SettingsUtilities.GetProjectSetting(SettingsPaths.Application, "DatabaseType", "Local") == "SQL Server")
            ConnectToSQLServer();
        else
        {
            EntitySpaces.Interfaces.esConnectionElement conn = workspace.DataAccess.GetGlobalConnection(false);
            workspace.GlobalEquipmentConnection = conn;
            workspace.DataAccess.SetGlobalCollectionConnections(conn);
            workspace.DataAccess.GlobalDataLoadAll();
        }
        workspace.GlobalCommunityConnection = workspace.DataAccess.GetCommunityConnection();
    }

    /// <summary>
    /// Registers the SQL Server global database connection and points the global collections at it.
    /// </summary>
    public void ConnectToSQLServer()
    {
        EntitySpaces.Interfaces.esConnectionElement conn = workspace.DataAccess.GetGlobalConnection(true);
        workspace.GlobalEquipmentConnection = conn;
        workspace.DataAccess.SetGlobalCollectionConnections(conn);
        workspace.DataAccess.GlobalDataLoadAll();
    }

    /// <summary>
    /// The rack system whose rack marker encloses the insert (the marker text is the rack's
    /// system name); null when the insert sits in no rack or the project has no such system.
    /// </summary>
    public Systems GetRackSystem(vdInsert ins, vdDocument VD)
    {
        RackLocationInfo rack = GetInsertLocationPropertiesFromDWG(ins.InsertionPoint, VD, ins);
        if (string.IsNullOrEmpty(rack.Location))
            return null;
        SystemsCollection racks = new SystemsCollection();
        racks.es.Connection.Name = workspace.CurrentProjectConnection.Name;
        racks.Query.Where(racks.Query.Sysname == rack.Location);
        if (!racks.Query.Load())
            return null;
        return racks[0];
    }

    /// <summary>
    /// The counterpart of ResetDrawingCables for systems: every system insert in the drawing
    /// loses its system name (FUNC attribute, as GetSystemFromInsert reads it), so none stays linked to a project system.
    /// </summary>
    public bool ResetDrawingSystems(vdDocument VD)
    {
        vdFilterObject filter = new vdFilterObject();
        filter.Types.AddItem("VdInsert");
        vdSelection sel = VD.Selections.FindName("RESETSYSTEMS");
        if (sel == null)
            sel = VD.Selections.Add("RESETSYSTEMS");
        sel.RemoveAll();
        sel.FilterSelect(filter);

        Ptslookup.Clear();
        for (int i = 0; i <= sel.Count - 1; i++)
        {
            if (Progress != null)
                Progress(this, new ProgressEventArgs(sel.Count - 1, i, null));
            vdInsert ins = sel[i] as vdInsert;
            if (ins == null || ins.Deleted || string.IsNullOrEmpty(XDataFunctions.GetWCEntity_Type(ins)))
                continue;
            SafeSetAttributeValue(ins, "FUNC", string.Empty);
            ins.Update();
            ins.Invalidate();
        }
        VD.Redraw(false);
        if (Progress != null)
            Progress(this, new ProgressEventArgs(100, 0, null));
        return true;
    }

    /// <summary>
    /// Deletes from the project netlist the cables no project drawing holds any more (matched
    /// on source system/pin and destination system/pin, as CablesInDBNotInDwg does). Nothing is
    /// deleted and false is returned when a drawing cannot be read.
    /// </summary>
    public bool PurgeNetlist()
    {
        DrawingsCollection drawings = new DrawingsCollection();
        drawings.es.Connection.Name = workspace.CurrentProjectConnection.Name;
        drawings.LoadAll();
        List<string> drawn = new List<string>();
        foreach (Drawings dwg in drawings)
        {
            if (dwg.ExcludeFromProject == true)
                continue;
            VectorDraw.Professional.Components.vdDocumentComponent doc = new VectorDraw.Professional.Components.vdDocumentComponent();
            if (!LoadWCFile(doc.Document, dwg.DrawingPath))
                return false;
            CablesCollection found = GetCablesFromDrawing(doc.Document);
            if (found == null)
                continue;
            foreach (Cables c in found)
                drawn.Add(c.SRCSys + c.SRCPin + c.DestSys + c.DestPin);
        }

        CablesCollection netlist = new CablesCollection();
        netlist.es.Connection.Name = workspace.CurrentProjectConnection.Name;
        netlist.LoadAll();
        List<Cables> purge = new List<Cables>();
        foreach (Cables c in netlist)
            if (!drawn.Contains(c.SRCSys + c.SRCPin + c.DestSys + c.DestPin))
                purge.Add(c);
        foreach (Cables c in purge)
            c.MarkAsDeleted();
        netlist.Save();
        return true;
    }

    /// <summary>
    /// True for null, DBNull and empty text.
    /// </summary>
    private static bool IsNullEmptyDBNull(object value)
    {
        return value == null || value == System.DBNull.Value || System.Convert.ToString(value).Length == 0;
    }

    /// <summary>
    /// Text checks used by the forms and the rack code.
    /// </summary>
    public static class StringChecker
    {
        /// <summary>
        /// True when the value's text reads as a number in the current culture.
        /// </summary>
        public static bool IsNumeric(object value)
        {
            double d;
            return double.TryParse(System.Convert.ToString(value), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out d);
        }
    }

    #endregion
}
}
