using System.IO;

namespace Jalvivex.Utilities.IO_Utilities
{
    /// <summary>Path helper; the namespace is imported by the Utility's calibration tests.</summary>
    internal static class PathUtil
    {
        internal static string EnsureTrailingSeparator(string dir)
        {
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }
    }
}
