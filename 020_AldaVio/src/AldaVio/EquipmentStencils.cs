using System;
using System.IO;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using AldaVio.GlobalDataAccess;

namespace AldaVio
{
    /// <summary>
    /// Electrical stencils of the equipment library: each equipment's block, drawn with its own
    /// display properties, saved as a shape file (*.vdml) in the shapes library's "Equipment"
    /// folder, where the library's shape lists find it.
    /// </summary>
    internal static class EquipmentStencils
    {
        /// <summary>
        /// Builds and saves the stencil of the equipment (an existing file is replaced only when
        /// overwrite is set). Returns 0 when saved or kept, 1 when it could not be built or saved.
        /// </summary>
        internal static int SaveElectricalStencil(this Equipment equipment, bool overwrite)
        {
            try
            {
                string folder = Path.Combine(CommonPaths.Paths.GetSupportPath(@"WCCSymbols\VectorDrawShapesLib"), "Equipment");
                string fileName = Path.Combine(folder, equipment.EquipmentGUID.ToString() + ".vdml");
                if (!overwrite && File.Exists(fileName))
                    return 0;
                Directory.CreateDirectory(folder);

                DisplayPropertyInfo display = string.IsNullOrEmpty(equipment.DisplayParams)
                    ? new DisplayPropertyInfo(PresetModes.DefaultValues)
                    : new DisplayPropertyInfo(equipment.DisplayParams);
                ProjectFile.DAL.Systems system = new ProjectFile.DAL.Systems();
                system.Sysname = equipment.EquipmentName;

                vdDocument document = new vdDocument();
                document.New();
                CreateBlock blockGenerator = new CreateBlock(Workspace.Current);
                blockGenerator.VD = document;
                if (blockGenerator.CreateBlockInDrawing(true, new gPoint(), "", true, display, system, equipment) == null)
                    return 1;
                return document.SaveAs(fileName) ? 0 : 1;
            }
            catch (Exception)
            {
                return 1;
            }
        }
    }
}
