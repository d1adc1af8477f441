/*
 * Holds two static entry points for vdRenderGlobalProperties, one loading and one saving them,
 * each marked so the runtime never inlines it.
 */
using System.Runtime.CompilerServices;
using VectorDraw.Render;

namespace AldaVio
{
    public static class GlobalRenderPropertiesFileOperations
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static vdRenderGlobalProperties LoadFromUserFile()
        {
            return null;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void SaveAsUserSetting(vdRenderGlobalProperties item)
        {
        }
    }
}
