/*
 * Moves a system's block insert in a drawing so that it sits in the slot named by the system's
 * elevation, measured from a matching system label. MoveMechSysInDwg asks
 * RetreiveFilteredSelectSetFromAllLayers for the system and equipment-placement objects. It finds
 * the label text, reads rack info from it, then moves the first insert whose drawing-object
 * attribute matches the system name. The elevation is either a single row number or a row and a
 * column joined by the project's slot delimiter. Results come back as ConstantData status strings.
 */
using System;
using System.Runtime.CompilerServices;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Geometry;
using DevExpress.XtraEditors;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Generics;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.Interfaces;
using System.Globalization;
using VectorDraw.Actions;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;


namespace AldaVio
{
    public partial class Utilities:IUtilities
    {
        #region Systems

        /// <summary>
        /// Returns an empty string when the elevation is empty or no insert matches. It returns a
        /// ConstantData message on failure or success, and it returns early without a regen when no
        /// label is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string MoveMechSysInDwg(Systems sys, vdDocument VD)
        {
            string RetResult = string.Empty;
            vdSelection FilterSelection = null;
            vdText Tggg = null;
            RackLocationInfo Local = new RackLocationInfo();
            bool Moved = false;

            if (!String.IsNullOrEmpty(sys.Elevation))
            {
                vdLayer InstLayer = VD.Layers.FindName(ConstantData.EquipmentPlacementTag);
                if (InstLayer == null) //do not delete;  may be needed for sys labels
                {
                    RetResult = ConstantData.EquipmentPlacement; //this object does not exist so we can not assign sys so return the RetResult
                }
                else
                {
                    // The selection is built before the insert is moved.
                    FilterSelection = RetreiveFilteredSelectSetFromAllLayers(new string[]{ConstantData.SystemsTag, ConstantData.EquipmentPlacementTag },VD, false, false,null);

                    if (FilterSelection == null)
                    {
                        RetResult = ConstantData.SelectionNotFound;
                    }
                    else
                    {
                        // MarkerPoint stays null unless a matching label replaces Local, and the
                        // check after the loop uses that to detect a missing label.
                        Local.MarkerPoint = null;
                        Local.SlotCount = 11;
                        Local.Location = string.Empty;
                        Local.Use3DInfo = false;
                        Local.RackUnits = 45;

                        string EntityType;
                        //Find the system label text in the drawing
                        foreach (vdFigure tFigure in FilterSelection)
                        {
                            if (!(tFigure is vdText))
                                continue;
                            Tggg = (vdText)tFigure;

                            // Names are compared case-insensitively by upper-casing both sides.
                            if (Tggg.TextString.ToUpper() != sys.Sysname.ToUpper())
                                continue;

                            // A text only counts as the label when its XData entity type,
                            // upper-cased, equals BlockDrawing. The first such text wins because
                            // the loop breaks after reading it.
                            EntityType = XDataFunctions.GetWCEntity_Type(tFigure);
                            if (String.IsNullOrEmpty(EntityType))
                                continue;
                            if ((EntityType.ToUpper() != ConstantData.BlockDrawing))
                                continue;

                            Local = GetRackInfoFromText(Tggg);
                            break;
                        }

                        if (Local.MarkerPoint == null)
                            return ConstantData.SystemLabelNotFound + sys.Sysname;

                        vdInsert Ins;
                        // ChassisWidth is a field, so a zero width is replaced with 19 once and
                        // kept for later calls.
                        if (ChassisWidth == 0)
                            ChassisWidth = 19;

                        // The chassis width is split evenly across the label's slot count. Each
                        // column number in a row,column elevation shifts the insert right by one
                        // SlotWidth.
                        double SlotWidth = ChassisWidth / Local.SlotCount;

                        foreach (vdFigure fig in FilterSelection)
                        {
                            if (!(fig is vdInsert))
                                continue;
                            Ins = (vdInsert)fig;

                            //To ensure no text blocks are altered.
                            if (SafeGetAttributeValueFromTagString(Ins, ConstantData.XData_DwgObject).ToUpper() !=
                                sys.Sysname.ToUpper()) 
                                continue;

                            double HorizontalSeperation;
                            // A plain number is a row only, so the insert keeps the label's x plus
                            // 0.6 with no column offset.
                            if (StringChecker.IsNumeric(sys.Elevation))
                            {
                                double aYvalSlot;
                                if (!Double.TryParse(sys.Elevation, out aYvalSlot))
                                    aYvalSlot = 0;

                                // A zero or unparseable elevation is replaced by the label's own y
                                // value, which is then used as the slot number in the formulas
                                // below.
                                if (aYvalSlot == 0) aYvalSlot = Local.MarkerPoint.y;

                                if (Local.Use3DInfo == true)
                                {
                                    // Horizontal systems count slots down from Scount and vertical
                                    // ones count up from slot 1. With Scount 45 and elevation 3, a
                                    // horizontal block lands at label y + 42 *
                                    // DefaultTextScale, and a vertical one at
                                    // label y + 2 * DefaultTextScale.
                                    HorizontalSeperation = Local.MarkerPoint.y + (Local.RackUnits - aYvalSlot) * DefaultTextScale;
                                }
                                else
                                {
                                    HorizontalSeperation = Local.MarkerPoint.y + (aYvalSlot - 1) * DefaultTextScale;
                                }

                                // Only the first insert with a matching attribute is moved,
                                // because the loop breaks here. The 0.6 offset is fixed relative
                                // to the label's x.
                                Ins.InsertionPoint = new gPoint(Local.MarkerPoint.x + 0.6, HorizontalSeperation);
                                Ins.Update();
                                Moved = true;
                                break;
                            }

                            // The delimiter is re-read from the project settings on each attempt
                            // and stored in the SlotDelimiter field.
                            SlotDelimiter = SettingsUtilities.GetProjectSetting(SettingsPaths.Project, ConstantData.SlotDelimiterSetting, ConstantData.SlotDelimiter, workspace);
                            // An index of 0 or less rejects an elevation with no delimiter, and
                            // also one that starts with it, such as a leading delimiter before the
                            // column.
                            if (sys.Elevation.IndexOf(SlotDelimiter) <= 0)
                            {
                                RetResult = ConstantData.SlotValuesNotDelimitedCorrectlyInDWG;
                                break;
                            }

                            // Each character of the delimiter acts as a separator. For "3,4" with
                            // delimiter ",", the row is 3 and the column is 4.
                            string[] SlotValues = sys.Elevation.Split(SlotDelimiter.ToCharArray());
                            if (!StringChecker.IsNumeric(SlotValues[0]))
                            {
                                RetResult = ConstantData.SlotRowNotNumeric + SlotValues[0];
                                break;
                            }
                            if (!StringChecker.IsNumeric(SlotValues[1]))
                            {
                                RetResult = ConstantData.SlotColumnNotNumeric + SlotValues[1];
                                break;
                            }

                            double aYvalue;
                            if (!Double.TryParse(SlotValues[0], out aYvalue))
                                aYvalue = 0;

                            // This follows the same zero rule as the row-only branch: a zero row
                            // falls back to the label's y value.
                            if (aYvalue == 0) aYvalue = Local.MarkerPoint.y;

                            // These are the same row formulas as the single-number case, so a row
                            // value lands at the same height either way.
                            if (Local.Use3DInfo == true)
                            {
                                HorizontalSeperation = Local.MarkerPoint.y + (Local.RackUnits - aYvalue) * DefaultTextScale;
                            }
                            else
                            {
                                HorizontalSeperation = Local.MarkerPoint.y + (aYvalue - 1) * DefaultTextScale;
                            }

                            // The column is parsed with the current culture. Row 3, column 4 gives
                            // x = label x + 0.6 + 4 * SlotWidth.
                            Ins.InsertionPoint = new gPoint(Local.MarkerPoint.x + 0.6 + (Double.Parse(SlotValues[1], NumberStyles.Any, NumberFormatInfo.CurrentInfo) * SlotWidth), HorizontalSeperation);
                            Ins.Update();
                            Moved = true;
                            break;
                        }

                        // Moved is set only after an insert is updated. A break on a bad elevation
                        // leaves its error message in RetResult instead.
                        if (Moved)
                            RetResult = ConstantData.SystemMoved + sys.Sysname;
                    }
                }
            }

            // The regen redraws the drawing after the move. It also runs when nothing moved or the
            // elevation was empty.
            VD.CommandAction.CmdText(ConstantData.RegenCommand);
            return RetResult;
        }
        #endregion

        #region Selection

        /// <summary>
        /// Fills the document's ShowAll named selection with every object of the listed types and
        /// returns that same object. It also makes the model layout active and leaves it active
        /// after returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public vdSelection RetreiveFilteredSelectSetFromAllLayers(string[] FilterFor, vdDocument VD,bool SearchInBlocks,bool SearchInvisible,string InsertLabel)
        {
            vdSelection vdSelections1=null;
            vdFilterObject filter = null;
            string TypeToLookup=string.Empty; 
            vdLayout vdLayout1;
            int count = 0;
            string[] TypeList;

            // The named selection is reused if it exists and created once otherwise. Each call
            // clears it and then adds this filter's results to it.
            vdSelections1 = VD.Selections.FindName(ConstantData.ShowAll);
            if ((vdSelections1 == null))
            {
                vdSelections1 = VD.Selections.Add(ConstantData.ShowAll);
            }
            // The selection is emptied before filtering, so results from an earlier call are not
            // carried over. Anyone still holding the earlier result sees it change, because it is
            // the same object.
            vdSelections1.RemoveAll();
            filter = new vdFilterObject();

            vdLayout1 = VD.LayOuts.FindName(ConstantData.LayoutModelTab);
            // The filter runs against the active layout, which is why the model tab is activated
            // first.
            VD.ActiveLayOut = vdLayout1;
            TypeList = FilterFor;

            for (int t = 0; t < TypeList.Length; t++)
            {
                TypeToLookup = TypeList[t];
                // Each requested name becomes one filter type, and an empty array adds no types.
                filter.Types.Add(TypeToLookup);
            }

            if (SearchInBlocks)
            {
                // Objects nested inside blocks are included only when SearchInBlocks is true.
                filter.NestedObjects = true;
            }
            else
            {
                filter.NestedObjects = false;
            }
            if (SearchInvisible == true)
            {
                filter.Visibility = 1;
            }
            else
            {
                filter.Visibility = -1;
            }
            vdSelections1.FilterSelect(filter);

            // The loop walks backwards so that RemoveAt does not shift entries that have not been
            // checked yet. Deleted entities are dropped from the result.
            count = vdSelections1.Count - 1;
            while (count >= 0)
            {
                if (vdSelections1[count].Deleted)
                {
                    vdSelections1.RemoveAt(count);
                }
                count = count - 1;
            }
            return vdSelections1;
        }
        #endregion
    }

}
