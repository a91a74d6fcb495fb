// Stand-in for the COM reference release (Marshal.ReleaseComObject) that GridToExcel applies to
// the Excel objects. The Excel stand-in holds no COM objects, so there is nothing to release;
// the framework's method would throw for them. Compiled into PublicMethods only, where this
// source type is used in place of the framework's (warning CS0436).
namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return 0;
        }
    }
}
