/*
 * Passes command text to the device over one serial port and hands back each reply line. Open
 * configures the port (19200 baud, 8 data bits, one stop bit, no parity, no handshake, "\n" line
 * ending) and opens it only if RegistryLookup.A5PresentAtPort finds the device at that port name.
 * Execute writes a command's CommandStr as a line and stores the reply line in ResponseStr. After
 * a failed write, or a read that yields no text, it repeats the exchange once through
 * Execute_Retry. Every method uses the single _SerialPort, and each exchange is one write followed
 * by one line read with no locking, so one exchange must finish before the next starts.
 */
using System;
using NLog;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Jalvivex.Utilities;



namespace Jalvivex.A5.Driver
{
    [Guid("41E7CBF4-7475-3C43-851E-AC7478BBD328")]

    public class DeviceConnection
    {
        private static Logger nlogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created once per instance and reused across Open and Close cycles; Open reconfigures it
        /// each time.
        /// </summary>
        private SerialPort _SerialPort = new SerialPort();

        /// <summary>
        /// Runs on the serial port's event thread when a communications error is raised. It closes
        /// the port if the device is no longer listed at its port name, and logs the error in both
        /// cases. A failure inside the handler is logged and thrown again to the event raiser.
        /// </summary>
        void _SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            try
            {
                if (!RegistryLookup.A5PresentAtPort(this._SerialPort.PortName))
                {
                    if (_SerialPort.IsOpen) 
                        Close();
                }
                nlogger.Error("Jalvivex Device _SerialPort_ErrorReceived communications error " +e.ToString());
            }
            catch (Exception ex)
            {
                nlogger.ErrorException("_SerialPort_ErrorReceived", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns true only when the port ends up open. A device not found at the port, a failed
        /// open, or a configuration error all give false; the last two are logged.
        /// </summary>
        public bool Open(string portname)
        {
            try  
            { 
                // PortName cannot be changed while the port is open, so an open port is closed
                // before it is reconfigured.
                if (_SerialPort.IsOpen) _SerialPort.Close();
                // Set the read/write timeouts
                _SerialPort.PortName = portname;
                // ReadLine gives up after 3 s without a "\n". That timeout is what sends Execute
                // into its catch and retry path.
                _SerialPort.ReadTimeout = 3000;  
                _SerialPort.WriteTimeout = 1000;
                _SerialPort.StopBits = StopBits.One;
                _SerialPort.RtsEnable = false;
                // Raises the data-received event only after 2 bytes arrive; replies are read with
                // ReadLine, so this does not limit how much of a reply is read. Mono's SerialPort
                // does not implement the setting (it throws), so it is left at its default there.
                if (Type.GetType("Mono.Runtime") == null)
                    _SerialPort.ReceivedBytesThreshold = 2;
                _SerialPort.Parity = Parity.None;
                _SerialPort.Handshake = Handshake.None;
                _SerialPort.DtrEnable = false;
                _SerialPort.DataBits = 8;
                _SerialPort.BaudRate = 19200;
                // WriteLine appends this "\n" and ReadLine waits for it. A "\r" sent before it
                // stays in the reply text.
                _SerialPort.NewLine = "\n";

                // Close removes this subscription.
                _SerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(_SerialPort_ErrorReceived);

                try
                {
                    if (RegistryLookup.A5PresentAtPort(this._SerialPort.PortName))
                        this._SerialPort.Open();
                    else return false;
                }
                catch (Exception e)
                {
                    // An open failure is logged and falls through, so the IsOpen check below
                    // reports false instead of throwing.
                    DeviceConnection.nlogger.ErrorException("Open inside", e);
                }

                return (_SerialPort.IsOpen);
            }
            catch (Exception ex)
            {
                nlogger.ErrorException("Open", ex);
                return false;
            }
        }

        /// <summary>
        /// Reports only whether the port is open, not whether the device is answering.
        /// </summary>
        public bool IsOnline()
        {
            return (_SerialPort.IsOpen);
        }

        /// <summary>
        /// Always returns true; a failure while closing is logged and swallowed.
        /// </summary>
        public bool Close()
        {
            
            _SerialPort.ErrorReceived -= new SerialErrorReceivedEventHandler(_SerialPort_ErrorReceived);
            if (_SerialPort.IsOpen)
            {
                try
                {
                    _SerialPort.Close();
                }
                catch (Exception e)
                {
                    DeviceConnection.nlogger.ErrorException("Jalvivex DeviceConnection close error: ", e);
                }
            }
            return true;
        }

        /// <summary>
        /// Sends one command and waits for a single reply line. It returns false only when the port
        /// is closed and the device is not found; in that case TerminatedInError is set. Every
        /// other path that completes returns true, so callers judge the outcome by
        /// TerminatedInError and ResponseStr.
        /// </summary>
        public bool Execute(Command cmd)
        {

            string response = "";
            // Characters stripped from both ends of text: carriage return, line feed, tab and
            // space.
            char[] trimchars = new char[8] { (char)0x0d, (char)0x0a, (char)0xa , (char)0x9  , '\u000D', '\u000A', '\t', ' ' };


            // A closed port is reopened here, but only if the device is still found at the port
            // name left by Open.
            if (!_SerialPort.IsOpen)
            {
                if (RegistryLookup.A5PresentAtPort(this._SerialPort.PortName))
                    _SerialPort.Open();
                else
                {
                    cmd.TerminatedInError = (true);
                    return false;
                }
            }
            // Stale input is dropped so that the line read next belongs to this command's reply.
            _SerialPort.DiscardInBuffer();

            try
            {
                if (_SerialPort.BytesToWrite > 0)
                    _SerialPort.DiscardOutBuffer();
                // Line breaks are trimmed before WriteLine adds its own "\n". For example, a
                // CommandStr ending in "\r\n" is sent with one terminator, not two.
                _SerialPort.WriteLine(cmd.CommandStr.Trim(trimchars));
                try
                {
                    response = _SerialPort.ReadLine();
                    DeviceConnection.nlogger.Trace(" < {0}  > {1}", cmd.CommandStr, response);
                    // ResponseStr gets the line without its "\n" and without trimming.
                    cmd.ResponseStr = response;
                    _SerialPort.DiscardOutBuffer();
                }
                catch (Exception e)
                {
                    // Gathers any partial reply that arrived before the read failed. For example,
                    // "ok" may have arrived but no "\n" came within 3 s.
                    response += _SerialPort.ReadExisting();
                    DeviceConnection.nlogger.Trace("Execute Received (exception) >{0}<", response);
                    cmd.ResponseStr = response;

                    DeviceConnection.nlogger.Error(" <<e '" + response.Trim(trimchars) + "'  PoorResponse " + cmd.CommandStr.Trim(trimchars));
                    DeviceConnection.nlogger.ErrorException("Jalvivex Device communications exception (RD): ", e);
                    // Retries only when nothing but whitespace came back. A partial reply such as
                    // "ok" stays in ResponseStr with no retry and no error flag.
                    if (response.Trim(trimchars).Length <= 0)
                        Execute_Retry(cmd);
                }
            }
            catch (Exception ew)
            {
                DeviceConnection.nlogger.Error(" >>e '" + cmd.CommandStr.Trim(trimchars) + "' FAILED");
                DeviceConnection.nlogger.ErrorException("Jalvivex Device communications exception (WR): ", ew);
                // A failed write always leads to exactly one retry.
                Execute_Retry(cmd);
            }

            return true;
        }
        /// <summary>
        /// Second attempt at the same exchange, called by Execute after a failed write or an empty
        /// read; it does not retry further. When the reply is still empty it sets
        /// TerminatedInError. If the device has disappeared from the port it also closes the port,
        /// so a later Execute returns false while the device stays absent.
        /// </summary>
        public bool Execute_Retry(Command cmd)
        {

            string response = "";
            char[] trimchars = new char[8] { (char)0x0d, (char)0x0a, (char)0xa, (char)0x9, '\u000D', '\u000A', '\t', ' ' };


            if (!_SerialPort.IsOpen)
            {
                if (RegistryLookup.A5PresentAtPort(this._SerialPort.PortName))
                    _SerialPort.Open();
                else
                {
                    cmd.TerminatedInError = (true);
                    return false;
                }
            }
            _SerialPort.DiscardInBuffer();

            try
            {
                if (_SerialPort.BytesToWrite > 0)
                    _SerialPort.DiscardOutBuffer();
                DeviceConnection.nlogger.Trace("Writing (RETRY) >{0}<", cmd.CommandStr);
                _SerialPort.WriteLine(cmd.CommandStr.Trim(trimchars));
                try
                {
                    response = _SerialPort.ReadLine();

                    cmd.ResponseStr = response;
                    _SerialPort.DiscardOutBuffer();
                }
                catch (Exception e)
                {
                    response += _SerialPort.ReadExisting();
                    DeviceConnection.nlogger.Trace("Receive (retry) >{0}<", response);
                    cmd.ResponseStr = response;
                    DeviceConnection.nlogger.Debug(" <<e '" + response.Trim(trimchars) + "'");
                    DeviceConnection.nlogger.Debug("Jalvivex Device communications exception (RD Retry): " + e.Message);

                    if (response.Trim(trimchars).Length <= 0)
                        cmd.TerminatedInError = (true);
                    if (!RegistryLookup.A5PresentAtPort(this._SerialPort.PortName))
                        this.Close();
                }
            }
            catch (Exception eww)
            {
                // Input that arrived is still gathered after a write failure, so ResponseStr shows
                // whatever the device sent.
                response += _SerialPort.ReadExisting();
                DeviceConnection.nlogger.Trace("Receive (retry 2) >{0}<", response);
                cmd.ResponseStr = response;

                DeviceConnection.nlogger.Debug(" >>e '" + cmd.CommandStr.Trim(trimchars) + "' FAILED");
                DeviceConnection.nlogger.Debug("Jalvivex Device communications exception (WR Retry): " + eww.Message);

                if (response.Trim(trimchars).Length <= 0)
                     cmd.TerminatedInError = (true);
                if (!RegistryLookup.A5PresentAtPort(this._SerialPort.PortName))
                    this.Close();
            }

            // Returns true even when TerminatedInError was set; that flag carries the outcome.
            return true;
        }
    }
}
