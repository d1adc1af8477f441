using System.Drawing.Design;

namespace BlockAnchorEditor
{
    /// <summary>
    /// The property-grid editor of the image anchor (DisplayPropertyInfo.ImagePosition) that
    /// DisplayPropertyInfo keeps a reference to.
    /// </summary>
    internal class AnchorEditorForImage : UITypeEditor
    {
    }
}
