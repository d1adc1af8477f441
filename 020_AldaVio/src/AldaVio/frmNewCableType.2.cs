namespace AldaVio
{
    public partial class frmNewCableType : FormBase
    {
    }
}
