/*
 * Inserts an equipment block from a drawing file into the open VectorDraw document and tags the
 * new insert with system and equipment attributes plus extended data. The block definition is
 * loaded from the file, and the new insert is found by selecting the last created entity into a
 * named selection set. When the action control is named "mechanicalcal" the insert goes at AtPoint
 * and the first selected item is used. Otherwise ortho mode is suspended during the insert and the
 * selection is searched for an insert of the matching block. A helper marks points with small
 * filled circles added to a block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;

using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;
using VectorDraw.Render;
using VectorDraw.Geometry;

using AldaVio.ProjectFile.DAL;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// Returns true only once a matching insert has been created and tagged. Returns false for
        /// a null or empty path, a missing file (after showing a message box) or when no insert is
        /// found, and throws when VD is null. sysInfo, equip and equip's manufacturer are read
        /// without checks, so they must not be null.
        /// </summary>
        public bool CreateMechBlockInDWG(string BlockPath, gPoint AtPoint, bool NoReDefine, DisplayPropertyInfo pi, Systems sysInfo, Equipment equip)
        {
            bool retVal = false;

            Utilities VDUtility;
            vdSelection BlockInsertSelection;
            vdSelection searchSelection = null;
            vdDocument newDoc = null;
            vdBlock bl = null;
            vdInsert BlockInsert = null;

            string BlockName = "";

            if (BlockPath == null)
            {
                return false;
            }

            if (VD == null)
            {
                throw new NullReferenceException("The drawing document is not available.");
            }

            VDUtility = new Utilities(Workspace1);
            // The named selection set is kept in the document and reused on later calls; it is
            // created only the first time.
            BlockInsertSelection = VD.Selections.FindName("BlockInsertSet");

            if (BlockInsertSelection == null)
            {
                BlockInsertSelection = VD.Selections.Add("BlockInsertSet");
            }

            newDoc = VD;

            // A null path returns false silently, but an empty path also sets PreviewMessage; this
            // check runs after the selection set has already been created.
            if (BlockPath == "")
            {
                PreviewMessage = "No block file is assigned to this equipment.";
                return false;
            }

            // The block name is the file name without its extension, so "Blocks\Pump-01.dwg" is
            // looked up in the block table as "Pump-01".
            BlockName = Path.GetFileNameWithoutExtension(BlockPath);
            bl = newDoc.Blocks.FindName(BlockName);

            // Both branches require the file on disk: a new block is loaded with true as the
            // second argument, while an already defined block is loaded again from the file with
            // false.
            if (bl == null)
            {
                if (!File.Exists(BlockPath))
                {
                    XtraMessageBox.Show(Workspace1.MainForm, "The block file could not be found.");
                    return false;
                }

                newDoc.Blocks.AddFromFile(BlockPath, true);
            }
            else
            {
                if (!File.Exists(BlockPath))
                {
                    XtraMessageBox.Show(Workspace1.MainForm, "The block file for the existing block could not be found.");
                    return false;
                }

                // This comparison is case-sensitive, unlike the lowercased comparison that picks
                // the insert path below.
                if (VD.ActionControl.Name == "mechanicalcal")
                {
                    newDoc.Blocks.AddFromFile(BlockPath, false);
                }
                else if (NoReDefine)
                {
                    newDoc.Blocks.AddFromFile(BlockPath, false);
                }
                else
                {
                    newDoc.Blocks.AddFromFile(BlockPath, false);
                }
            }

            if ((VD.ActionControl.Name.ToLower() == "mechanicalcal"))
            {
                // The insert uses scale 1 on both axes and rotation 0.
                newDoc.CommandAction.CmdInsert(BlockName, AtPoint, 1d, 1d, 0d); //Insert block into drawing
                // Clearing the set before selecting the last entity leaves the entity just
                // inserted at index 0.
                BlockInsertSelection.RemoveAll();
                BlockInsertSelection.Select(RenderSelect.SelectingMode.LastEntity, null);

                if (BlockInsertSelection[0] is vdInsert)
                {
                    BlockInsert = (vdInsert)BlockInsertSelection[0];
                }

                if (BlockInsert == null)
                {
                    return false;
                }

                // Description and EquipmentDescription both receive the equipment description, Mfg
                // and Manufacturer both receive the manufacturer name, and AttributeType holds the
                // equipment GUID as text.
                VDUtility.SafeSetAttributeValue(BlockInsert, "Color_Channeling", sysInfo.Sysname);
                VDUtility.SafeSetAttributeValue(BlockInsert, "EquipmentName", equip.EquipmentName);
                VDUtility.SafeSetAttributeValue(BlockInsert, "Color_System", sysInfo.Alias);
                VDUtility.SafeSetAttributeValue(BlockInsert, "Mfg", equip.UpToManufacturersByFKManufacturer.ManufacturerName);
                VDUtility.SafeSetAttributeValue(BlockInsert, "Description", equip.EquipmentDescription);
                VDUtility.SafeSetAttributeValue(BlockInsert, "PartNumber", equip.Sku);
                VDUtility.SafeSetAttributeValue(BlockInsert, "EquipmentDescription", equip.EquipmentDescription);
                VDUtility.SafeSetAttributeValue(BlockInsert, "Manufacturer", equip.UpToManufacturersByFKManufacturer.ManufacturerName);
                VDUtility.SafeSetAttributeValue(BlockInsert, "SystemDescription", sysInfo.Description);
                VDUtility.SafeSetAttributeValue(BlockInsert, "AttributeType", equip.EquipmentGUID.ToString());
                // The extended data stores the system's EquipID together with the application
                // version.
                XDataFunctions.SetWCXD(BlockInsert, "WCXD_CONTROLSYSTEM", sysInfo.EquipID.ToString(), "", "", "", "", "", "", Workspace1.AppVersion);

                retVal = true;
                return retVal;
            }

            searchSelection = newDoc.Selections.FindName("BlockSearchSet");
            if (searchSelection == null)
            {
                searchSelection = newDoc.Selections.Add("BlockSearchSet");
            }

            searchSelection.RemoveAll();
            // The caller's ortho setting is saved here and restored straight after the selection,
            // so it is unchanged once the insert is done.
            bool orthoMode = VD.OrthoMode;
            VD.OrthoMode = false;

            if (IsRackBuilder)
            {
                VD.CommandAction.CmdInsert(BlockName, AtPoint, 1d, 1d, 0d);
            }
            else
            {
                // Outside rack builder no point is passed to the insert command, so AtPoint is not
                // used on this path.
                VD.CommandAction.CmdInsert(BlockName, null, 1d, 1d, 0d);
            }

            searchSelection.Select(RenderSelect.SelectingMode.LastEntity, null);
            VD.OrthoMode = orthoMode;

            // Finds the first selected insert whose block name matches BlockName ignoring case; -1
            // means no match was found.
            int insertIndex = -1;
            for (int i = 0; i <= searchSelection.Count - 1; i++)
            {
                if (searchSelection[i] is vdInsert)
                {
                    vdInsert bi = (vdInsert)searchSelection[i];
                    if ((bi.Block.Name.ToLower()) == BlockName.ToLower())
                    {
                        insertIndex = i;
                        break;
                    }
                }
            }

            if (insertIndex == -1 || !(searchSelection[insertIndex] is vdInsert))
            {
                return false;
            }

            BlockInsert = (vdInsert)searchSelection[insertIndex];

            VDUtility.SafeSetAttributeValue(BlockInsert, "Color_Channeling", sysInfo.Sysname);
            VDUtility.SafeSetAttributeValue(BlockInsert, "EquipmentName", equip.EquipmentName);
            VDUtility.SafeSetAttributeValue(BlockInsert, "Color_System", sysInfo.Alias);
            VDUtility.SafeSetAttributeValue(BlockInsert, "Mfg", equip.UpToManufacturersByFKManufacturer.ManufacturerName);
            VDUtility.SafeSetAttributeValue(BlockInsert, "Description", equip.EquipmentDescription);
            VDUtility.SafeSetAttributeValue(BlockInsert, "PartNumber", equip.Sku);
            VDUtility.SafeSetAttributeValue(BlockInsert, "EquipmentDescription", equip.EquipmentDescription);
            VDUtility.SafeSetAttributeValue(BlockInsert, "Manufacturer", equip.UpToManufacturersByFKManufacturer.ManufacturerName);
            VDUtility.SafeSetAttributeValue(BlockInsert, "SystemDescription", sysInfo.Description);
            VDUtility.SafeSetAttributeValue(BlockInsert, "AttributeType", equip.EquipmentGUID.ToString());
            XDataFunctions.SetWCXD(BlockInsert, "WCXD_CONTROLSYSTEM", sysInfo.EquipID.ToString(), "", "", "", "", "", "", Workspace1.AppVersion);

            // The tooltip and the full regeneration happen only on this path; the "mechanicalcal"
            // path returns without them.
            BlockInsert.ToolTip = "Equipment block";
            VD.CommandAction.RegenAll();

            retVal = true;
            return retVal;
        }

        /// <summary>
        /// Adds a circle with a solid red fill and radius 0.12 to block b at each point in p, and
        /// returns the center of the circle made for the last point. Returns null when p is empty,
        /// and throws when VD is null.
        /// </summary>
        private gPoint GetCenterEntityPoint(gPoints p, vdBlock b)
        {
            gPoint c = null;

            if (VD == null)
            {
                throw new NullReferenceException("The drawing document is not available.");
            }

            foreach (gPoint gp in p)
            {
                vdCircle cir = new vdCircle();
                // Each circle takes the document's default properties before its own center and
                // fill are set.
                cir.SetUnRegisterDocument(VD);
                cir.setDocumentDefaults();
                cir.Center = gp;
                cir.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
                cir.HatchProperties.FillColor.SystemColor = System.Drawing.Color.Red;
                cir.Update();
                // The center is read before the radius is set, so the value returned depends only
                // on the point passed in.
                c = cir.Center;
                cir.Radius = 0.12;
                b.Entities.AddItem(cir);
            }

            return c;
        }

    }
}
