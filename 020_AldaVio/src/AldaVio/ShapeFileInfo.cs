namespace AldaVio
{
    /// <summary>
    /// One shape file (*.vdml) found under the support shapes folder: its picture, full path and the
    /// name of the folder holding it (frmEquipmentLibrary's shape lists).
    /// </summary>
    public class ShapeFileInfo
    {
        public System.Drawing.Image ShapeImage { get; set; }

        public string Path { get; set; }

        public string Folder { get; set; }
    }
}
