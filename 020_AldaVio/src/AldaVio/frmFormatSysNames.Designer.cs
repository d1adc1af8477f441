namespace AldaVio
{
    public partial class frmFormatSysNames : DevExpress.XtraEditors.XtraForm
    {
        private void BuildLists()
        {
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");
            nameFormats.Add("", "");

            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
            systemFormats.Add("", "");
        }
    }
}
