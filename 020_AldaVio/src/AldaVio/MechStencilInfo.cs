namespace AldaVio
{
    /// <summary>
    /// One mechanical stencil offered by the equipment library: its name, description, picture and
    /// the block it draws (frmEquipmentLibrary.InitMechStencilInfos builds the list).
    /// </summary>
    public class MechStencilInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public System.Drawing.Image Image { get; set; }

        public string BlockName { get; set; }
    }
}
