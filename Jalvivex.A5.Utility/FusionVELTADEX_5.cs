namespace Jalvivex.A5.Utility
{
    /// <summary>
    /// Command codes for JalvivexA5VeltadexDriver.ExecuteCommand / ExecuteConfigurationCommand.
    /// </summary>
    public static class FusionVELTADEX_5
    {
        /// <summary>Registers the signals (driver case 0x0e).</summary>
        public const short FCMD_DIAG_SIGNAL_CATCHER_ON = 0x0e;
        /// <summary>Unregisters the signals (driver case 0x0f).</summary>
        public const short FCMD_DIAG_SIGNAL_CATCHER_OFF = 0x0f;
    }
}
