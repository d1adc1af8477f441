using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Geometry;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using VectorDraw.Professional.vdCollections;
using System.Text.RegularExpressions;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdPrimaries;
using QWhale.Syntax;
using QWhale.Editor;
using QWhale.Syntax.Parsers;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using CSScriptLibrary;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        private Workspace Workspace1;
        // The program's folder (with a trailing separator); the icon folder lies beside it.
        private static readonly string SystemDir = System.AppDomain.CurrentDomain.BaseDirectory;
        public string IconPath = (SystemDir + @"..\Common\AldaVio\images\Graphic units\");
        
        //descriptor variables
        public double ImageScaleFactor;
        public double DescriptorVSpacing;
        public double DescriptorHOffset;
        public int liSysname, liManufacturer, liEquipmentName, liAlias, liLocation,
                liDescription, liUser1, liUser2, liUser3, liUser4,
                liIP, liSubnet;

        public bool LibEditMode { get; set; }        
        
        float fontsize;

        public bool AskAboutSysName { get; set; }

        public string ShapeFile; //no caller
        public vdDocument VDMerge;

        public enum ShapeScaleModes {Fixed, Dynamic};
        /// <summary>
        /// Symbols scale dynamically unless the mode is set to Fixed.
        /// </summary>
        public ShapeScaleModes ShapeScaleMode = ShapeScaleModes.Dynamic;
        public double ShapeScaleFactor = 0.5;

        public string PreviewMessage { get; set; }
        
        public vdDocument VD { get; set; }

        private float bodyHeight;
        private int InputCount;
        private int OutputCount;
        private int itemCount;
        private int itemIndex;

        public CreateBlock(Workspace ws)
        {
            Workspace1 = ws;
        }

        void ShowPreviewMessage(string msg)
        {
            PreviewMessage = msg;
            // The watermark table is emptied before the new message is added, so only one preview
            // message shows at a time.
            VD.ActiveLayOut.TableWaterMark.Free();
            VD.ActiveLayOut.TableWaterMark.Remove(0);
            VD.ActiveLayOut.TableWaterMark.Add(PreviewMessage, 0, 0.0, 0.01);
            VD.ActiveLayOut.TableWaterMark.FontSize = 16;
            // The view is refreshed so the new watermark text appears at once.
            VD.ActiveLayOut.ViewPortResume(true);
        }
        
        public bool IsRackBuilder { get; set; }

        /// <summary>
        /// get max version number for block
        /// </summary>
        /// <returns>string, i.e. "Modbus_TCP_Gateway_V01"</returns>
        public string GetNextBlockVersionNumber(Equipment equip)
        {
            string retBlockName = null;
            int iMaxBlockVersionNumber = 0;
            string sMaxBlockVersion = "";
            string sEquipName = "";
            vdBlocks theBlocks = null;
            // Names longer than eight characters are cut to their first eight, and a null name
            // counts as empty.
            sEquipName = equip.EquipmentName ?? "";
            if (sEquipName.Length > 8) sEquipName = sEquipName.Substring(0, 8);

            VD.ActiveLayOut.RenameBlocks();
            theBlocks = VD.Blocks;

            foreach (vdBlock iBlock in VD.Blocks.Entries)
            {
                if (iBlock.Name.Length >= 8) // Syntax for Block structure IO_Module_V00_01 
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(iBlock.Name.Substring(iBlock.Name.Length - 3), @"_[0-9][0-9]"))
                    {
                        VD.ActiveLayOut.RenameBlocks();
                        sMaxBlockVersion = iBlock.Name.Substring(iBlock.Name.Length - 3).ToString();
                        // The regex only checks the last three characters, so "_12" gives 12. Only
                        // the two digits after the underscore are parsed.
                        iMaxBlockVersionNumber = short.Parse(sMaxBlockVersion.Substring(1));
                        continue;
                    }
                    else if ((iBlock.Name).Substring(iBlock.Name.Length - 4) == ("_V00"))
                    {
                        sMaxBlockVersion = iBlock.Name.Substring(iBlock.Name.Length - 3).ToString();
                        iMaxBlockVersionNumber = short.Parse(sMaxBlockVersion.Substring(1));
                    }
                }
            }
            VD.ActiveLayOut.RenameBlocks();

            // The values from the first scan are reset here, so only the prefix match below
            // decides the returned number.
            sEquipName = equip.EquipmentName ?? "";
            if (sEquipName.Length > 8) sEquipName = sEquipName.Substring(0, 8);
            sMaxBlockVersion = "";
            iMaxBlockVersionNumber = 0;
            foreach (vdBlock iBlock in VD.Blocks.Entries)
            {
                if (iBlock.Name.Length >= 8) // Syntax for Block structure IO_Module_V00_01 
                {
                    // A block name must have at least eight characters before its start is
                    // compared with the equipment prefix, which the length check above ensures.
                    if (sEquipName == iBlock.Name.Substring(0, sEquipName.Length))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(iBlock.Name.Substring((iBlock.Name.Length) - 2), @"^[0-9][0-9]$"))
                        {
                            sMaxBlockVersion = iBlock.Name.Substring(iBlock.Name.Length - 2).ToString();
                            int iVersion = short.Parse(sMaxBlockVersion);
                            if (iVersion > iMaxBlockVersionNumber) iMaxBlockVersionNumber = iVersion;
                        }
                    }
                }
            }

            // The prefix is the first eight characters of the equipment name, and the highest
            // two-digit ending among matching blocks sets the count, so the result is one above
            // it. For "Modbus_TCP_Gateway" with an existing "Modbus_T_V00_01" this
            // returns "Modbus_T_V00_02". The "_0" is fixed text, so a count of 10 would give
            // "_010".
            retBlockName = sEquipName + "_V00_0" + (iMaxBlockVersionNumber + 1);
            return retBlockName;
        }

        /// <summary>
        /// draw block out in the given file
        /// </summary>
        public vdInsert CreateBlockInDrawing(bool UseDefaultBlockNames, gPoint AtPt, string sBlockName, bool Silent,
            DisplayPropertyInfo pi, Systems SysInfo, Equipment equip)
        {
            List<Inputs> InputsCol = new List<Inputs>();
            List<Outputs> OutputsCol = new List<Outputs>();

            // The connector collections are copied into lists so the overload below can work on
            // plain List instances.
            foreach (Inputs input in equip.InputsCollectionByFKEquip)
            {
                InputsCol.Add(input);
            }
            foreach (Outputs output in equip.OutputsCollectionByFkEquipment)
            {
                OutputsCol.Add(output);
            }
            return this.CreateBlockInDrawing(UseDefaultBlockNames, AtPt, sBlockName, Silent, pi, SysInfo, equip, InputsCol, OutputsCol);
        }

        public vdInsert CreateBlockInDrawing(bool UseDefaultBlockNames, gPoint AtPt, string sBlockName, bool Silent,
            DisplayPropertyInfo pi, Systems SysInfo, Equipment equip, List<Inputs> InputsCol,
            List<Outputs> OutputsCol)
        {
            Manufacturers manufact = equip.UpToManufacturersByFKManufacturer;            

            // Equipment without a manufacturer produces no insert, so callers get null and must
            // handle it.
            if(manufact == null)
                return null;

            // The manufacturer looked up here is passed on so the final overload does not repeat
            // the lookup.
            return this.CreateBlockInDrawing(UseDefaultBlockNames, AtPt, sBlockName, Silent, pi, SysInfo, 
                equip, InputsCol, OutputsCol, manufact);
        }

    }
}
