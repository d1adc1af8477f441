/*
 * Writes data and tooltips onto drawing inserts and applies the user's drawing settings to the
 * preview control. AddFigureInfo takes one drawing object and ignores anything that is not a
 * vdInsert. For an insert, it runs two independent if/else chains: one keyed on an attribute read
 * from the insert, and one keyed on the name of the insert's block. The attribute chain's first
 * branch also checks a second attribute for an integer or GUID. SetUpDrawingSettings copies
 * crosshair, pick, axis, grip, background and zoom settings into the active document's global
 * render properties, then redraws.
 */
using System;
using System.Windows.Forms;
using System.Data.Sql;

using DevExpress.XtraEditors;


using System.Windows.Forms.Design;


using System.Drawing.Design;
using System.Drawing.Text;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Filtering;

using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.Constants;
using VectorDraw.Serialize;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Actions;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.Utilities;
using VectorDraw.Generics;


using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.Data;
using AldaVio.Properties;
using AldaVio.Translation;

namespace AldaVio
{
    public partial class frmSystemSnapshot : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Any non-insert returns at once. In each chain only the first matching branch runs. The
        /// chains do not depend on each other, so one insert can get two SetWCXD calls and two
        /// tooltip assignments, with the block-name ones last.
        /// </summary>
        private void AddFigureInfo(object b)
        {
            if (!(b is VectorDraw.Professional.vdFigures.vdInsert))
                return;

            VectorDraw.Professional.vdFigures.vdInsert insEnt = (VectorDraw.Professional.vdFigures.vdInsert)b;
            if (insEnt == null)
                return;

            // The result is compared with ordinary == string equality, so case and surrounding
            // whitespace must match exactly.
            string figureType = utilities.SafeGetAttributeValueFromTagString(insEnt, "");

            if (figureType == "")
            {
                // In this branch the insert is written only when this second attribute holds an
                // integer or a GUID. Any other value leaves the attribute chain with no changes.
                string figureId = utilities.SafeGetAttributeValueFromTagString(insEnt, "");
                int number;
                // int.TryParse accepts a signed decimal integer in the Int32 range, such as "42"
                // or "-7". "4.2" or a value above 2147483647 fails and falls through to the GUID
                // test.
                if (int.TryParse(figureId, out number))
                {
                    // The type-attribute branches stamp the NorviLix version into the data. The
                    // block-name branches below pass an empty version instead.
                    XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", AldaVioVersionNumber.NorviLix.ToString());
                    insEnt.ToolTip = xlate.TR("");
                }
                else
                {
                    try
                    {
                        // The constructed Guid is discarded, because the constructor is used only
                        // as a format test. A non-GUID or null id throws, the empty catch swallows
                        // it, and SetWCXD and the tooltip are skipped.
                        new Guid(figureId);
                        XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", AldaVioVersionNumber.NorviLix.ToString());
                        insEnt.ToolTip = xlate.TR("");
                    }
                    catch { }
                }
            }
            else if (figureType == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", AldaVioVersionNumber.NorviLix.ToString());
                insEnt.ToolTip = xlate.TR("");
            }
            else if (figureType == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", AldaVioVersionNumber.NorviLix.ToString());
                insEnt.ToolTip = xlate.TR("");
            }
            else if (figureType == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", AldaVioVersionNumber.NorviLix.ToString());
                insEnt.ToolTip = xlate.TR("");
            }
            else if (figureType == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", AldaVioVersionNumber.NorviLix.ToString());
                insEnt.ToolTip = xlate.TR("");
            }

            // Read after the attribute chain whatever its outcome. A null Block throws
            // NullReferenceException here, and this method does not catch it.
            string blockName = insEnt.Block.Name;

            if (blockName == "" || blockName == "" || blockName == "" ||
                blockName == "" || blockName == "" || blockName == "" ||
                blockName == "" || blockName == "" || blockName == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", "");
                // This tooltip is assigned directly instead of passing through xlate.TR, unlike
                // the attribute branches and the third block-name branch.
                insEnt.ToolTip = "";
            }
            else if (blockName == "" || blockName == "" || blockName == "" || blockName == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", "");
                insEnt.ToolTip = "";
            }
            else if (blockName == "" || blockName == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", "");
                insEnt.ToolTip = xlate.TR("");
            }
            else if (blockName == "" || blockName == "")
            {
                XDataFunctions.SetWCXD(insEnt, "", "", "", "", "", "", "", "", "");
                insEnt.ToolTip = "";
            }
        }

        void SetUpDrawingSettings()
        {
            // Settings are applied in order inside one try. The first one that throws stops all
            // later ones, and the catch discards the exception, so the document keeps whatever was
            // set before the failure.
            try
            {
                // One vdColor is reused for every colour setting. It is given a drawing palette so
                // FromString can resolve to SystemColor.
                vdColor color = new vdColor();
                color.Palette = new vdPalette();

                color.FromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("CrosshairColor"));
                previewControl.ActiveDocument.GlobalRenderProperties.CrossColor = color.SystemColor;
                // Convert.ToInt32 turns a null setting into 0 but throws on text that is not an
                // integer. For example, "5" gives 5, while "5px" ends the method through the
                // catch.
                previewControl.ActiveDocument.GlobalRenderProperties.PickSize = Convert.ToInt32(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("AperturePickSize"));

                previewControl.ActiveDocument.GlobalRenderProperties.AxisSize = Convert.ToInt32(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("AxisSize"));
                previewControl.ActiveDocument.GlobalRenderProperties.GripSize = Convert.ToInt32(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("GripSize"));

                color.FromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("EditorBackground"));
                previewControl.ActiveDocument.GlobalRenderProperties.BackGroundColor = color.SystemColor;

                color.FromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("MDIBackground"));
                previewControl.ActiveDocument.GlobalRenderProperties.MDIBackground = color.SystemColor;

                // The MWZoomScale setting is dereferenced with ToString. A missing entry
                // that returns null throws here, so the redraw below does not run.
                previewControl.ActiveDocument.ZoomWindowScale = AldaVio.Enums.EnumHelpers.GetMWZoomScaleFromString(SettingsUtilities.DrawingSettings.GetUserDrawingSetting("MWZoomScale").ToString());
                // Reached only when every setting above was applied without an exception.
                previewControl.ActiveDocument.CommandAction.Redraw();
            }
            catch (Exception) { }
        }
    }
}
