/*
 * Runs bulk edits on a VectorDraw document. One pass moves each selected insert onto its own
 * insertion point so its attached wires are worked out again. Another deletes entities whose text
 * form matches either of two string-table entries. A third applies a fillet radius to each
 * selected polyline. Each pass first makes a named layout active, fills a named selection through
 * a type filter, and then reports its start, per-item progress and completion through the
 * WCGenericEvent and Progress events. A last method forwards to a longer overload with fixed extra
 * arguments.
 */
#define SERVER
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
//VD stuff
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Serialize;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Utilities;
using VectorDraw;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
//end VD stuff

using DevExpress.Data.PivotGrid;
using DevExpress.XtraEditors;

using VColor = VectorDraw.Professional.vdObjects.vdColor;
using vdDimension = VectorDraw.Professional.vdFigures.vdDimension;
using AldaVio.ProjectFile.DAL;
using AldaVio.Delegates;
using AldaVio.Interfaces;

using AldaVio.Translation;
using AldaVio.ProjectFile;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;

namespace AldaVio
{
//This partial of GlobalUtilities is a collection of "do something elses".
//Cable Rerouting and clearing them up
//Filleting cables
        
#region now for Cable ReRouting (old context menu command)
public partial class Utilities : IUtilities
{
    /// <summary>
    /// Visits each vdInsert in the filtered selection and calls MoveEntWithWires with the same
    /// point as both start and end, so the insert does not move while its wires are processed.
    /// AvoidOtherCables picks the call: -1 uses the overload without the final flag, 0 passes
    /// false, and any other value passes true. NoInlining keeps this method as its own stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReRouteCables(vdDocument VD, int AvoidOtherCables)
    
    //NOW WE LOOP TO EXECUTE THE COMMAND ON EVERY CABLE
    {
        vdSelection cableList;
        vdFilterObject cableFilter;
        vdLayout lay;

        cableFilter = new vdFilterObject();

        lay = new vdLayout();
        vdInsert vdi = new vdInsert();
        lay = (vdLayout)VD.LayOuts.FindName(StringProtection.StringTable.Get(43510));
        VD.ActiveLayOut = lay;

        cableFilter.Types.AddItem(StringProtection.StringTable.Get(43524));
        // If the named selection does not exist yet, one is added and looked up again, so
        // cableList is set before FilterSelect runs.
        cableList = (vdSelection) VD.Selections.FindName(StringProtection.StringTable.Get(43544));
        if (cableList == null) 
        {
            VD.Selections.Add(StringProtection.StringTable.Get(43568));
            cableList = (vdSelection)VD.Selections.FindName(StringProtection.StringTable.Get(43592));
        }
        // The layout was made active above, before the selection is filled through the one-type
        // filter.
        cableList.FilterSelect(cableFilter);

        if (WCGenericEvent != null)
        {
            WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(43616), xlate.TR(StringProtection.StringTable.Get(43628))));
        }

        // The cancel flag is checked before each item. Progress reports the last index as its
        // maximum and ii as the current value, so five entities report a maximum of 4 with values
        // 0 to 4.
        for (int ii = 0; ii <= cableList.Count - 1; ii++)
        {
            if (bCancelCurrentOperation)
            {
                break;
            }

            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(cableList.Count - 1, ii, null));
            }

            //Skip non-cables - wierdness with VD
            if (!(cableList[ii] is vdInsert)) continue;

            vdi = (vdInsert)cableList[ii];

            if (AvoidOtherCables == -1)
            {
                // Passing InsertionPoint as both the old and new point gives a zero offset, so
                // only the wires attached to the insert change.
                DynamicEntityMoveFunctions.MoveEntWithWires(vdi.BoundingBox, vdi, vdi.InsertionPoint, vdi.InsertionPoint, ref VD, true, workspace);
            }
            else if (AvoidOtherCables == 0)
            {
                DynamicEntityMoveFunctions.MoveEntWithWires(vdi.BoundingBox, vdi, vdi.InsertionPoint, vdi.InsertionPoint, ref VD, true, workspace, false);
            }
            else
            {
                DynamicEntityMoveFunctions.MoveEntWithWires(vdi.BoundingBox, vdi, vdi.InsertionPoint, vdi.InsertionPoint, ref VD, true, workspace, true);
            }

            // Regenerates the document after every insert, so the drawing is redrawn after each
            // reroute instead of once at the end.
            VD.CommandAction.RegenAll();
        }

        // Cleared after the loop, whether it finished or broke on cancel, so an earlier cancel
        // request does not stop the next operation.
        bCancelCurrentOperation = false;

        if (WCGenericEvent != null)
        {
            WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(43664), System.String.Empty));
        }
        if (Progress != null)
        {
            // A maximum of 100 with a current value of 0 is sent after the loop. The other two
            // passes end the same way.
            Progress(this, new ProgressEventArgs(100, 0, null));
        }

    }
#endregion



#region for cable clear up
    /// <summary>
    /// Selects entities of two filter types and marks as Deleted each one whose ToString, in upper
    /// case, equals either of two string-table entries. An empty or null string is skipped. This
    /// loop has no cancel check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClearAllCables(vdDocument VD)
    {
        vdSelection cableList;
        vdFilterObject cableFilter;
        vdLayout lay;

        cableList = new vdSelection();

        cableFilter = new vdFilterObject();

        lay = new vdLayout();
        lay = VD.LayOuts.FindName(StringProtection.StringTable.Get(43676));
        VD.ActiveLayOut = lay;

        cableFilter.Types.AddItem(StringProtection.StringTable.Get(43690));
        cableFilter.Types.AddItem(StringProtection.StringTable.Get(43714));
        cableList = (vdSelection)VD.Selections.FindName(StringProtection.StringTable.Get(43730));
        cableList.FilterSelect(cableFilter);

        if (WCGenericEvent != null)
        {
            WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(43744), xlate.TR(StringProtection.StringTable.Get(43756))));
        }

        // The Undo calls before and after the loop use different string-table entries, and every
        // Deleted change is made between them.
        VD.CommandAction.Undo(StringProtection.StringTable.Get(43846));

        for (int ii = 0; ii <= cableList.Count - 1; ii++)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(cableList.Count - 1, ii, null));
            }

            string entHANDLE = cableList[ii].ToString();

            if (!string.IsNullOrEmpty(entHANDLE)
                && (entHANDLE.ToUpper() == StringProtection.StringTable.Get(43860)
                    || entHANDLE.ToUpper() == StringProtection.StringTable.Get(43874)))
            {
                // Setting the Deleted flag leaves the selection's contents unchanged, so the
                // indexes the loop relies on stay valid.
                cableList[ii].Deleted = true;
            }
        }

        VD.CommandAction.Undo(StringProtection.StringTable.Get(43898));

        if (Progress != null)
        {
            Progress(this, new ProgressEventArgs(100, 0, null));
        }

        if (WCGenericEvent != null)
        {
            WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(43908), System.String.Empty));
        }
    }
#endregion

    #region
    /// <summary>
    /// Applies FilletRadius to each vdPolyline in the filtered selection and calls Invalidate on it
    /// so the changed shape is drawn. Entries of other types are skipped, and no cancel check is
    /// made.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FilletCables(vdDocument VD, double FilletRadius)
    {
        vdSelection cableList;
        vdFilterObject cableFilter;
        vdPolyline cable;
        vdLayout lay;

        cableList = new vdSelection();
        cableFilter = new vdFilterObject();
        cable = new vdPolyline();

        lay = new vdLayout();

        lay = VD.LayOuts.FindName(StringProtection.StringTable.Get(43920));

        VD.ActiveLayOut = lay;

        cableFilter.Types.AddItem(StringProtection.StringTable.Get(43934));
        cableList = (vdSelection)VD.Selections.FindName(StringProtection.StringTable.Get(43958));
        cableList.FilterSelect(cableFilter);

        VD.CommandAction.Undo(StringProtection.StringTable.Get(43972));
        if (WCGenericEvent != null)
        {
            WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(43986), xlate.TR(StringProtection.StringTable.Get(43998))));
        }

        for (int i = 0; i <= cableList.Count - 1; i++)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(cableList.Count - 1, i, null));
            }

            if (!(cableList[i] is vdPolyline)) continue;

            cable = (vdPolyline)cableList[i];
            cable.FilletRadius(FilletRadius);
            cable.Invalidate();
        }
            
        // Closes the pair of Undo calls opened before the loop, so every fillet change made in the
        // loop falls between them.
        VD.CommandAction.Undo(StringProtection.StringTable.Get(44042));

        if (Progress != null)
        {
            Progress(this, new ProgressEventArgs(100, 0, null));
        }

        if (WCGenericEvent != null)
        {
            WCGenericEvent(this, new WCGenericEventArgs(StringProtection.StringTable.Get(44052), System.String.Empty));
        }
    }

    #endregion

    #region creating rack for data
    /// <summary>
    /// Calls the longer overload with the same arguments plus false and the origin point (0, 0),
    /// and returns that overload's string unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string BuildMECHProjectSystemsInDrawing(
        SystemsCollection sysCol, vdDocument VD, int RackSpacing, 
        Boolean IncludeRackHashes, int HeightInRackUnits, MechanicalViewRules viewRule, 
        bool textIfNoCreate, bool dummyRack, bool gradientFill, 
        VColor FillColor, VColor GradColor2,
         VColor AttribColor, double AttribHeight)
    {
        return this.BuildMECHProjectSystemsInDrawing(sysCol, VD, RackSpacing, IncludeRackHashes, HeightInRackUnits, viewRule, textIfNoCreate, dummyRack, gradientFill,
                 FillColor, GradColor2, AttribColor, AttribHeight, false, new gPoint(0, 0));
    }
    #endregion

}
}
