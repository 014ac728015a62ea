/*
 * Each class here is one device command. Format writes the text to send into the inherited
 * sCommand, and Parse checks a received reply with ValidateResponse and copies fields out of the
 * inherited parts array. Numeric fields arrive as raw integers and are scaled with DevConvUtils.
 * Most classes are actions whose Parse only validates and keeps nothing. In these classes sCommand
 * is set only by Format, or by the constructor and SetCommandText in TextCommand, so Format must
 * run before the command text is used. No Parse here reads parts[0].
 */
using Jalvivex.Utilities;

namespace Jalvivex.A5.Driver.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sends "ver". Parse keeps up to three reply fields as strings, each only when the reply has
    /// that many parts, so a missing field keeps its earlier value, which is null before any
    /// successful parse.
    /// </summary>
    [ComVisible(false)]
    public class VerQuery : Command
    {
        
        #region Locals
        private string sversion;
        private string sdate;
        private string scopyright;
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = "ver";
            return;
        }

        public override void Parse()
        {
            if (!ValidateResponse(4))
                return;

            if (parts.Length > 1)
                sversion = parts[1];

            if (parts.Length > 2)
                sdate = parts[2];

            if (parts.Length > 3)
                scopyright = parts[3];
        }

        #endregion

        #region Public properties

        public string Version
        {
            get { return sversion; }
        }

        /// <summary>
        /// Returns the text before the first '.': "3.12.4" gives "3", and text with no dot comes
        /// back whole. If sversion is still null, Split throws and the catch returns "???".
        /// </summary>
        public string VUF_Version
        {
            get
            {
                try
                {
                    char[] delimiterChars = { '.' };
                    return sversion.Split(delimiterChars)[0];
                }
                catch (Exception)
                {
                    return "???";
                }
            }
        }

        /// <summary>
        /// Returns the second dot-separated segment as an int: "3.12.4" gives 12. A missing segment
        /// (IndexOutOfRangeException), non-numeric text (FormatException) or a null sversion all
        /// fall into the catch and give 0, which looks the same as a real update number of 0.
        /// </summary>
        public int VUF_Update
        {
            get
            {
                try
                {
                    char[] delimiterChars = { '.' };
                    return Convert.ToInt32(sversion.Split(delimiterChars)[1]);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the third segment under the same rules: "3.12.4" gives 4, and "3.12" gives 0
        /// through the catch.
        /// </summary>
        public int VUF_Fix
        {
            get
            {
                try
                {
                    char[] delimiterChars = {'.'};
                    return Convert.ToInt32(sversion.Split(delimiterChars)[2]);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        public string DateCode
        {
            get { return sdate; }
        }

        public string Copyright
        {
            get { return scopyright; }
        }
        #endregion
    }

    /// <summary>
    /// Reads time/value pairs for one channel. The constructor sets the channel, and Channel can
    /// change it before Format builds the text.
    /// </summary>
    [ComVisible(false)]
    class SxPTQuery : Command
    {

        #region Locals
        private int chan;
        /// <summary>
        /// Parse only appends to these lists, and Points and Times hand out new arrays built by
        /// ToArray rather than the lists themselves.
        /// </summary>
        private readonly List<int> points = new List<int>();
        private readonly List<int> times = new List<int>();
        #endregion


        #region Construction

        public SxPTQuery(int sig_channel)
        {
            Channel = sig_channel;
        }
        #endregion

        #region Command overrides

        public override void Format()
        {
            // Channel 3 gives "s3pt". chan is read when Format runs, so changing Channel
            // afterwards has no effect until Format is called again.
            sCommand = string.Format("s{0}pt", chan);
        }

        public override void Parse()
        {
            if (!ValidateResponse(3))
                return;

            // Odd indices are times and even indices are values, so a reply laid out as [x, t1,
            // p1, t2, p2] gives Times {t1, t2} and Points {p1, p2}. When parts.Length is even,
            // Times ends up one longer than Points.
            for (int i = 1; i < parts.Length; i++)
            {
                if (i % 2 == 0)
                {
                    // Scaling depends on the channel. Channels 0, 3, 7, 8, 9 and 12 convert to bar
                    // and store thousandths, channels 1, 2 and 13 convert to degrees C and store
                    // tenths, and any other channel keeps the raw integer.
                    switch (Channel)
                    {
                        case 0:
                        case 3:
                        case 7:
                        case 8:
                        case 9:
                        case 12:
                            // Convert.ToInt32 on a double rounds to the nearest integer, with ties
                            // going to even, so a converted 1.23456 bar is stored as 1235.
                            points.Add(Convert.ToInt32(1000*DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[i]))));
                            break;
                        case 1:
                        case 2:
                        case 13:
                            // Likewise a converted 21.47 degrees C becomes 10 * 21.47 = 214.7,
                            // stored as 215 tenths.
                            points.Add(Convert.ToInt32(10 * DevConvUtils.ConvTemp2DegC(Convert.ToInt32(parts[i]))));
                            break;
                        default:
                            points.Add(Convert.ToInt32(parts[i]));
                            break;
                    }
                }
                else
                {
                    times.Add(Convert.ToInt32(parts[i]));
                }
            }
        }
        #endregion

        #region Public properties

        public int Channel
        {
            get { return chan; }
            set { chan = value; }
        }

        public int[] Points
        {
            get { return points.ToArray(); }
        }
        public int[] Times
        {
            get { return times.ToArray(); }
        }

        #endregion
    }

    /// <summary>
    /// Sends "apac" and stores the first reply field converted to bar. If validation fails or the
    /// field is missing, PresActual keeps its earlier value, which starts at 0.
    /// </summary>
    [ComVisible(false)]
    public class AuxPresQuery : Command
    {

        #region Locals
        private double dPresActual;
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = "apac";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
                return;

            if (parts.Length > 1)
                dPresActual = DevConvUtils.ConvPres2Bar(Convert.ToInt32(parts[1]));
        }
        #endregion

        #region Public properties

        public double PresActual
        {
            get { return dPresActual; }
        }
        #endregion
    }

    /// <summary>
    /// Follows the AuxPresQuery pattern with "co2t", converting the first reply field with
    /// ConvTemp2DegC.
    /// </summary>
    [ComVisible(false)]
    public class OutletTempQuery : Command
    {
        #region Locals
        private double dCO2OutletTemp;
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = "co2t";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
                return;

            if (parts.Length > 1)
                dCO2OutletTemp = DevConvUtils.ConvTemp2DegC(Convert.ToInt32(parts[1]));
        }
        #endregion

        #region Public properties

        public double CO2OutletTemp
        {
            get { return dCO2OutletTemp; }
        }
        #endregion
    }

    /// <summary>
    /// This class and the fixed-word classes after it send one word with no argument. Parse calls
    /// ValidateResponse(2), discards the result and stores nothing from the reply.
    /// </summary>
    [ComVisible(false)]
    public class TogggleDeviceOnOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "togl";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class DeviceOn : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "don";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class DeviceOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "doff";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class DeviceForceOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "dfof";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class DeviceStandby : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "dsby";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class SupplyOn : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "von";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class SupplyOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "voff";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    /// <summary>
    /// From here through BoosterPresOff the classes come in On/Off pairs that differ only in their
    /// four-letter word.
    /// </summary>
    [ComVisible(false)]
    public class NozzlePressOn : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "ppon";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class NozzlePressOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "ppof";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class NozzleTempOn : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "nzon";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class NozzleTempOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "nzof";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class ChillerTempOn : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "chon";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class ChillerTempOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "chof";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class BoosterPresOn : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "bpon";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    [ComVisible(false)]
    public class BoosterPresOff : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "bpof";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    /// <summary>
    /// Sends the bare word "home" and, like the actions above, keeps nothing from the reply.
    /// </summary>
    [ComVisible(false)]
    public class HomeBprCommand : Command
    {
        #region Command overrides

        public override void Format()
        {
            sCommand = "home";
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }
        #endregion
    }

    /// <summary>
    /// Sends "goto" with no argument and takes the reply's first two fields as setpoint and actual.
    /// </summary>
    [ComVisible(false)]
    public class MotorPosQuery : Command
    {
        #region Local variables

        long lSetpt;
        long lActual;
        #endregion

        #region Command Overrides

        public override void Format()
        {
            sCommand = "goto";
            return;
        }
        #region Public properties

        public long Setpt
        {
            get { return lSetpt; }
        }

        public long Actual
        {
            get { return lActual; }
        }
        #endregion

        public override void Parse()
        {
            if (!ValidateResponse(3))
                return;

            // Each value is parsed as a 32-bit int and then widened to long, so text outside the
            // int range throws OverflowException even though the fields are long.
            lSetpt = Convert.ToInt32(parts[1]);
            lActual = Convert.ToInt32(parts[2]);

        }
        #endregion
    }

    [ComVisible(false)]
    public class MassFlowQuery : Command
    {
        #region Private variables

        private double dMassFlow;
        private double dDensity;
        private double dVolFlow;
        private double dExtPressure;
        private int iExtPresPresent;
        private double dExtPresUnits;

        #endregion

        #region Command Overrides

        public override void Format()
        {
            sCommand = "mflo";
            return;
        }
        #region Public properties

        public double MassFlow
        {
            get { return dMassFlow; }
        }

        public double Density
        {
            get { return dDensity; }
        }

        public double VolFlow
        {
            get { return dVolFlow; }
        }

        public double ExtPressure
        {
            get { return dExtPressure; }
        }

        public int ExtPresent
        {
            get { return iExtPresPresent; }
        }

        public double ExtPresUnits
        {
            get { return dExtPresUnits; }
        }
        #endregion
        
        public override void Parse()
        {
            // Parse goes on if either ValidateResponse(4) or ValidateResponse(7) passes, so both
            // the short reply and the longer one that carries the external-pressure fields are
            // accepted. The per-index Length checks then fill only the fields that are present.
            if (!ValidateResponse(4) && !ValidateResponse(7))
                return;

            if (parts.Length > 1)
                dMassFlow = DevConvUtils.ConvFlow2gmMin(Convert.ToInt32(parts[1]));

            if (parts.Length > 2)
                dDensity = DevConvUtils.ConvDensity2gmcc(Convert.ToInt32(parts[2]));

            if (parts.Length > 3)
                dVolFlow = DevConvUtils.ConvFlow2mLMin(Convert.ToInt32(parts[3]));

            if (parts.Length > 4)
                dExtPressure = Convert.ToDouble(parts[4]) / 1000;

            // The fifth and sixth fields are stored as read, with no scaling.
            if (parts.Length > 5)
                iExtPresPresent = Convert.ToInt32(parts[5]);

            if (parts.Length > 6)
                dExtPresUnits = Convert.ToDouble(parts[6]);
        }
        #endregion
    }

    /// <summary>
    /// Sends "s&lt;channel&gt;av", so channel 5 gives "s5av", and stores the first reply field as
    /// an int in BuffersAvail.
    /// </summary>
    [ComVisible(false)]
    class SxAVQuery : Command
    {

        #region Locals
        private int chan;
        private int bufs_avail;

        #endregion

        #region Construction

        public SxAVQuery(int sig_channel)
        {
            Channel = sig_channel;
        }
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = string.Format("s{0}av", chan);
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
                return;

            if (parts.Length > 1)
                bufs_avail = Convert.ToInt32(parts[1]);
        }
        #endregion

        #region Public properties

        public int Channel
        {
            get { return chan; }
            set { chan = value; }
        }

        public int BuffersAvail
        {
            get { return bufs_avail; }
        }
        #endregion
    }

    /// <summary>
    /// Format appends Temperature, converted to device units, to "nzim ". Temperature must be set
    /// before Format; if it is left unset, the device-unit form of 0.0 is sent.
    /// </summary>
    [ComVisible(false)]
    public class NZIMCommand : Command
    {

        #region Locals

        /// <summary>
        /// Protected so that NZINCommand can format the same value under its own word.
        /// </summary>
        protected double dTemperature;
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = string.Format("nzim {0}", DevConvUtils.ConvTemp2DevUnits(dTemperature));
        }

        public override void Parse()
        {
            ValidateResponse(2);
        }

        #region Public properties
        public double Temperature
        {
            get { return dTemperature; }
            set { dTemperature = value; }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Sends the bare word "nzim" and reads the first reply field back through ConvTemp2DegC.
    /// Format ignores the Temperature setter, so setting it only changes what the getter returns
    /// until a later Parse overwrites it.
    /// </summary>
    [ComVisible(false)]
    class NZIMQuery : Command
    {
        
        #region Locals

        protected double dTemperature;
        #endregion

        #region Command overrides

        public override void Format()
        {
            sCommand = "nzim";
        }

        public override void Parse()
        {
            if (!ValidateResponse(2))
                return;

            if (parts.Length > 1)
                dTemperature = DevConvUtils.ConvTemp2DegC(Convert.ToInt32(parts[1]));

        }

        #region Public properties
        public double Temperature
        {
            get { return dTemperature; }
            set { dTemperature = value; }
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// Reuses NZIMCommand's Temperature and Parse; only the leading word changes to "nzin".
    /// </summary>
    [ComVisible(false)]
    public class NZINCommand : NZIMCommand
    {
        public override void Format()
        {
            sCommand = string.Format("nzin {0}", DevConvUtils.ConvTemp2DevUnits(dTemperature));
        }
    }

    /// <summary>
    /// Inherits NZIMQuery's Parse, so the reply to "nzin" is read into Temperature the same way.
    /// </summary>
    [ComVisible(false)]
    class NZINQuery : NZIMQuery
    {
        public override void Format()
        {
            sCommand = "nzin";
        }
    }
}

namespace Jalvivex.A5.Driver
{
    /// <summary>
    /// Sends whatever text the caller supplies. Format and Parse are empty, so sCommand stays
    /// exactly as the constructor or SetCommandText set it, and the reply is available only as raw
    /// text through Response.
    /// </summary>
    public class TextCommand : Command
    {
        #region Construction
        public TextCommand(string CommandText)
        {
            SetCommandText(CommandText);
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Can be called again to reuse the object; because Format does nothing, the new text is
        /// what gets sent next.
        /// </summary>
        public void SetCommandText(string CommandText)
        {
            sCommand = CommandText;
        }
        #endregion

        #region Command overrides
        override public void Format() { }
        override public void Parse() { }
        #endregion

        #region Public properties

        /// <summary>
        /// Returns the inherited sResponse without any parsing.
        /// </summary>
        public string Response()
        {
            return sResponse;
        }
        #endregion
    }
}
