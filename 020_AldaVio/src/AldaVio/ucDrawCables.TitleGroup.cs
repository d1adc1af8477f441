// Moved from ucDrawCables.ProjectOpenCloseAndSlowWrite.cs: a helper of another program (its xmlDialogs model exists nowhere; nothing calls it). It stays out of the build.
using System.Windows.Forms;
using VectorDraw.Serialize;
using VectorDraw.Professional.ActionUtilities;
using DevExpress.XtraTreeList.Nodes;
using VectorDraw.Geometry;
using DevExpress.XtraEditors;
using AldaVio.Interfaces;
using AldaVio.ProjectFileFunctions;
using System.IO;
using DevExpress.XtraEditors.Controls;
using AldaVio.Delegates;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using VectorDraw.Render;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.UndoRedo;
using DevExpress.XtraBars;
using AldaVio.Translation;
using System.Text.RegularExpressions;
using VectorDraw.Actions;
namespace AldaVio
{
    public partial class ucDrawCables
    {
        /// <summary>
        /// Initializes the title group.
        /// </summary>
        /// <param name="_xmlDialogs">The _XML dialogs.</param>
        private void initializeTitleGroup(xmlDialogs _xmlDialogs)
        {
            // The group is chosen by bubble draw mode, and every AddItem below uses the same
            // mode-based group name. The items are therefore cleared from and rebuilt into the
            // same group.
            xmlDialogs.Group _xmlGroup = _xmlDialogs.DialogGroups.LookUpGroup
                        (_cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                        "");
            // Each DeleteItem is followed by index--, so index stays at 0 and every pass reads the
            // group's first remaining item. The loop ends only when Items is empty, so it relies
            // on DeleteItem removing the item from this group's Items.
            for (int index = 0; index < _xmlGroup.Items.Count; index++)
            {
                _xmlDialogs.DialogGroups.DeleteItem(_xmlGroup.Items[index].itemName);

                index--;
            }

           

            // For an electronic module relationship the group is left empty after the clearing
            // above, and the dialog is not refreshed.
            if (_cableDrawingInfo.CableRelationship != DrawCableInfo.CableRelationships.ElectronicModule)
            {
                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Title",
                            "TextBox",
                            _cableDrawingInfo.TitleOverride);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Drawing Number",
                            "ComboBox",
                            _cableDrawingInfo.DrawingNumberOverride);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "DWG Rev",
                            "ComboBox",
                            _cableDrawingInfo.DrawingRev);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Drawn By",
                            "ComboBox",
                            _cableDrawingInfo.DrawnBy);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Drawn Date",
                            "TextBox",
                            _cableDrawingInfo.DrawnDate);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Checked By",
                            "ComboBox",
                            _cableDrawingInfo.CheckedBy);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Checked Date",
                            "TextBox",
                            _cableDrawingInfo.CheckedDate);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Approved By",
                            "ComboBox",
                            _cableDrawingInfo.EngineeringApprovedBy);

                _xmlDialogs.DialogGroups.AddItem(
                            _cableDrawingInfo.CableBubbleDrawMode == DrawCableInfo.CableBubbleDrawModes.MultipleCableBubbleSize ? DrawCableInfo.CableBubbleDrawModesNames.MultipleCableBubbleSize : DrawCableInfo.CableBubbleDrawModesNames.SingleCableBubbleSize,
                            "Approved Date",
                            "TextBox",
                            _cableDrawingInfo.EngineeringApprovedDate);


                // The dialog is refreshed once, after all nine title-block items have been added,
                // rather than after each one.
                _xmlDialogs.DialogGroups.UpdateXmlDialog();
            }
        }
    }
}
