using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    /// <summary>
    /// Turns the text a colour is stored as (vdColor.ToString, e.g. in the signal types' Color
    /// column) back into a colour.
    /// </summary>
    public static class ColorConvert
    {
        public static vdColor FromDisplayText(string text)
        {
            vdColor color = new vdColor();
            color.FromString(text);
            return color;
        }
    }
}
