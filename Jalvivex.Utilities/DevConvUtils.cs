using System;

// Device unit convention (the A5 serial protocol sends integers):
//   pressure    : thousandths of a bar (mbar)   - "rpsr 751000" = 751 bar, "rpsr 500000" = 500 bar
//   temperature : thousandths of a degree C     - "nzim 60000" = 60 C, ccto/cnto 21500 = 21.5 C
//   time        : milliseconds                  - "tvon 180000" = 3 min
//   mass flow g/min, volume flow mL/min, density g/cc : thousandths of the unit
//   log time    : whole seconds since 1970-01-01 00:00 of the device clock (set to local time by tset)
namespace Jalvivex.Utilities
{
    public static class DevConvUtils
    {
        const double Scale = 1000.0;
        const double MsPerMinute = 60000.0;
        static readonly DateTime LogEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        public static double ConvPres2Bar(int devUnits) { return devUnits / Scale; }
        public static int ConvPres2DevUnits(double bar) { return (int)Math.Round(bar * Scale); }

        public static double ConvTemp2DegC(int devUnits) { return devUnits / Scale; }
        public static int ConvTemp2DevUnits(double degC) { return (int)Math.Round(degC * Scale); }

        public static double ConvTime2Min(int devUnits) { return devUnits / MsPerMinute; }
        public static int ConvTime2DevUnits(double minutes) { return (int)Math.Round(minutes * MsPerMinute); }

        public static double ConvFlow2gmMin(int devUnits) { return devUnits / Scale; }
        public static double ConvFlow2mLMin(int devUnits) { return devUnits / Scale; }
        public static double ConvDensity2gmcc(int devUnits) { return devUnits / Scale; }

        public static DateTime ConvertLogTime(long seconds) { return LogEpoch.AddSeconds(seconds); }
        public static long ConvertToLogTime(DateTime time) { return (long)Math.Floor((time - LogEpoch).TotalSeconds); }
    }
}
