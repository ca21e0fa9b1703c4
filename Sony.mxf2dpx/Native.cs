/*
 * Keeps the native library's file name as one internal constant.
 */
namespace Sony.mxf2dpx
{
    internal class Native
    {
        internal const string DLL_NAME = "MXF2DPXAPI.dll";
    }
}
