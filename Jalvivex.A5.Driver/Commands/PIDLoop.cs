using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class PIDLoopStatus : Command
    {
        
        /// <summary>
        /// A bare PIDLoopStatus would send "xxxx". Each subclass assigns its word in Format before
        /// calling base.Format, and that order matters because base.Format is what copies sCmdName
        /// into sCommand.
        /// </summary>
        protected string sCmdName = "xxxx";
        private int iZoneSetpoint;
        private int iZoneActual;
        private int iZoneCommand;
        private int iError;
        private int iSum_Error;
        private int iLoopState;
        private int iPterm;
        private int iIterm;
        private int iDterm;

        public override void Format()
        {
            sCommand = sCmdName;
        }
        
        public override void Parse()
        {
            if (!ValidateResponse(9))
                return;

            // Each field is set only when its index exists in parts, so fields past the end of the
            // reply keep their earlier values, which start at 0. Filling Dterm from parts[9] needs
            // a reply of ten parts.
            if (parts.Length > 1)
                iZoneSetpoint = Convert.ToInt32(parts[1]);

            if (parts.Length > 2)
                iZoneActual = Convert.ToInt32(parts[2]);

            if (parts.Length > 3)
                iZoneCommand = Convert.ToInt32(parts[3]);

            if (parts.Length > 4)
                iError = Convert.ToInt32(parts[4]);

            if (parts.Length > 5)
                iSum_Error = Convert.ToInt32(parts[5]);

            if (parts.Length > 6)
                iLoopState = Convert.ToInt32(parts[6]);

            if (parts.Length > 7)
                iPterm = Convert.ToInt32(parts[7]);

            if (parts.Length > 8)
                iIterm = Convert.ToInt32(parts[8]);

            if (parts.Length > 9)
                iDterm = Convert.ToInt32(parts[9]);
        }

        public int ZoneSetpoint
        {
            get { return iZoneSetpoint; }
        }
        public int ZoneActual
        {
            get { return iZoneActual; }
        }
        public int ZoneCommand
        {
            get { return iZoneCommand; }
        }
        public int Error
        {
            get { return iError; }
        }
        public int Sum_Error
        {
            get { return iSum_Error; }
        }
        public int LoopState
        {
            get { return iLoopState; }
        }
        public int Pterm
        {
            get { return iPterm; }
        }
        public int Iterm
        {
            get { return iIterm; }
        }
        public int Dterm
        {
            get { return iDterm; }
        }
    }

    /// <summary>
    /// Uses "nzst"; the three subclasses below differ only in their words: "chst", "bpst" and
    /// "ppst".
    /// </summary>
    [ComVisible(false)]
    public class NozzleTempPidStatusQuery : PIDLoopStatus
    {
        public override void Format()
        {
            sCmdName = "nzst";
            base.Format();
        }
        
    }

    [ComVisible(false)]
    public class ChillerTempPidStatusQuery : PIDLoopStatus
    {
        public override void Format()
        {
            sCmdName = "chst";
            base.Format();
        }
        
    }

    [ComVisible(false)]
    public class BoosterPresPidStatusQuery : PIDLoopStatus
    {
        public override void Format()
        {
            sCmdName = "bpst";
            base.Format();
        }
    }

    [ComVisible(false)]
    public class NozzlePresPidStatusQuery : PIDLoopStatus
    {
        public override void Format()
        {
            sCmdName = "ppst";
            base.Format();
        }
    }
}
