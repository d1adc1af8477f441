/*
 * Reads and resets connection data held on block references in a VectorDraw document.
 * DisplayedSystemOuputs and DisplayedSystemInputs look up a block reference by its handle and turn
 * its pipe-delimited attributes into rows of a data collection, each row getting a pin type picked
 * from its Preview text. ResetDrawingCables switches to the editor layout, gathers filtered
 * figures into a named selection and clears the extended data on each figure whose tooltip holds a
 * marker text. It reports progress and a closing event through the class's shared handlers.
 */
using System;

using System.Data;

using System.Data.SqlClient;
using System.Data.OleDb;

using System.Windows.Forms;

//Adding references to use VectorDraw as the graphic base


using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;


using VectorDraw.Geometry;

using VectorDraw.Serialize;
using Microsoft.Win32;
using VectorDraw.Professional;

using VectorDraw.Professional.ActionUtilities;
using System.Diagnostics.CodeAnalysis;
using VectorDraw.Render;
using vdPropertyGrid;

using AldaVio.Translation;
using System.Runtime.CompilerServices;

using System.Web.Services;

using AldaVio.Enums;
using AldaVio.Interfaces;
using ICSharpCode.SharpZipLib.Zip;
using AldaVio.GlobalDataAccess;
using AldaVio.Delegates;
using Microsoft.SqlServer.Management.Smo;

namespace AldaVio
{
    public partial class Utilities : IUtilities
    {

        #region IUtilities Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GlobalDataAccess.OutputsCollection DisplayedSystemOuputs(vdDocument VD, string hSystem)
        {
            // Stays null when the handle resolves to a figure that is not a vdInsert, so callers
            // get null both for a missing handle and for a wrong type.
            GlobalDataAccess.OutputsCollection jf = null;
            vdInsert ins;
            string[] st;
            vdFigure fs = (vdFigure)VD.FindFromHandle(new vdHandle(hSystem), typeof(vdInsert));

            if (fs == null)
                return null;
            if (fs is vdInsert)
            {
                jf = new OutputsCollection();
                ins = (vdInsert)fs;

                for (int j = 0; j <= ins.Attributes.Count - 1; j++)
                {
                    // Only attributes whose tag equals the outputs column text are read. A value
                    // "A|B|C" gives Name "A", Conn "B" and Type "C", and a value with fewer than
                    // three segments makes the indexing throw.
                    if (ins.Attributes[j].TagString == Locale.Properties.Resources.OUTPUTS_COLOUMN)
                    {
                        st = ins.Attributes[j].ValueString.Split('|');

                        Outputs op;
                        op = (Outputs)jf.AddNew();
                        op.Name = st[0];
                        op.Conn = st[1];
                        op.Type = st[2];

                        // The pin type is chosen from the row's Preview text: the AI value when it
                        // contains the UI text, otherwise DO.
                        if (op.Preview.Contains(Locale.Properties.Resources.UI))
                            op.PinType = Locale.Properties.Resources.AI;
                        else
                            op.PinType = Locale.Properties.Resources.DO;

                        // EndEdit closes the edit that AddNew opened for this row.
                        op.EndEdit();
                    }
                }
            }
            return jf;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GlobalDataAccess.InputsCollection DisplayedSystemInputs(vdDocument VD, string hSystem)
        {
            string[] st;
            vdInsert ins;
            Inputs outputInfo;
            // The collection is built before the lookup, but a missing handle still returns null
            // rather than an empty collection.
            GlobalDataAccess.InputsCollection jf = new InputsCollection();
            ins = (vdInsert)VD.FindFromHandle(new vdHandle(hSystem), typeof(vdInsert));
            if (ins == null)
                return null;

            for (int j = 0; j <= ins.Attributes.Count - 1; j++)
            {
                // Unlike the outputs method, rows are matched on the attribute value starting with
                // the inputs column text, not on the tag, so the first split segment used as Name
                // still carries that leading text.
                if (ins.Attributes[j].ValueString.StartsWith(Locale.Properties.Resources.INPUTS_COLOUMN))
                {
                    st = ins.Attributes[j].ValueString.Split('|');

                    outputInfo = (Inputs)jf.AddNew();

                    outputInfo.Name = st[0];
                    outputInfo.Conn = st[1];
                    outputInfo.Type = st[2];

                    // The non-UI fallback here is DI, where the outputs method uses DO.
                    if (outputInfo.Preview.Contains(Locale.Properties.Resources.UI))
                        outputInfo.PinType = Locale.Properties.Resources.AI;
                    else
                        outputInfo.PinType = Locale.Properties.Resources.DI;

                    outputInfo.EndEdit();
                }
            }
            return jf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ResetDrawingCables(vdDocument VD)
        {
            vdFilterObject jf = new vdFilterObject();

            vdLayout vdlayout = new vdLayout();
            vdlayout = VD.LayOuts.FindName(Locale.Properties.Resources.EDITOR);

            // Ptslookup is shared class state and is emptied at the start of every reset.
            Ptslookup.Clear();

            VD.ActiveLayOut = vdlayout;

            jf.Types.AddItem(Locale.Properties.Resources.COMMENT_COLUMN);
            jf.Types.AddItem(Locale.Properties.Resources.WIRE_UNIQUEID_ATT);

            VectorDraw.Professional.vdCollections.vdSelection sel = null;

            // The selection is found by name and reused, or created on the first call. RemoveAll
            // drops earlier contents before the whole drawing is selected and narrowed by the
            // filter built above.
            sel = VD.Selections.FindName(Locale.Properties.Resources.CONSTANT_19);
            if (sel == null)
                sel = VD.Selections.Add(Locale.Properties.Resources.CONSTANT_19);
            sel.RemoveAll();
            sel.Select(RenderSelect.SelectingMode.All, null);
            sel.ApplyFilter(jf);

            string ssl;

            for (int i = 0; i <= sel.Count - 1; i++)
            {
                // Each pass reports i against sel.Count - 1, so a 50-item selection reports 0
                // through 49 of 49.
                if (Progress != null)
                    Progress(this, new ProgressEventArgs(sel.Count - 1, i, null));

                if (sel[i].Deleted)
                    continue;

                ssl = sel[i].ToolTip;

                if (string.IsNullOrEmpty(ssl))
                    continue;

                // Only figures whose upper-cased tooltip contains the marker text are reset.
                // Deleted figures and empty tooltips are skipped before this check.
                if (!ssl.ToUpper().Contains(Locale.Properties.Resources.CONSTANT_25))
                    continue;

                #region removeAsocAttrib
                // Writes empty strings to the WCDST, WCCABLE, WCSRC and WCWIRE extended data of
                // the figure.
                XDataFunctions.SetWCDST(sel[i], "");
                XDataFunctions.SetWCCABLE(sel[i], "");
                XDataFunctions.SetWCSRC(sel[i], "");
                XDataFunctions.SetWCWIRE(sel[i], "");
                if (sel[i] is vdText)
                {
                    vdText txt = (vdText)sel[i];
                    // Text figures also get their visible string replaced, and are updated and
                    // invalidated so the new text is shown.
                    txt.TextString = Locale.Properties.Resources.CONSTANT_20;
                    txt.Update();
                    txt.Invalidate();
                }

                // The tooltip is replaced with the translated associated-device text.
                sel[i].ToolTip = xlate.TR(Locale.Properties.Resources.ASSOCIATED_DEVICE_ON_CABLE);

                #endregion
            }

            // One redraw after the loop covers all changed figures.
            VD.Redraw(false);

            // Resets the shared cancel flag once the pass finishes.
            bCancelCurrentOperation = false;

            // A final progress report of 100 with position 0 follows, then the completion event.
            // The method returns true on every path that reaches the end.
            if (Progress != null)
                Progress(this, new ProgressEventArgs(100, 0, null));

            if (WCGenericEvent != null)
                WCGenericEvent(this, new WCGenericEventArgs(Locale.Properties.Resources.DRAWING_CABLES_RESET, xlate.TR(Locale.Properties.Resources.DRAWING_CABLES_RESET_MESSAGE)));

            return true;
        }
        #endregion
    }


}
