namespace Jalvivex.Utilities.IO_Utilities
{
    /// <summary>The Utility's calibration procedures import this namespace and use nothing in it; this
    /// type only makes the namespace exist.</summary>
    internal static class IO_UtilitiesNamespace
    {
    }
}
