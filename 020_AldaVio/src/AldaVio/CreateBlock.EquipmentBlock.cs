/*
 * Builds a VectorDraw block holding a 3D solid for one piece of equipment. The method checks the
 * three dimensions, reads the display property's block type to pick a shape builder on a
 * CreateModel bound to VD, then adds a named block to the document and copies each generated
 * figure into it.
 */
using System;
using AldaVio.GlobalDataAccess;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// Returns null when a dimension is missing, and replaces the passed blk with the newly
        /// added block.
        /// </summary>
        private vdBlock CreateEquipmentBlock(DisplayPropertyInfo dp, AldaVio.GlobalDataAccess.Equipment equip, double eps,
            vdDocument doc, vdBlock blk, string blockName)
        {
            vdFigure figure = null;
            vdSelection selection = null;
            AldaVio.GeneralGraphicsTools.CreateModel model = new AldaVio.GeneralGraphicsTools.CreateModel();
            model.SetDocument(VD);
            // All three dimensions must be non-null before any of the Convert calls below.
            if (equip.EquipmentHeight == null || equip.EquipmentWidth == null || equip.EquipmentDepth == null)
            {
                // The error message goes into PreviewMessage, where callers read CreateBlock's
                // feedback.
                PreviewMessage = AldaVio.Translation.xlate.TR("Equipment height, width or depth is missing.");
                return null;
            }
            // A display property without a block type status gets a default one, which is stored
            // back on dp and then drives the shape choice below.
            if (dp.BlockTypeStatus == null)
            {
                dp.BlockTypeStatus = new AldaVio.GeneralGraphicsTools.BlockTypeStatus();
                dp.BlockTypeStatus.SetBlockType("UNREADABLE_0");
            }

            // Some branches test GetBlockType() and others ToString(). An empty ToString() also
            // selects the cylinder branch.
            if (dp.BlockTypeStatus.GetBlockType() == "UNREADABLE_1" || string.IsNullOrEmpty(dp.BlockTypeStatus.ToString()))
            {
                // The builders take the dimensions in different orders; here depth comes before
                // eps and width comes last.
                selection = model.Cylinder(System.Convert.ToDouble(equip.EquipmentHeight),
                    Convert.ToDouble(equip.EquipmentDepth), eps, System.Convert.ToDouble(equip.EquipmentWidth));
            }
            else if (dp.BlockTypeStatus.ToString() == "UNREADABLE_2")
            {
                selection = model.CreateRectPower(System.Convert.ToDouble(equip.EquipmentHeight),
                    System.Convert.ToDouble(equip.EquipmentWidth), System.Convert.ToDouble(equip.EquipmentDepth), eps);
            }
            else if (dp.BlockTypeStatus.GetBlockType() == "UNREADABLE_3")
            {
                // Convert.ToInt32 rounds the height to the nearest integer, with halves going to
                // the even value, so 2.5 becomes 2 and 3.5 becomes 4.
                selection = model.Pyramid(System.Convert.ToInt32(equip.EquipmentHeight),
                    System.Convert.ToDouble(equip.EquipmentDepth), eps, System.Convert.ToDouble(equip.EquipmentWidth));
            }
            else if (dp.BlockTypeStatus.GetBlockType() == "UNREADABLE_4")
            {
                selection = model.CreateHTPower(System.Convert.ToDouble(equip.EquipmentHeight),
                    Convert.ToDouble(equip.EquipmentDepth), eps, System.Convert.ToDouble(equip.EquipmentWidth));
            }
            else if (dp.BlockTypeStatus.ToString() == "UNREADABLE_5")
            {
                selection = model.Cube(System.Convert.ToInt32(equip.EquipmentHeight),
                    System.Convert.ToDouble(equip.EquipmentWidth), System.Convert.ToDouble(equip.EquipmentDepth), eps);
            }

            blk = (vdBlock)doc.Blocks.AddItem(blockName);
            foreach (vdFigure temp in selection)
            {
                // Each figure is cloned for doc, and the clone, not the generated original, goes
                // into the block.
                figure = (vdFigure)temp.Clone(doc);
                blk.Entities.AddItem(figure);
            }
            return blk;
        }
    }
}
