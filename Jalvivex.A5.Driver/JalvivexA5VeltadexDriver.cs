/*
 * Drives one instrument over a serial connection and exposes it to a host application as a COM
 * object that raises events. Connect opens the port through the Controller, runs a blocking
 * startup sequence (a version and identity query, then a configuration upload), and then registers
 * the actuals, signals and commands the host may use. Once startup succeeds, a one-shot timer
 * polls the device about once a second. Each poll schedules GetSignal reads and a StatusPoll, and
 * its completion sends actual values and re-arms the timer. Signal samples go from the completion
 * callbacks into TracePacketQueue, and a separate consumer thread raises SendSignalData from
 * there, so the controller's callbacks do not wait on the host. DeviceStatus, DeviceConfig, the
 * registration flags and the queue are shared between host calls, the timer thread, controller
 * callbacks and the consumer thread.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using PridaLio;
using System.Runtime.CompilerServices;



using Jalvivex.Utilities;
using Jalvivex.A5.Objects;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Driver.Operations;
using Jalvivex.A5.Editors;
using System.Linq;

using NLog;

namespace Jalvivex.A5.Driver
{
	/// <summary>
	/// The fixed GUID and ComVisible let COM clients create this class. The events declared below
	/// are raised to them through the _IGCI_DDCOMEvents source interface.
	/// </summary>
	[Guid("4f6efd1b-bc97-308a-a3bd-b0a43e8c64f6")]
	[ComSourceInterfaces(typeof(_IGCI_DDCOMEvents))]
	[ComVisible(true)]
	public class JalvivexA5VeltadexDriver : IGCI_DDCOM
	{
        /// <summary>
        /// One static NLog logger is shared by all instances. Nearly every method writes a Trace
        /// entry on entry and an Error entry with the exception when it fails.
        /// </summary>
        private static readonly Logger nlogger = LogManager.GetCurrentClassLogger();
    
        //----make valid indecies for StatusPoll results------------------
        const int NozzlePresActual_ID = 0;
		/// <summary>
		/// These indices are passed as the second argument of GetSignal in CollectSignals. Each one
		/// pairs a host signal ID with one channel of the instrument data.
		/// </summary>
		const int NozzleTempActual_ID = 1;
		const int ChillerTempActual_ID = 2;
		const int AuxPresActual_ID = 3;
		const int MotorSet_ID = 4;
		const int NozzleTempDC_ID = 5;
		const int ChillerTempDC_ID = 6;
		const int BoosterPresActual_ID = 7;
		const int RefPres_ID = 8;
		const int DeltaPres_ID = 9;
		const int target_rpm_ID = 10;
		const int current_rpm_ID = 11;
		const int CO2SupplyPres_ID = 12;
		const int CO2OutletTemp_ID = 13;
		public const int Diag2_ID = 14;
		public const int Diag3_ID = 15;
		public const int Diag4_ID = 16;


        internal const UInt32 WS_POPUP = 0x80000000;
        internal const UInt32 WS_CHILD = 0x40000000;
        internal const UInt32 WS_VISIBLE = 0x10000000;



		//----general indentification information from VELTADEX DEVICEPARAMS struc------------
		//----one driver per device so we can just store these globally---------
		private Controller ctrl;
		//----device parameter structure revised to A5----------------
		public ConnectionConfig ConnectConfig;
		public Method DeviceMethod;
		/// <summary>
		/// Written by StatusPoll.UpdateStatusObj and by the error paths here, and read by
		/// VELTADEX_SendActuals. The timer thread and controller callbacks write it while host
		/// calls read it.
		/// </summary>
		public Status DeviceStatus;
		/// <summary>
		/// Filled from the device by the UploadConfig completion, or from a signed file by
		/// LoadInstConfig. Its InstalledOptions decide which optional actuals and signals get
		/// registered and polled.
		/// </summary>
		public Config DeviceConfig;

		//----the main driver thread due to things like signal polling-------
		Thread WorkerThread;
		/// <summary>
		/// Cleared only by StopCommunications. WorkerStart exits its loop when this goes false, and
		/// the poll paths re-arm StatusPollTimer only while it is still true.
		/// </summary>
		bool WorkerKeepAlive = true;

		//----periodicly queue status poll ops-------------
		System.Timers.Timer StatusPollTimer;


        //----generic commands perhaps every device may have-------------
        CONFIGCOMMAND PresOn;
		/// <summary>
		/// Each command's nCommandID is set in the Register*Commands methods to the case number
		/// ExecuteCommand handles. For example, ResetDev gets 8, which schedules a ResetCommand,
		/// and EnableSignals gets 0x0b (11), which toggles the optional signal set.
		/// </summary>
		CONFIGCOMMAND PresOff;
		CONFIGCOMMAND SupplyOn;
		CONFIGCOMMAND SupplyOff;
		CONFIGCOMMAND TempOn;
		CONFIGCOMMAND TempOff;
		CONFIGCOMMAND ChillerOn;
		CONFIGCOMMAND ChillerOff;
		CONFIGCOMMAND ResetDev;
		CONFIGCOMMAND HomeBPR;
		CONFIGCOMMAND ToggleOnOff;   //----user friendly Off Idle Toggler-------
		CONFIGCOMMAND EnableSignals;
		CONFIGCOMMAND EnableDiagCmds; //----Show the Diag Commands: position, test pres, supplypres off/on, heaters/ chiller Off/On
		CONFIGCOMMAND InjWash30;   //----back flush the needle into the waste vial------
        /// <summary>
        /// Flipped by RegisterDiagConfigCommands and UnRegisterDiagConfigCommands. ExecuteCommand
        /// case 12 reads it to decide which of the two to call.
        /// </summary>
        bool DiagCmdsAreRegistered = false;
        //----generic actuals perhaps every device may have-----------
        ACTUAL Actual_NozzlePres;
		/// <summary>
		/// VELTADEX_SendActuals sends a value only for an actual whose nActualID is nonzero. An
		/// actual that was never registered, or was reset to 0 in RegisterActuals, stays silent.
		/// </summary>
		ACTUAL Actual_BoosterPres;
		ACTUAL Actual_RefPres;
		ACTUAL Actual_AuxPres;
		ACTUAL Actual_AnalogPres;
		ACTUAL Actual_SupplyPres;
		ACTUAL Actual_ChillerTemp;
		ACTUAL Actual_NozzleTemp;
		ACTUAL Actual_BprReady;
		ACTUAL Actual_BoosterReady;
		ACTUAL Actual_MotorPos;
		ACTUAL Actual_RpmSetpt;
		ACTUAL Actual_DeltaPres;
		ACTUAL Actual_MassFlow;
		ACTUAL Actual_Density;
		ACTUAL Actual_VolFlow;
        /// <summary>
        /// Set once by RegisterDiagnosticActuals and not cleared anywhere here. Repeated calls of
        /// that command therefore register the diagnostic actuals only once per driver instance.
        /// </summary>
        bool DiagActualsAreRegistered = false;

        /// <summary>
        /// Actual IDs are handed out from 7 upward because IDs 1 to 6 are the fixed host actuals
        /// sent in VELTADEX_SendActuals. The counter is never reset, so each registration pass takes
        /// fresh IDs. Example: with no aux sensor, BPR Pressure is 7 and Booster Speed is 16.
        /// </summary>
        short iNextActualID = 7;

		//----generic signals that each device type will have-----------
		SIGNAL Signal_NozzlePres;
		/// <summary>
		/// Signal IDs are handed out in sequence. RegisterStandardSignals assigns 0 upward, and
		/// RegisterSignals continues at NUM_STANDARD_SIGNALS. Without the aux sensor, NozzlePres is
		/// 0, BoosterPres is 1, and the eleven optional signals take 2 to 12. With the sensor, aux
		/// pressure is 2 and the optional signals take 3 to 13.
		/// </summary>
		SIGNAL Signal_ChillerTemp;
		SIGNAL Signal_NozzleTemp;
		SIGNAL Signal_AuxPresActual;
		SIGNAL Signal_PresCtrl;  //----analog out proportional to backpres setpoint Not used in A5!!!
		SIGNAL Signal_TempCtrl;  //----analog out proportional to nozzle heater duty cycle
		SIGNAL Signal_ChillCtrl; //----analog out proportional to chiller duty cycle
		SIGNAL Signal_BoosterPres;
		SIGNAL Signal_RefPres;
		SIGNAL Signal_DeltaPres; //----diagnostic Signal
		SIGNAL Signal_RpmSetpt;  //----diagnostic Signal
		SIGNAL Signal_SupplyPres;
		SIGNAL Signal_Diag2;
		SIGNAL Signal_Diag3;
		SIGNAL Signal_Diag4;

		/// <summary>
		/// Set to 2 or 3 by RegisterStandardSignals and 0 before that. It is the first ID that
		/// RegisterSignals uses, and it is the cutoff SignalPoll_OpComplete uses to tell optional
		/// signals from standard ones.
		/// </summary>
		int NUM_STANDARD_SIGNALS;
        /// <summary>
        /// True while the eleven optional signals are registered with the host. CollectSignals
        /// polls them only while this is set, and SignalPoll_OpComplete drops their data once it is
        /// cleared.
        /// </summary>
        bool SignalsAreRegistered = false;

        /// <summary>
        /// The consumer thread that runs WaitForTracePackets and hands queued sample packets to the
        /// host.
        /// </summary>
        Thread SignalEventWorkerThread;
		bool SignalThreadKeepAlive = true;
		/// <summary>
		/// Also serves as the lock and Monitor object between the producers (GetSignal completions)
		/// and the single consumer thread. Every access to it is done inside
		/// lock(TracePacketQueue).
		/// </summary>
		Queue<TraceDataPacket> TracePacketQueue = new Queue<TraceDataPacket>();

        IntPtr Parent_hWnd;

        /// <summary>
        /// Filled by MethodPrintout and drained from the front one line at a time by
        /// MethodGetNextLine.
        /// </summary>
        List<String> slMethodListing = new List<string>();

		/// <summary>
		/// Set by PrepareRun and cleared by StartRun, StopRun and Abort. StatusPoll_OpComplete
		/// reports RUNSTATE_PRERUN while it is set and the device is neither running nor
		/// pressurised.
		/// </summary>
		bool PreparePending = false;

		string sLogDirectory;
		short nLogVerbosity;

		/// <summary>
		/// Filled by SetDeviceParams. Its sConfigPath is joined directly to the ini file name with
		/// no separator added, so it must already end with a path separator for the file to land
		/// inside that folder.
		/// </summary>
		DEVICEPARAMS DeviceDescription = new DEVICEPARAMS();

		/// <summary>
		/// Only creates the state objects and the Controller. No port is opened and no thread is
		/// started until Connect calls StartCommunications.
		/// </summary>
		public JalvivexA5VeltadexDriver()
		{
			ConnectConfig = new ConnectionConfig();
			DeviceMethod = new Method();
			DeviceStatus = new Status();
			DeviceConfig = new Config();
			ctrl = new Controller();
		}

		//-------- device driver thread management-------------------------------
		public void StartCommunications(String sComPort)
		{
			// The order matters. The worker thread is created but not started yet, the signal
			// consumer starts, and the status is preset to offline/error so the host sees "not
			// present" until startup succeeds. Then the port opens. The worker starts before
			// SubmitStartupOperations because WorkerStart creates the StatusPollTimer that the
			// startup path later enables.
			try
			{
                nlogger.Trace("StartCommunications");

				WorkerThread = new Thread(WorkerStart);  //----it connects, ctrl handles re-connecting

				StartSignalThread();

                DeviceStatus.HwErrorMask.DeviceDriverError = true;
				DeviceStatus.DeviceRunState = DevRunState.rsOFFLINE;
				DeviceStatus.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
				DeviceStatus.ErrorDescription = "Device Not Present ";
				DeviceStatus.ErrorDescriptionShort = "NotPresent";

				DeviceConfig.ComPort = sComPort;
				ctrl.Connect(sComPort);
				WorkerThread.Start();
				// Blocks the caller for up to about 20 seconds per startup operation, and returns
				// early if the version check fails.
				SubmitStartupOperations();

			}

			catch (Exception ex)
			{
				nlogger.ErrorException("StartCommunications", ex);
				// Rethrown so that Connect's own catch logs it and returns false to the host.
				throw ex;
			}

		}

		public void StopCommunications()
		{
			try
			{
                // Shutdown runs in this order: close the controller, wait a second, stop the
                // signal consumer, then end the worker. The worker's loop sleeps a second per
                // pass, so the 2-second Join usually returns, and the worker disposes the timer on
                // its way out. A Join that times out is not treated as an error.
                nlogger.Trace("StopCommunications");

				nlogger.Trace(" StopCommunications, closing controller");
				ctrl.Disconnect();
				Thread.Sleep(1000);  //----let the thread shut down its connections--------

				StopSignalThread();
				Thread.Sleep(500);

				nlogger.Trace(" StopCommunications, killing off worker");
				WorkerKeepAlive = false;
				nlogger.Trace(" StopCommunications, waiting for worker");
				WorkerThread.Join(2000);  //----let worker shut down more gracefully, not critical-------
				nlogger.Trace(" StopCommunications, not waiting no more");
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("StopCommunications", ex);
				throw ex;
			}

		}

		public void SubmitStartupOperations()
		{
			try
			{
				// InitOpComplete runs when this operation finishes and copies the firmware
				// version, date code and serial number into DeviceStatus.
				InitialOp initOp = new InitialOp();
				initOp.OpCompletor += new OperationComplete_delegate(InitOpComplete);
				ctrl.ScheduleOperation(initOp);


				int i;

				// Waits in 100 ms steps for at most 200 steps, so the device gets about 20 seconds
				// to answer before it is declared absent.
				for (i = 1; i <= 200; i++)
				{

					Thread.Sleep(100);
					if (initOp.IsOperationComplete())
						break;


				}

				// Timeout path. Actual IDs follow VELTADEX_SendActuals: 1 is the run state, 3 the
				// error state, 4 the long description and 5 the short description. The host is
				// sent OFFLINE, while the local run state is left at BREAK.
				if (!initOp.IsOperationComplete())
				{
					DeviceStatus.RunState = DrvRunState.RUNSTATE_OFFLINE;
					CauseSendActualEvent(1, DeviceStatus.RunState);
                    DeviceStatus.HwErrorMask.DeviceDriverError = true;
					DeviceStatus.RunState = DrvRunState.RUNSTATE_BREAK;
					DeviceStatus.ErrorDescriptionShort = "NotPresent ";
					DeviceStatus.ErrorDescription = "Unable to connect to Velmora device.  Device Not Present.";
					CauseSendActualEvent(3, ERRORSTATE.ERRORSTATE_ERROR);
					CauseSendActualEvent(5, DeviceStatus.ErrorDescriptionShort);
					CauseSendActualEvent(4, DeviceStatus.ErrorDescription);
					CauseLogEventEvent("Unable to connect to Velmora device.  Device Not Present.");

					return;


				}
				else
				{
					// The firmware is accepted only as A5 with update 2 or higher, or as U5 with
					// model code 1. For example, A5 with update 1 sets noUpdate and is rejected,
					// U5 with model code 2 fails uF90 and is rejected, and U5 with model code 1
					// passes.
					bool ver_a5 = initOp.VerQuery.VUF_Version == "A5";
					bool noUpdate = ver_a5 && (initOp.VerQuery.VUF_Update < 2);

					bool ver_u5 = initOp.VerQuery.VUF_Version == "U5";
					bool uF90 = ver_u5 && (initOp.IDQuery.Guts.ModelCode == 1);

					if (noUpdate || (!(ver_a5) && !(uF90)))
					{
						DeviceStatus.HwErrorMask.DeviceDriverError = true;
						DeviceStatus.RunState = DrvRunState.RUNSTATE_BREAK;
						DeviceStatus.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
						DeviceStatus.ErrorDescription = "Incompatible Firmware ";
						DeviceStatus.ErrorDescriptionShort += "Firmware";

						CauseSendActualEvent(1, DeviceStatus.RunState);
						CauseSendActualEvent(3, ERRORSTATE.ERRORSTATE_ERROR);
						CauseSendActualEvent(5, DeviceStatus.ErrorDescriptionShort);
						CauseSendActualEvent(4, DeviceStatus.ErrorDescription);
						CauseLogEventEvent("Unable to operate Velmora device.  Incompatible Firmware " + initOp.VerQuery.Version);

                        initOp = null;
						// Stops the controller and both threads from inside the startup path. The
						// caller still returns normally afterwards, so Connect goes on to register
						// actuals and signals.
						this.StopCommunications();
						return;
					}

					// The version is accepted, so the driver-error bit is cleared before the
					// device configuration is read back. The read is given the same 20-second
					// window.
					DeviceStatus.HwErrorMask.DeviceDriverError = false;
					UploadConfig confOp = new UploadConfig();
					confOp.OpCompletor += new OperationComplete_delegate(UploadConfigOpComplete);
					ctrl.ScheduleOperation(confOp);

					int j;

					for (j = 1; j <= 200; j++)
					{

						Thread.Sleep(100);
						if (confOp.IsOperationComplete())
							break;
					}

					// The loop does not check whether the upload completed in time. The state
					// moves to idle either way, and DeviceConfig keeps its previous contents if
					// the completion never ran.
					confOp = null;
					DeviceStatus.DeviceRunState = DevRunState.rsIDLE;

					//----time to start periodic status polls--------
					if ((WorkerKeepAlive) && (ctrl.IsConnected))
					{
						// AutoReset is false, so Start arms a single tick. Later ticks come from
						// the re-arm in StatusPoll_OpComplete or from the not-operational path in
						// StatusPoll_Update.
						StatusPollTimer.Enabled = true;
						StatusPollTimer.Start();
					}
				}

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SubmitStartOperations", ex);
				throw ex;
			}
		}

		/// <summary>
		/// Returns false when the controller is not operational or scheduling throws. True means
		/// the operation was queued, and with WaitFor set, that it also reported complete, not that
		/// it succeeded.
		/// </summary>
		public bool SubmitOp(Operation Op, bool WaitFor)
		{
			try
			{
				nlogger.Trace("SubmitOp {0}", Op.Name);


				if (ctrl.IsOperational)
				{
					ctrl.ScheduleOperation(Op);
					// There is no timeout here. An operation that never completes keeps the caller
					// in this 100 ms loop.
					while ((WaitFor == true) && (Op.IsOperationComplete() == false))
					{
						Thread.Sleep(100);
					}
				}
				else
				{
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SubmitOp", ex);
			}

			return false;
		}

		public bool IsOperational()
		{
			return ctrl.IsOperational;
		}

		/// <summary>
		/// Same contract as SubmitOp, but a bare Command is wrapped in a CmdWrapper first so that
		/// the controller can schedule it.
		/// </summary>
		public bool SubmitCmd(Command Cmd, bool WaitFor)
		{
			try
			{
				nlogger.Trace("SubmitCmd {0}", Cmd.CommandStr);

				if (ctrl.IsOperational)
				{
					//----high level shortcut--------
					Operation Op = new CmdWrapper(Cmd);
					ctrl.ScheduleOperation(Op);

					while ((WaitFor == true) && (Op.IsOperationComplete() == false))
					{
						Thread.Sleep(100);
					}
				}
				else
				{
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SubmitCmd", ex);
			}

			return false;
		}

        /// <summary>
        /// Sends the text commands one after another, waiting for each, and stops at the first one
        /// that cannot be queued. An empty list returns false, because bAck keeps its initial
        /// value.
        /// </summary>
        public bool SubmitCmds(params string[] list)
		{
			bool bAck = false;
			foreach (string cmdStr in list)
			{
				bAck = SubmitCmd(new TextCommand(cmdStr), true);

				if (bAck == false)
					break;
			}

			return bAck;
		}


		/// <summary>
		/// Always waits for the command to finish, then copies its ResponseStr. On every failure
		/// path sResponse stays the empty string set at the top.
		/// </summary>
		public bool SubmitQuery(Command Cmd, ref String sResponse)
		{   //----a specific response-------
			sResponse = "";
			try
			{
				nlogger.Trace("SubmitQuery {0}", Cmd.CommandStr);

				if (ctrl.IsOperational)
				{
					//----high level shortcut--------
					Operation Op = new CmdWrapper(Cmd);
					ctrl.ScheduleOperation(Op);

					// Polled without a timeout, the same way as in SubmitOp.
					while (Op.IsOperationComplete() == false)
					{
						Thread.Sleep(100);
					}
					sResponse = Cmd.ResponseStr;
				}
				else
				{
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SubmitQuery", ex);
			}

			return false;
		}


		/// <summary>
		/// Runs on the controller's completion path. An operation that ended in error leaves the
		/// firmware, ID and serial fields unchanged.
		/// </summary>
		private void InitOpComplete(Operation op)
		{
			try
			{
                nlogger.Trace("InitOpComplete {0}", op.Name);
                if (op.TerminatedInError==true)
                {
                    nlogger.Debug("InitOp operation completed in error");
                    return;
                }

                InitialOp initOp;

				initOp = op as InitialOp;

                // These values are what GetFirmwareRevision and GetSerialNumber later return to
                // the host.
                DeviceStatus.DeviceFW = initOp.Version;
                DeviceStatus.DeviceID = initOp.DateCode;
                DeviceStatus.DeviceSerNum = initOp.SerialNum;

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("InitOpComplete", ex);
				throw ex;
			}

		}

		/// <summary>
		/// Completion for every UploadConfig scheduled without a file path. It overwrites
		/// DeviceConfig through the ref parameter only when the upload did not end in error.
		/// </summary>
		private void UploadConfigOpComplete(Operation op)
		{
			try
			{
                nlogger.Trace("UploadConfigOpComplete {0}", op.Name);
                if (op.TerminatedInError==true)
                {
                    nlogger.Debug("UploadConfig operation completed in error");
                    return;
                }

                UploadConfig confOp;

				confOp = (UploadConfig)op;
				confOp.LoadConfig(ref DeviceConfig);
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("UploadConfigOpComplete",  ex);
				throw ex;
			}

		}

		/// <summary>
		/// Queues a configuration read-back and waits up to about 20 seconds. It returns true even
		/// if the wait ran out before the completion updated DeviceConfig.
		/// </summary>
		public bool UploadInstConfig()
		{

			try
			{
                nlogger.Trace("UploadInstConfig");

                Jalvivex.A5.Driver.Operations.UploadConfig confOp = new Jalvivex.A5.Driver.Operations.UploadConfig();
				confOp.OpCompletor += new Jalvivex.A5.Driver.Operations.OperationComplete_delegate(UploadConfigOpComplete);
				if (ctrl.IsOperational)
				{
					ctrl.ScheduleOperation(confOp);
					int i;

					for (i = 1; i <= 200; i++)
					{

						Thread.Sleep(100);
						if (confOp.IsOperationComplete())
							break;
					}

                    return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("UploadInstConfig", ex);

				return false;
			}
		}

		/// <summary>
		/// The signed file is read first, and a read failure is rethrown to the caller. When the
		/// controller is not operational, the file is only loaded locally and the method still
		/// returns true.
		/// </summary>
		public bool LoadInstConfig(string sFilePath)
		{
			try
			{
                nlogger.Trace("LoadInstConfig {0}",sFilePath);

                DeviceConfig.ReadSignedFile(sFilePath);

				if (ctrl.IsOperational)
				{
					DownloadConfig confOp = new DownloadConfig(ref DeviceConfig);
					ctrl.ScheduleOperation(confOp);
				}

				return true;
			}
			catch (Exception ex)
			{
                nlogger.Error("LoadInstConfig {0}", sFilePath);
                nlogger.ErrorException("LoadInstConfig", ex);
				throw ex;
			}
		}

		/// <summary>
		/// Completion used by SaveInstConfig. It refreshes DeviceConfig from the device, then
		/// writes the signed file. An empty FilePath skips the write.
		/// </summary>
		private void SaveInstConfigOpComplete(Operation op)
		{
			try
			{
                nlogger.Trace("SaveInstConfigOpComplete {0}", op.Name);
                if (op.TerminatedInError==true)
                {
                    nlogger.Debug("UploadConfig operation completed in error");
                    return;
                }

                UploadConfig confOp;

				confOp = (UploadConfig)op;
				confOp.LoadConfig(ref DeviceConfig);

				if (confOp.FilePath != "")
				{
					DeviceConfig.WriteSignedFile(confOp.FilePath);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SaveInstConfigOpComplete", ex);
				throw ex;
			}

		}


		/// <summary>
		/// The dialog is shown again after every result other than Cancel or OK, and each time the
		/// edited configuration is applied and, if connected, downloaded. OK applies and exits with
		/// true. Cancel exits with false and keeps the changes from earlier passes.
		/// </summary>
		public bool EditConfigDialog()
		{
			nlogger.Trace("EditConfigDialog");

			DialogResult JalvivexDialogResult = DialogResult.Cancel;
			try
			{
				ConfigDialog ConfigFrm = new ConfigDialog();
				ConfigFrm.FillForm(DeviceConfig.Serialize());
				while ((JalvivexDialogResult = ConfigFrm.ShowDialog()) != DialogResult.Cancel)
				{
					DeviceConfig.Deserialize(ConfigFrm.ExtractCookie());

					if ((ctrl.IsConnected == true) && (ctrl.IsOperational == true))
					{
						DownloadConfig confOp = new DownloadConfig(ref DeviceConfig);
						ctrl.ScheduleOperation(confOp);
					}
					if (JalvivexDialogResult == DialogResult.OK)
						break;   //----no ok, then you are in a loop do loop.
				}
				return (JalvivexDialogResult == DialogResult.OK);
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("EditConfigDialog", ex);

			}

			return false;
		}

		/// <summary>
		/// DeSerialize maps 1 to DeviceOn and 0 to DeviceForceOff, and any other value to
		/// DeviceStandby. Depressurize additionally queues the "home" text command.
		/// </summary>
		public bool DisplayControlDialog()
		{
			nlogger.Trace("DisplayControlDialog");

			try
			{
				DialogResult JalvivexDialogResult;

				ControlDialog ctrlFrm = new ControlDialog();

				//----way of synchronizing off port property-----------
				ctrlFrm.FillForm(DeviceStatus.OnOffStandby);

				// When the controller is not connected and operational, the dialog is not shown at
				// all, and the method still returns true.
				if ((ctrl.IsConnected == true) && (ctrl.IsOperational == true))
				{
					while ((JalvivexDialogResult = ctrlFrm.ShowDialog()) != DialogResult.Cancel)
					{
						if (ctrlFrm.DeSerialize() == 1)
							ctrl.ScheduleOperation(new CmdWrapper(new DeviceOn()));
						else if (ctrlFrm.DeSerialize() == 0)
							ctrl.ScheduleOperation(new CmdWrapper(new DeviceForceOff()));
						else
							ctrl.ScheduleOperation(new CmdWrapper(new DeviceStandby()));


						if (ctrlFrm.Depressurize() == true)
							ctrl.ScheduleOperation(new CmdWrapper(new TextCommand("home")));

						if (JalvivexDialogResult == DialogResult.OK)
							break;   //----no ok, then you are in a loop do loop.

					}
				}

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("DisplayControlDialog", ex);

			}

			return false;
		}

		/// <summary>
		/// Asynchronous. True only means the read-back was queued, and the file is written later by
		/// SaveInstConfigOpComplete. Nothing is written if the read-back ends in error.
		/// </summary>
		public bool SaveInstConfig(string sFilePath)
		{
			try
			{
                nlogger.Trace("SaveInstConfig {0}", sFilePath);

                Jalvivex.A5.Driver.Operations.UploadConfig confOp = new Jalvivex.A5.Driver.Operations.UploadConfig();
                confOp.FilePath = sFilePath;
				confOp.OpCompletor += new Jalvivex.A5.Driver.Operations.OperationComplete_delegate(SaveInstConfigOpComplete);
				if (ctrl.IsOperational)
				{
					ctrl.ScheduleOperation(confOp);
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				 nlogger.Error("SaveInstConfig {0}",sFilePath);
				 nlogger.ErrorException("SaveInstConfig", ex);
				return false;
			}
		}


		/// <summary>
		/// Owns StatusPollTimer for as long as the worker runs. The loop only keeps the thread
		/// alive until StopCommunications clears WorkerKeepAlive, and then the timer is disabled
		/// and disposed.
		/// </summary>
		private void WorkerStart()
		{
			try
			{
				nlogger.Trace("WorkerStart");

				// The interval passed to the constructor is overridden to 1000 ms. With AutoReset
				// off and Enabled false, nothing fires until the startup sequence starts it.
				StatusPollTimer = new System.Timers.Timer(2000);
				StatusPollTimer.Elapsed += new System.Timers.ElapsedEventHandler(StatusPoll_Update);
				StatusPollTimer.Interval = 1000;
				StatusPollTimer.AutoReset = false;
				StatusPollTimer.Enabled = false;

				while (WorkerKeepAlive == true)
				{

					Thread.Sleep(1000);
				}
				nlogger.Trace("WorkerStart stopping");
				StatusPollTimer.Enabled = false;
				StatusPollTimer.Close();
				StatusPollTimer.Dispose();
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("WorkerStart exception", ex);
			}

		}

		/// <summary>
		/// Runs on the timer's thread-pool thread once per armed tick.
		/// </summary>
		private void StatusPoll_Update(Object source, ElapsedEventArgs eea)
		{
			try
			{
				nlogger.Trace("StatusPoll_Update");

				// When the link is down, the poll marks the device offline and reruns the whole
				// startup sequence. That rerun can block this thread for up to about 40 seconds.
				// The timer is then started again, so retries continue until the device answers.
				if (!ctrl.IsOperational)
				{
					nlogger.Trace("StatusPoll_Update not operational");
					DeviceStatus.RunState = DrvRunState.RUNSTATE_OFFLINE;
					CauseSendActualEvent(1, DeviceStatus.RunState);
                    DeviceStatus.HwErrorMask.DeviceDriverError = true;
					DeviceStatus.ErrorState = ERRORSTATE.ERRORSTATE_ERROR;
					DeviceStatus.ErrorDescription = "Device Not Present ";
					DeviceStatus.ErrorDescriptionShort += "NotPresent";
					CauseSendActualEvent(3, ERRORSTATE.ERRORSTATE_ERROR);
					CauseSendActualEvent(5, DeviceStatus.ErrorDescriptionShort);
					CauseSendActualEvent(4, DeviceStatus.ErrorDescription);

					SubmitStartupOperations();
					StatusPollTimer.Start();
					return;
				}

				// Disarms the timer until this poll's StatusPoll completes, so that two polls
				// never overlap.
				StatusPollTimer.Enabled = false;    //----temporaly no need to poll while we do it---------

				// Signal reads are queued before the status poll is queued, on every tick.
				CollectSignals();

				ctrl.ScheduleOperation(new StatusPoll(), StatusPoll_OpComplete);

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("StatusPoll_Update", ex);
			}

		}

		/// <summary>
		/// Runs when the StatusPoll operation finishes. It derives the run state, sends all
		/// actuals, logs newly raised error bits, and in the finally block re-arms the timer.
		/// </summary>
		private void StatusPoll_OpComplete(Operation op)
		{
			try
			{

				nlogger.Trace("StatusPoll_OpComplete {0}", op.Name);

				// The early return below still passes through the finally block, so polling
				// resumes even after a failed poll.
				if (op.TerminatedInError == true)
				{
					nlogger.Trace("StatusPoll operation completed in error");

					DeviceStatus.RunState = DrvRunState.RUNSTATE_OFFLINE;
					CauseSendActualEvent(1, DeviceStatus.RunState);
                    DeviceStatus.HwErrorMask.DeviceDriverError = true;
					DeviceStatus.RunState = DrvRunState.RUNSTATE_BREAK;
					DeviceStatus.ErrorDescriptionShort = "NotPresent";
					DeviceStatus.ErrorDescription = "Unable to connect to Velmora device.  Device Not Present.";
					CauseSendActualEvent(3, ERRORSTATE.ERRORSTATE_ERROR);
					CauseSendActualEvent(5, DeviceStatus.ErrorDescriptionShort);
					CauseSendActualEvent(4, DeviceStatus.ErrorDescription);

					return;


				}


                Jalvivex.A5.Objects.DrvRunState PrevRunState = DeviceStatus.RunState;
				(op as StatusPoll).UpdateStatusObj(DeviceStatus);

				// A log entry with the back pressure is written only when the device enters or
				// leaves RUN, not on every poll.
				if (DeviceStatus.RunState == DrvRunState.RUNSTATE_RUN && PrevRunState != DrvRunState.RUNSTATE_RUN ||
                   PrevRunState == DrvRunState.RUNSTATE_RUN && DeviceStatus.RunState != DrvRunState.RUNSTATE_RUN)
				{
					CauseLogEventEvent(string.Format("BackPressure = {0:f1} bar", DeviceStatus.NozzlePresActual));
				}


                // The first matching rule sets the run state: link lost gives BREAK, a device that
                // reports RUN stays RUN, nozzle or booster pressure on gives PREPARING, a pending
                // prepare gives PRERUN, and anything else gives IDLE. For example, pressure on
                // together with PreparePending set gives PREPARING.
                if (!(ctrl.IsOperational))
                {
                    DeviceStatus.HwErrorMask.DeviceDriverError = true;
					DeviceStatus.RunState = DrvRunState.RUNSTATE_BREAK;
                }
                else if (DeviceStatus.RunState == DrvRunState.RUNSTATE_RUN)
				{
					DeviceStatus.RunState = DrvRunState.RUNSTATE_RUN;
				}
				else if (DeviceStatus.NozzlePresOn || DeviceStatus.BoosterPresOn)
				{
					DeviceStatus.RunState = DrvRunState.RUNSTATE_PREPARING;
				}
				else if (PreparePending)
				{
					DeviceStatus.RunState = DrvRunState.RUNSTATE_PRERUN;
				}
				else
				{
					DeviceStatus.RunState = DrvRunState.RUNSTATE_IDLE;
				}

				// Sends the run state derived above together with every registered actual value.
				VELTADEX_SendActuals();



                // Only bits that are set now, were clear on the previous poll and are not
                // Init_Hold trigger a log entry. For example, going from mask 0 to
                // DeviceDriverError logs the description once, and the next poll with the same
                // mask logs nothing.
                DeviceErrorBitsMask CheckErrorMask = new DeviceErrorBitsMask();
                CheckErrorMask.Init_Hold = true;
                if ((Convert.ToBoolean(DeviceStatus.HwErrorMask.Mask & (~DeviceStatus.PrevErrorMask.Mask) & (~CheckErrorMask.Mask))) )
                { 
				    CauseLogEventEvent(DeviceStatus.ErrorDescription);
                }

                // Saving the current mask is what limits the check above to rising bits.
                DeviceStatus.PrevErrorMask.Mask = DeviceStatus.HwErrorMask.Mask;

                op.Clear();
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("StatusPoll_OpComplete", ex);
				throw ex;
			}
			finally
			{

                //----in any case resume periodic status polling, if we are supposed to---------
                if ((WorkerKeepAlive == true) && (ctrl.IsConnected == true))
                {
                    StatusPollTimer.Enabled = true;
					StatusPollTimer.Start();
				}
			}
		}

		/// <summary>
		/// Positive codes match the nCommandID values handed out by the Register*Commands methods.
		/// Negative codes and 0x0e/0x0f serve scripting. Any other value falls through the switch
		/// and does nothing.
		/// </summary>
		public void ExecuteCommand(short nCommand)
		{
			try
			{
				nlogger.Trace("ExecuteCommand {0}", nCommand);

				switch (nCommand)
				{
					case (short)0:  //----SupplyOn()
						ctrl.ScheduleOperation(new CmdWrapper(new SupplyOn()));
						break;

					case (short)1:  //----SupplyOff()
						ctrl.ScheduleOperation(new CmdWrapper(new SupplyOff()));
						break;

					case (short)2:  //----PresOn()
						ctrl.ScheduleOperation(new CmdWrapper(new NozzlePressOn()));
						break;

					case (short)3:  //----PresOff()
						ctrl.ScheduleOperation(new CmdWrapper(new NozzlePressOff()));
						break;

					case (short)4:  //----TempOn()
						ctrl.ScheduleOperation(new CmdWrapper(new NozzleTempOn()));
						break;

					case (short)5:  //----TempOff()
						ctrl.ScheduleOperation(new CmdWrapper(new NozzleTempOff()));
						break;

					case (short)6:  //----ChillOn()
						ctrl.ScheduleOperation(new CmdWrapper(new ChillerTempOn()));
						break;

					case (short)7:  //----ChillOff()
						ctrl.ScheduleOperation(new CmdWrapper(new ChillerTempOff()));
						break;

					case (short)8:  //----ResetDev()
						ctrl.ScheduleOperation(new CmdWrapper(new ResetCommand()));
						break;

					case (short)9:  //----HomeBpr()
						ctrl.ScheduleOperation(new CmdWrapper(new HomeBprCommand()));
						break;

					case (short)10:  //----ToggleOnOff()
						ctrl.ScheduleOperation(new CmdWrapper(new TogggleDeviceOnOff()));
						break;

					// Toggles the eleven optional signals. The standard pressure signals stay
					// registered in both states.
					case (short)11:  //----Register or Unregister Signal Output
								   //----turn signals on or off----------
						{
							if (SignalsAreRegistered == true)
							{
								UnRegisterSignals();
							}
							else
							{
								RegisterSignals();
							}
							break;
						}

					case (short)12:  //---register/ unregister Diag Commands--------
						{
							if (DiagCmdsAreRegistered == true)
							{
								UnRegisterDiagConfigCommands();
							}
							else
							{
								RegisterDiagConfigCommands();
							}
							break;
						}

					case (short)13:  //----InjectionWash30Sec()
						ctrl.ScheduleOperation(new CmdWrapper(new TextCommand("wash 30")));
						break;

					// ---------------Extended Command Scripting-----------------------------------------
					case (short)0x0e:  //----RegisterSignals()
						// Unlike case 11, this case and the next one only act when the flags show
						// the opposite state, so repeating them has no effect.
						if (SignalsAreRegistered == false)
						{
							RegisterSignals();
						}
						break;

					case (short)0x0f:  //----UnRegisterSignals()
						if (SignalsAreRegistered == true)
						{
							UnRegisterSignals();
						}
						break;

					// Case -1 runs a device command taken from the ini file, and cases -2 to -4
					// open the configuration dialog, dump the logbook or open the control dialog.
					case (short)-(0x01):  //----ExecuteIniCommand()
						                //----read the Device Command from the configuration file
										//----write back the Device Response to the configuration file 
				        ExecuteIniCommand();
						break;

					case (short)-(0x02):
						EditConfigDialog();
						break;

					case (short)-(0x03):
						DumpInstrumentLogbook();
						break;

					case (short)-(0x04):
						DisplayControlDialog();
						break;

					case (short)-(0x05):
						RegisterDiagnosticActuals();
						break;

                    case (short)-(0x06):
                        ModifySignalRegistry();
                        break;

                    case (short)-(0x07):
                        RestoreSignalRegistry();
                        break;

                    case (short)-(0x08):
                        StandbyWithForcedReady();
                        break;

                    case (short)-(0x09):
                        ReturnToNormalRunning();
                        break;

                    case (short)-(0x0a):
                        MakeBprPresAnalyzable();
                        break;

                    case (short)-(0x0b):
                        RestoreBprPresSignal();
                        break;
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("ExecuteCommand", ex);
				throw ex;
			}

		}

		public void IniCommandOpComplete(Operation Op)
		{
			try
			{
				nlogger.Trace("IniCommandOpComplete");

				// Wakes every thread waiting on this operation's monitor, which are the ini-driven
				// waits in ExecuteIniCommand and DumpInstrumentLogbook.
				lock (Op)
				{
					Monitor.PulseAll(Op);
				}

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("IniCommandOpComplete", ex);
				throw ex;
			}
		}

        protected void ExecuteIniCommand()
        {
			try
			{
				nlogger.Trace("ExecuteIniCommand");
				// The ini file is the exchange channel with external scripts. Commands are read
				// from it, and responses are written back under the "Jalvivex" section.
				CIniFile VeltadexIniFile = new CIniFile(DeviceDescription.sConfigPath +
					"VeltadexExtension.ini");

				char[] delims = {'\r', '\n', '\t', ' '};

				if (!(ctrl.IsOperational))
				{
					VeltadexIniFile.IniWriteString("Jalvivex", "DeviceResponse", "<no device>");
					return;
				}

				// An empty DeviceCommand entry means there is nothing to do, and the file is left
				// unchanged.
				string sCommand = VeltadexIniFile.IniReadString("Jalvivex", "DeviceCommand", "");
				if (sCommand != "")
				{
					TextCommand Cmd = new TextCommand(sCommand);
					Operation Op = new CmdWrapper(Cmd);
					Op.OpCompletor += new OperationComplete_delegate(IniCommandOpComplete);
					ctrl.ScheduleOperation(Op);

					VeltadexIniFile.IniWriteString("Jalvivex", "DeviceResponse", "<working>");
					// Op is queued before this lock is taken, so its completion pulse may have
					// already fired. The 5-second timeout makes the loop re-check
					// IsOperationComplete instead of waiting forever.
					lock (Op)
					{
						while (!(Op.IsOperationComplete()))
						{
							Monitor.Wait(Op, 5000);
						}
					}
					// The response is trimmed of CR, LF, tab and space. DeviceCommand is then
					// cleared so that the same command is not run again on the next call.
					VeltadexIniFile.IniWriteString("Jalvivex", "DeviceResponse", Cmd.ResponseStr.Trim(delims));
					VeltadexIniFile.IniWriteString("Jalvivex", "DeviceCommand", "");
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("ExecuteIniCommand", ex);
				throw ex;
			}
		}

		protected void DumpInstrumentLogbook()
		{
			try
			{
				nlogger.Trace("DumpInstrumentLogbook");
				CIniFile VeltadexIniFile = new CIniFile(DeviceDescription.sConfigPath +
					"VeltadexExtension.ini");

				if (!(ctrl.IsOperational))
				{
					VeltadexIniFile.IniWriteString("FusionLogbook", "Size", "<no device>");
					return;
				}

				nlogger.Trace("Executing Ini DumpInstrumentLogbook  ");

				// Reads the logbook from the device and blocks this thread until it arrives, using
				// the same wait-and-recheck scheme as ExecuteIniCommand.
				ReadLogBook Op = new ReadLogBook();
				Op.OpCompletor += new OperationComplete_delegate(IniCommandOpComplete);
				ctrl.ScheduleOperation(Op);

				// Size is 0 while the read is in progress. It is written with the real count only
				// after all lines are written, so a reader that goes by Size does not count lines
				// that are still missing.
				VeltadexIniFile.IniWriteString("FusionLogbook", "Size", "0");
				lock (Op)
				{
					while (!(Op.IsOperationComplete()))
					{
						Monitor.Wait(Op, 5000);
					}
				}

				int i;
				// Lines are numbered from 1. Three entries give Line1 to Line3 and then Size 3.
				for (i = 1; i <= Op.LogEntries.Length; i++)
				{
					VeltadexIniFile.IniWriteString("FusionLogbook", "Line" + i.ToString(), Op.LogEntries[i - 1].AsString());
				}
				VeltadexIniFile.IniWriteString("FusionLogbook", "Size", Op.LogEntries.Length.ToString());
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("DumpInstrumentLogbook", ex);
				throw ex;
			}
		}





        //---------methods for managing lists of available actuals, signals and commands--------
		protected void RegisterStandardCommands()
		{
			// Registers the three commands the host always shows: ToggleOnOff with ID 10, ResetDev
			// with ID 8 and InjWash30 with ID 13. Each ID is the case ExecuteCommand runs.
			try
			{
				nlogger.Trace("RegisterStandardCommands");

				//----register the standard axos commands-------
				ToggleOnOff.nCommandID = 10;
				ToggleOnOff.sDescription = "Toggle Device On/Off";
				CauseRegisterConfigurationCommandEvent(ref ToggleOnOff);

				ResetDev.nCommandID = 8;
				ResetDev.sDescription = "Reset Velmora SFC Device";
				CauseRegisterConfigurationCommandEvent(ref ResetDev);

				InjWash30.nCommandID = 13;
				InjWash30.sDescription = "Inj Wash 30Sec";
				CauseRegisterConfigurationCommandEvent(ref InjWash30);

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("RegisterStandardCommands", ex);
				throw ex;
			}
		}

		protected void RegisterConfigCommands()
		{
			try
			{
				// IDs 0x0b (11) and 0x0c (12) select the toggle cases in ExecuteCommand for the
				// optional signals and the diagnostic commands.
				nlogger.Trace("RegisterConfigCommands");

				//----register the standard axos commands-------
				EnableSignals.nCommandID = 0x0b;
				EnableSignals.sDescription = "(Dis)Enable Diagnostic Signals";
				CauseRegisterConfigurationCommandEvent(ref EnableSignals);

				EnableDiagCmds.nCommandID = 0x0c;
				EnableDiagCmds.sDescription = "(Dis)Enable Diagnostic Commands";
				CauseRegisterConfigurationCommandEvent(ref EnableDiagCmds);

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("RegisterConfigCommands",  ex);
				throw ex;
			}
		}

		protected void RegisterDiagConfigCommands()
		{
			try
			{
				// Registers the diagnostic commands with IDs 0 to 7 and 9. Each command is
				// registered by ref with its ID already set, so the host receives the final
				// values.
				nlogger.Trace("RegisterDiagConfigCommands");

				//----define commands the user can choose from-------
				//----CAREFUL X11 does not accept Alt key commands---

				SupplyOn.nCommandID = 0;
				SupplyOn.sDescription = "Turn CO2 Supply On";
				CauseRegisterConfigurationCommandEvent(ref SupplyOn);

				SupplyOff.nCommandID = 1;
				SupplyOff.sDescription = "Turn CO2 Supply Off";
				CauseRegisterConfigurationCommandEvent(ref SupplyOff);

				PresOn.nCommandID = 2;
				PresOn.sDescription = "Turn Nozzle Pres On";
				CauseRegisterConfigurationCommandEvent(ref PresOn);

				PresOff.nCommandID = 3;
				PresOff.sDescription = "Turn Nozzle Pres Off";
				CauseRegisterConfigurationCommandEvent(ref PresOff);

				TempOn.nCommandID = 4;
				TempOn.sDescription = "Turn Nozzle Temp On";
				CauseRegisterConfigurationCommandEvent(ref TempOn);

				TempOff.nCommandID = 5;
				TempOff.sDescription = "Turn Nozzle Temp Off";
				CauseRegisterConfigurationCommandEvent(ref TempOff);

				ChillerOn.nCommandID = 6;
				ChillerOn.sDescription = "Turn Chiller On";
				CauseRegisterConfigurationCommandEvent(ref ChillerOn);

				ChillerOff.nCommandID = 7;
				ChillerOff.sDescription = "Turn Chiller Off";
				CauseRegisterConfigurationCommandEvent(ref ChillerOff);

				HomeBPR.nCommandID = 9;
				HomeBPR.sDescription = "Home BPR Motor Drive";
				CauseRegisterConfigurationCommandEvent(ref HomeBPR);
                DiagCmdsAreRegistered = true;

            }
			catch (Exception ex)
			{
				nlogger.ErrorException("RegisterDiagConfigCommands", ex);
				throw ex;
			}
		}


		protected void UnRegisterStandardCommands()
		{
			try
			{
				// Uses the IDs that RegisterStandardCommands stored in the command fields.
				nlogger.Trace("UnRegisterStandardCommands");

				//----register the standard axos commands-------
				CauseUnregisterConfigurationCommandEvent(ToggleOnOff.nCommandID);
				CauseUnregisterConfigurationCommandEvent(ResetDev.nCommandID);
				CauseUnregisterConfigurationCommandEvent(InjWash30.nCommandID);

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("UnRegisterStandardCommands", ex);
				throw ex;
			}
		}

		protected void UnRegisterConfigCommands()
		{
			try
			{
				// Removes the two toggle commands registered by RegisterConfigCommands.
				nlogger.Trace("UnRegisterConfigCommands");

				//----register the standard axos commands-------
				CauseUnregisterConfigurationCommandEvent(EnableSignals.nCommandID);
				CauseUnregisterConfigurationCommandEvent(EnableDiagCmds.nCommandID);

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("UnRegisterConfigCommands",  ex);
				throw ex;
			}
		}

		protected void UnRegisterDiagConfigCommands()
		{
			try
			{
				// Clears DiagCmdsAreRegistered at the end, so the next case-12 toggle registers
				// the commands again.
				nlogger.Trace("UnRegisterDiagConfigCommands");

				CauseUnregisterConfigurationCommandEvent(SupplyOn.nCommandID);
				CauseUnregisterConfigurationCommandEvent(SupplyOff.nCommandID);
				CauseUnregisterConfigurationCommandEvent(PresOn.nCommandID);
				CauseUnregisterConfigurationCommandEvent(PresOff.nCommandID);
				CauseUnregisterConfigurationCommandEvent(TempOn.nCommandID);
				CauseUnregisterConfigurationCommandEvent(TempOff.nCommandID);
				CauseUnregisterConfigurationCommandEvent(ChillerOn.nCommandID);
				CauseUnregisterConfigurationCommandEvent(ChillerOff.nCommandID);
                CauseUnregisterConfigurationCommandEvent(ResetDev.nCommandID);
                CauseUnregisterConfigurationCommandEvent(HomeBPR.nCommandID);
                DiagCmdsAreRegistered = false;
            }
			catch (Exception ex)
			{
				nlogger.ErrorException("UnRegisterDiagConfig", ex);
				throw ex;
			}
		}
		//-----these routines serve scripting needs to reconfigure signals----

        protected void ModifySignalRegistry()
        {
            // Writes the "AsAbsorbance" value, which both signal registration methods read, and
            // then registers everything again so that the new signal type takes effect.
            // Unregistering comes first because RegisterSignals does nothing while
            // SignalsAreRegistered is set. Errors, such as a denied write to HKEY_LOCAL_MACHINE,
            // are logged and not rethrown.
            try
            {
                nlogger.Trace("ModifySignalRegistry");

                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\BraveTia Systems\\FusionVeltadex\\Signals", "AsAbsorbance", 1);
                UnRegisterSignals();
                UnRegisterStandardSignals();
                RegisterStandardSignals();
                RegisterSignals();
            }
            catch (Exception ex)
            {
                nlogger.ErrorException("ModifySignalRegistry", ex);
            }
        }

        protected void RestoreSignalRegistry()
        {
            try
            {
                nlogger.Trace("RestoreSignalRegistry");

                // Resets the flag to 0 and registers only the standard signals again. The optional
                // set stays unregistered until it is enabled again.
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\BraveTia Systems\\FusionVeltadex\\Signals", "AsAbsorbance", 0);
                UnRegisterSignals();
                UnRegisterStandardSignals();
                RegisterStandardSignals();
            }
            catch (Exception ex)
            {
                nlogger.ErrorException("RestoreSignalRegistry", ex);
            }
        }

        //-----these routines serve scripted setup in the Task Scheduler ecosystem

        protected void StandbyWithForcedReady()
        {
            // Both text commands are queued in order only when the device is operational.
            // AlwaysReady is recorded in DeviceStatus after they are queued, not after they
            // complete.
            try
            {
                nlogger.Trace("StandbyWithForcedReady");

                if (!(ctrl.IsOperational))
                    return;

                ctrl.ScheduleOperation(
                    new CmdWrapper(
                        new TextCommand("ardy 1")));

                ctrl.ScheduleOperation(
                    new CmdWrapper(
                        new TextCommand("dsby")));

                DeviceStatus.AlwaysReady = 1;
            }
            catch (Exception ex)
            {
                nlogger.ErrorException("StandbyWithForcedReady", ex);
                throw ex;
            }
        }

        protected void ReturnToNormalRunning()
        {
            // Queues "ardy 0" and clears AlwaysReady. It does nothing while the device is not
            // operational.
            try
            {
                nlogger.Trace("ReturnToNormalRunning");

                if (!(ctrl.IsOperational))
                    return;

                ctrl.ScheduleOperation(
                    new CmdWrapper(
                        new TextCommand("ardy 0")));

                DeviceStatus.AlwaysReady = 0;
            }
            catch (Exception ex)
            {
                nlogger.ErrorException("ReturnToNormalRunning", ex);
                throw ex;
            }
        }

		protected void RegisterActuals()
		{
			// Each actual takes the next ID from the shared counter and is registered by ref. With
			// the aux sensor installed, Aux Pressure gets 10 and Booster Speed gets 17.
			try
			{
				nlogger.Trace("RegisterActuals");

				//----define the data the axos device can provide via GetActuals------


				Actual_NozzlePres.nActualID = iNextActualID++;
				Actual_NozzlePres.sDisplayName = "BPR Pressure";
				Actual_NozzlePres.sFormat = "%4.1f bar";
				Actual_NozzlePres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_NozzlePres);

				Actual_BoosterPres.nActualID = iNextActualID++;
				Actual_BoosterPres.sDisplayName = "Booster Pressure";
				Actual_BoosterPres.sFormat = "%4.1f bar";
				Actual_BoosterPres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_BoosterPres);

				Actual_RefPres.nActualID = iNextActualID++;
				Actual_RefPres.sDisplayName = "Reference Pressure";
				Actual_RefPres.sFormat = "%4.1f bar";
				Actual_RefPres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_RefPres);

				// The aux pressure actual is registered only when that sensor is installed.
				// Otherwise its ID stays 0 and it is never sent.
				if (DeviceConfig.InstalledOptions.AuxPresSensor)
				{
					Actual_AuxPres.nActualID = iNextActualID++;
					Actual_AuxPres.sDisplayName = "Aux Pressure";
					Actual_AuxPres.sFormat = "%4.1f bar";
					Actual_AuxPres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
					CauseRegisterActualEvent(ref Actual_AuxPres);
				}

				Actual_SupplyPres.nActualID = iNextActualID++;
				Actual_SupplyPres.sDisplayName = "CO2 Supply Pressure";
				Actual_SupplyPres.sFormat = "%4.1f bar";
				Actual_SupplyPres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_SupplyPres);

				Actual_ChillerTemp.nActualID = iNextActualID++;
				Actual_ChillerTemp.sDisplayName = "Chiller Temp";
				Actual_ChillerTemp.sFormat = "%3.0f C";
				Actual_ChillerTemp.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_ChillerTemp);

				Actual_NozzleTemp.nActualID = iNextActualID++;
				Actual_NozzleTemp.sDisplayName = "Nozzle Temp";
				Actual_NozzleTemp.sFormat = "%3.0f C";
				Actual_NozzleTemp.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_NozzleTemp);

				Actual_BprReady.nActualID = iNextActualID++;
				Actual_BprReady.sDisplayName = "BPR Ready";
				Actual_BprReady.sFormat = "%5.f";
				Actual_BprReady.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_BprReady);

				Actual_BoosterReady.nActualID = iNextActualID++;
				Actual_BoosterReady.sDisplayName = "Booster Ready";
				Actual_BoosterReady.sFormat = "%5.f";
				Actual_BoosterReady.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_BoosterReady);

				Actual_MotorPos.nActualID = iNextActualID++;
				Actual_MotorPos.sDisplayName = "BPR Position";
				Actual_MotorPos.sFormat = "%5.f st";
				Actual_MotorPos.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_MotorPos);

				Actual_RpmSetpt.nActualID = iNextActualID++;
				Actual_RpmSetpt.sDisplayName = "Booster Speed";
				Actual_RpmSetpt.sFormat = "%5.f st/sec";
				Actual_RpmSetpt.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_RpmSetpt);


				//----more diagnostic------
				Actual_DeltaPres.nActualID = 0;
				Actual_MassFlow.nActualID = 0;
				Actual_Density.nActualID = 0;
				Actual_VolFlow.nActualID = 0;



                // Publishes the IDs just assigned to the ini file so that scripts can find each
                // actual.
                ReportReadyIndicies();

            }
			catch (Exception ex)
			{
				nlogger.ErrorException("RegisterActuals", ex);
				throw ex;
			}
		}

		private void RegisterDiagnosticActuals()
		{
			// Continues the same ID sequence after RegisterActuals. With no aux sensor and no
			// mass-flow sensor, Analog Pressure gets 17 and Delta Pressure gets 18. With a
			// mass-flow sensor, Mass Flow, Density and Vol Flow then take 19 to 21.
			try
			{
				nlogger.Trace("RegisterDiagnosticActuals");

                if (DiagActualsAreRegistered)
                    return;

                DiagActualsAreRegistered = true;


                //----define the data the axos device can provide via GetActuals------

                Actual_AnalogPres.nActualID = iNextActualID++;
				Actual_AnalogPres.sDisplayName = "Analog Pressure";
				Actual_AnalogPres.sFormat = "%4.1f bar";
				Actual_AnalogPres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_AnalogPres);

				Actual_DeltaPres.nActualID = iNextActualID++;
				Actual_DeltaPres.sDisplayName = "Delta Pressure";
				Actual_DeltaPres.sFormat = "%5.2f bar";
				Actual_DeltaPres.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
				CauseRegisterActualEvent(ref Actual_DeltaPres);

				if (DeviceConfig.InstalledOptions.MassFlowSensor)
				{
					Actual_MassFlow.nActualID = iNextActualID++;
					Actual_MassFlow.sDisplayName = "Mass Flow";
					Actual_MassFlow.sFormat = "%5.3f gm/min";
					Actual_MassFlow.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
					CauseRegisterActualEvent(ref Actual_MassFlow);

					Actual_Density.nActualID = iNextActualID++;
					Actual_Density.sDisplayName = "Density";
					Actual_Density.sFormat = "%4.3f gm/cc";
					Actual_Density.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
					CauseRegisterActualEvent(ref Actual_Density);

					Actual_VolFlow.nActualID = iNextActualID++;
					Actual_VolFlow.sDisplayName = "Vol Flow";
					Actual_VolFlow.sFormat = "%5.3f ml/min";
					Actual_VolFlow.type = ACTUALTYPE.ACTUALTYPE_FLOAT;
					CauseRegisterActualEvent(ref Actual_VolFlow);
				}

                ReportReadyIndicies();
            }
			catch (Exception ex)
			{
				nlogger.ErrorException("RegisterDiagnosticActuals", ex);
				throw ex;
			}
		}



		private void VELTADEX_SendActuals()
		{
			// Fixed host actuals come first: 1 is the run state, 2 the run time (0 unless RUN), 3
			// the error state, 5 the short description, 4 the long description, and 6 is always
			// 0.0. The registered actuals follow.
			try
			{
				nlogger.Trace("VELTADEX_SendActuals");

				CauseSendActualEvent(1, (int)DeviceStatus.RunState);
				CauseSendActualEvent(2, (DeviceStatus.RunState == DrvRunState.RUNSTATE_RUN) ? DeviceStatus.RunTime : 0);
				CauseSendActualEvent(3, (int)DeviceStatus.ErrorState);
				CauseSendActualEvent(5, DeviceStatus.ErrorDescriptionShort);
				CauseSendActualEvent(4, DeviceStatus.ErrorDescription);
				CauseSendActualEvent(6, 0.0);

                if (Actual_NozzlePres.nActualID != 0) CauseSendActualEvent(Actual_NozzlePres.nActualID, DeviceStatus.NozzlePresActual);
				if (Actual_BoosterPres.nActualID != 0) CauseSendActualEvent(Actual_BoosterPres.nActualID, DeviceStatus.BoosterPres);
                // When aux pressure control is installed, the "Reference Pressure" actual carries
                // the aux pressure value instead of the reference pressure.
                if (Actual_RefPres.nActualID != 0) CauseSendActualEvent(Actual_RefPres.nActualID, DeviceConfig.InstalledOptions.AuxPresControl ? DeviceStatus.AuxPresActual : DeviceStatus.RefPres);
				if (Actual_AuxPres.nActualID != 0) CauseSendActualEvent(Actual_AuxPres.nActualID, DeviceStatus.AuxPresActual);
				if (Actual_SupplyPres.nActualID != 0) CauseSendActualEvent(Actual_SupplyPres.nActualID, DeviceStatus.CO2SupplyPressure);
				if (Actual_ChillerTemp.nActualID != 0) CauseSendActualEvent(Actual_ChillerTemp.nActualID, DeviceStatus.ChillerTempActual);
				if (Actual_NozzleTemp.nActualID != 0) CauseSendActualEvent(Actual_NozzleTemp.nActualID, DeviceStatus.NozzleTempActual);
				if (Actual_BprReady.nActualID != 0) CauseSendActualEvent(Actual_BprReady.nActualID, (double)DeviceStatus.BprReady);
				if (Actual_BoosterReady.nActualID != 0) CauseSendActualEvent(Actual_BoosterReady.nActualID, (double)DeviceStatus.SupplyReady);
				if (Actual_MotorPos.nActualID != 0) CauseSendActualEvent(Actual_MotorPos.nActualID, (double)DeviceStatus.MotorPosActual);
				if (Actual_RpmSetpt.nActualID != 0) CauseSendActualEvent(Actual_RpmSetpt.nActualID, DeviceStatus.BoosterRpmSetpt);

				// The "Analog Pressure" actual carries DeviceStatus.RefPres.
				if (Actual_AnalogPres.nActualID != 0) CauseSendActualEvent(Actual_AnalogPres.nActualID, DeviceStatus.RefPres);
				if (Actual_DeltaPres.nActualID != 0) CauseSendActualEvent(Actual_DeltaPres.nActualID, DeviceStatus.DeltaPres);
				if (Actual_MassFlow.nActualID != 0) CauseSendActualEvent(Actual_MassFlow.nActualID, DeviceStatus.MassFlow);
				if (Actual_Density.nActualID != 0) CauseSendActualEvent(Actual_Density.nActualID, DeviceStatus.Density);
				if (Actual_VolFlow.nActualID != 0) CauseSendActualEvent(Actual_VolFlow.nActualID, DeviceStatus.VolFlow);
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("VELTADEX_SendActuals", ex);
				throw ex;
			}
		}

        public void ReportReadyIndicies()
        {
			// Writes each actual's current ID under the "ActualIndicies" section, with 0 for any
			// actual not registered. Every exception is swallowed, so a missing or unwritable ini
			// file does not stop registration.
			try
			{
				nlogger.Trace("ReportReadyIndicies");

				CIniFile VeltadexIniFile = new CIniFile(DeviceDescription.sConfigPath +
					"VeltadexExtension.ini");

				VeltadexIniFile.IniWriteValue("ActualIndicies", "NozzlePresVal", Actual_NozzlePres.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "BoosterPresVal", Actual_BoosterPres.nActualID);
                VeltadexIniFile.IniWriteValue("ActualIndicies", "RefPresVal", Actual_RefPres.nActualID);
                VeltadexIniFile.IniWriteValue("ActualIndicies", "AnalogPresVal", Actual_AnalogPres.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "AuxPresVal", Actual_AuxPres.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "SupplyPresVal", Actual_SupplyPres.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "ChillerTempVal", Actual_ChillerTemp.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "NozzleTempVal", Actual_NozzleTemp.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "BprReady", Actual_BprReady.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "BoosterReady", Actual_BoosterReady.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "MotorPosVal", Actual_MotorPos.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "RpmSetptVal", Actual_RpmSetpt.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "DeltaPresVal", Actual_DeltaPres.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "MassFlowVal", Actual_MassFlow.nActualID);
				VeltadexIniFile.IniWriteValue("ActualIndicies", "DensityVal", Actual_Density.nActualID);
                VeltadexIniFile.IniWriteValue("ActualIndicies", "VolFlowVal", Actual_VolFlow.nActualID);
            }
            catch (Exception)
            {
            }
        }

		protected void RegisterStandardSignals()
		{
			nlogger.Trace("RegisterStandardSignals");

            //-------- look only for one custom user signal that affects chemstation display - always visible rawvacuum
            object val = null; short Sigs = 0; bool RawVac = false;
            try
            {
                // When the value is absent, GetValue returns the default 0, and when the key is
                // missing it returns null. Both cases leave RawVac false, and a read error is
                // ignored.
                val = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\BraveTia Systems\FusionVeltadex\Signals", "AsAbsorbance", 0);
                if (val != null)
                    RawVac = !(Convert.ToInt32(val) == 0);
            }
            catch
            {
            }

            // The IDs restart at 0 on every call, so registering the standard signals again reuses
            // IDs 0 to 2.
            Signal_NozzlePres.nSignalID = Sigs++;
			Signal_NozzlePres.sDescription = "Sig=BackPressure";
			Signal_NozzlePres.sUnit = "bar";
            // When RawVac is set, every signal is registered with the absorbance type instead of
            // its normal type. Rate and slope stay the same.
            Signal_NozzlePres.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
            Signal_NozzlePres.fPointsPerSec = 20.0F;
			Signal_NozzlePres.bIntegrateable = 0;
			Signal_NozzlePres.bStore = -1;
			Signal_NozzlePres.dSlope = 0.001;
			CauseRegisterSignalEvent(ref Signal_NozzlePres);

			Signal_BoosterPres.nSignalID = Sigs++;
			Signal_BoosterPres.sDescription = "Sig=BoosterPressure";
			Signal_BoosterPres.sUnit = "bar";
            Signal_BoosterPres.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
            Signal_BoosterPres.fPointsPerSec = 20.0F;
			Signal_BoosterPres.bIntegrateable = 0;
			Signal_BoosterPres.bStore = -1;
			Signal_BoosterPres.dSlope = 0.001;
			CauseRegisterSignalEvent(ref Signal_BoosterPres);

			// Recorded for RegisterSignals and SignalPoll_OpComplete, as 2 without the aux sensor
			// and 3 with it.
			NUM_STANDARD_SIGNALS = 2;
			if (DeviceConfig.InstalledOptions.AuxPresSensor)
			{
				Signal_AuxPresActual.nSignalID = Sigs++;
				Signal_AuxPresActual.sDescription = "Sig=Aux Pressure";
				Signal_AuxPresActual.sUnit = "bar";
                Signal_AuxPresActual.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
                Signal_AuxPresActual.fPointsPerSec = 20.0F;
				Signal_AuxPresActual.bIntegrateable = 0;
				Signal_AuxPresActual.bStore = -1;
				Signal_AuxPresActual.dSlope = 0.001;
				CauseRegisterSignalEvent(ref Signal_AuxPresActual);
				NUM_STANDARD_SIGNALS = 3;
			}
		}

        protected void UnRegisterStandardSignals()
		{
			// Decides whether to unregister the aux signal from the current InstalledOptions, the
			// same test used when it was registered.
			nlogger.Trace("UnRegisterStandardSignals");
			
			CauseUnregisterSignalEvent(Signal_NozzlePres.nSignalID);
			CauseUnregisterSignalEvent(Signal_BoosterPres.nSignalID);
			if (DeviceConfig.InstalledOptions.AuxPresSensor)
			{
				CauseUnregisterSignalEvent(Signal_AuxPresActual.nSignalID);
			}
		}

		protected void RegisterSignals()
		{
			nlogger.Trace("RegisterSignals");

			// Starts directly after the standard signals, so the optional IDs never collide with
			// them.
			short Sigs = (short)NUM_STANDARD_SIGNALS;

            //-------- look only for one custom user signal that affects chemstation display - always visible rawvacuum
            object val = null;
            bool RawVac = false;
            try
            {
                val = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\BraveTia Systems\FusionVeltadex\Signals", "AsAbsorbance", 0);
                if (val != null)
                    RawVac = !(Convert.ToInt32(val) == 0);
            }
            catch
            {
            }


	        // Registration runs only when the optional set is not registered yet. A second call
	        // does nothing until UnRegisterSignals clears the flag.
	        if (SignalsAreRegistered==false)
			{

				// Temperature, RPM and duty-cycle signals are registered at 1 point per second,
				// and the pressure and diagnostic signals at 20.
				Signal_NozzleTemp.nSignalID = Sigs++;
				Signal_NozzleTemp.sDescription = "Sig=NozzleTemp";
				Signal_NozzleTemp.sUnit = "C";
                Signal_NozzleTemp.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_TEMPERATURE;
                Signal_NozzleTemp.fPointsPerSec = 1F;
				Signal_NozzleTemp.bIntegrateable = 0;
				Signal_NozzleTemp.bStore = -1;
				Signal_NozzleTemp.dSlope = 0.1;
				CauseRegisterSignalEvent(ref Signal_NozzleTemp);


				Signal_RefPres.nSignalID = Sigs++;
				Signal_RefPres.sDescription = "Sig=ReferencePressure";
				Signal_RefPres.sUnit = "bar";
                Signal_RefPres.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
                Signal_RefPres.fPointsPerSec = 20.0F;
				Signal_RefPres.bIntegrateable = 0;
				Signal_RefPres.bStore = -1;
				Signal_RefPres.dSlope = 0.001;
				CauseRegisterSignalEvent(ref Signal_RefPres);

				Signal_DeltaPres.nSignalID = Sigs++;
				Signal_DeltaPres.sDescription = "Sig=DeltaPressure";
				Signal_DeltaPres.sUnit = "bar";
                Signal_DeltaPres.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
                Signal_DeltaPres.fPointsPerSec = 20.0F;
				Signal_DeltaPres.bIntegrateable = 0;
				Signal_DeltaPres.bStore = -1;
				Signal_DeltaPres.dSlope = 0.001;
				CauseRegisterSignalEvent(ref Signal_DeltaPres);

				Signal_RpmSetpt.nSignalID = Sigs++;
				Signal_RpmSetpt.sDescription = "Sig=BoosterRpmSetpt";
				Signal_RpmSetpt.sUnit = "rpm";
                Signal_RpmSetpt.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : (PridaLio.SIGNALTYPE)7;
                Signal_RpmSetpt.fPointsPerSec = 1F;
				Signal_RpmSetpt.bIntegrateable = 0;
				Signal_RpmSetpt.bStore = -1;
				Signal_RpmSetpt.dSlope = 1.0F;
				CauseRegisterSignalEvent(ref Signal_RpmSetpt);

                Signal_ChillerTemp.nSignalID = Sigs++;
				Signal_ChillerTemp.sDescription = "Sig=ChillerTemp";
				Signal_ChillerTemp.sUnit = "C";
                Signal_ChillerTemp.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_TEMPERATURE;
                Signal_ChillerTemp.fPointsPerSec = 1F;
				Signal_ChillerTemp.bIntegrateable = 0;
				Signal_ChillerTemp.bStore = -1;
				Signal_ChillerTemp.dSlope = 0.1;
				CauseRegisterSignalEvent(ref Signal_ChillerTemp);

				Signal_TempCtrl.nSignalID = Sigs++;
				Signal_TempCtrl.sDescription = "Sig=NozzleTempDutyCycle";   //-----when users try to visualize in diagram  they cannot see
				Signal_TempCtrl.sUnit = "%ON";								  //-----the signal if the unit is a temperature unit--------
                Signal_TempCtrl.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : (PridaLio.SIGNALTYPE)7;
                Signal_TempCtrl.fPointsPerSec = 1F;
				Signal_TempCtrl.bIntegrateable = 0;
				Signal_TempCtrl.bStore = -1;
				Signal_TempCtrl.dSlope = 1.0F;
				CauseRegisterSignalEvent(ref Signal_TempCtrl);

				Signal_ChillCtrl.nSignalID = Sigs++;
				Signal_ChillCtrl.sDescription = "Sig=ChillerDutyCycle";
				Signal_ChillCtrl.sUnit = "%ON";
                Signal_ChillCtrl.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : (PridaLio.SIGNALTYPE)7;
                Signal_ChillCtrl.fPointsPerSec = 1F;
				Signal_ChillCtrl.bIntegrateable = 0;
				Signal_ChillCtrl.bStore = -1;
				Signal_ChillCtrl.dSlope = 1.0F;
				CauseRegisterSignalEvent(ref Signal_ChillCtrl);

				Signal_SupplyPres.nSignalID = Sigs++;
				Signal_SupplyPres.sDescription = "Sig=CO2 Supply Pressure";
				Signal_SupplyPres.sUnit = "bar";
                Signal_SupplyPres.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
                Signal_SupplyPres.fPointsPerSec = 20.0F;
				Signal_SupplyPres.bIntegrateable = 0;
				Signal_SupplyPres.bStore = -1;
				Signal_SupplyPres.dSlope = 0.001;
				CauseRegisterSignalEvent(ref Signal_SupplyPres);

				Signal_Diag2.nSignalID = Sigs++;
				Signal_Diag2.sDescription = "Sig=Diagnostic2";
				Signal_Diag2.sUnit = "arb";
                Signal_Diag2.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : (PridaLio.SIGNALTYPE)8;
                Signal_Diag2.fPointsPerSec = 20.0F;
				Signal_Diag2.bIntegrateable = 0;
				Signal_Diag2.bStore = -1;
				Signal_Diag2.dSlope = 1.0F;
				CauseRegisterSignalEvent(ref Signal_Diag2);

				Signal_Diag3.nSignalID = Sigs++;
				Signal_Diag3.sDescription = "Sig=Diagnostic3";
				Signal_Diag3.sUnit = "arb";
                Signal_Diag3.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : (PridaLio.SIGNALTYPE)8;
                Signal_Diag3.fPointsPerSec = 20.0F;
				Signal_Diag3.bIntegrateable = 0;
				Signal_Diag3.bStore = -1;
				Signal_Diag3.dSlope = 1.0F;
				CauseRegisterSignalEvent(ref Signal_Diag3);

				Signal_Diag4.nSignalID = Sigs++;
				Signal_Diag4.sDescription = "Sig=Diagnostic4";
				Signal_Diag4.sUnit = "arb";
                Signal_Diag4.type = (RawVac) ? PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE : (PridaLio.SIGNALTYPE)8;
                Signal_Diag4.fPointsPerSec = 20.0F;
				Signal_Diag4.bIntegrateable = 0;
				Signal_Diag4.bStore = -1;
				Signal_Diag4.dSlope = 1.0F;
				CauseRegisterSignalEvent(ref Signal_Diag4);


				// CollectSignals starts polling the optional signals from the next tick on.
				SignalsAreRegistered = true;
			}
		}

		protected void UnRegisterSignals()
		{
			// Unregisters the eleven optional signals by their stored IDs and clears the flag. It
			// does nothing if they are not registered.
			nlogger.Trace("UnRegisterSignals");

			if (SignalsAreRegistered==true)
			{
				CauseUnregisterSignalEvent(Signal_ChillerTemp.nSignalID);
				CauseUnregisterSignalEvent(Signal_NozzleTemp.nSignalID);
				CauseUnregisterSignalEvent(Signal_TempCtrl.nSignalID);
				CauseUnregisterSignalEvent(Signal_ChillCtrl.nSignalID);
				CauseUnregisterSignalEvent(Signal_RefPres.nSignalID);
				CauseUnregisterSignalEvent(Signal_DeltaPres.nSignalID);
				CauseUnregisterSignalEvent(Signal_RpmSetpt.nSignalID);
                CauseUnregisterSignalEvent(Signal_SupplyPres.nSignalID);
				CauseUnregisterSignalEvent(Signal_Diag2.nSignalID);
				CauseUnregisterSignalEvent(Signal_Diag3.nSignalID);
				CauseUnregisterSignalEvent(Signal_Diag4.nSignalID);

				SignalsAreRegistered = false;
			}
		}

		public void MakeBprPresAnalyzable()
        {
            // Registers the back-pressure signal again under its existing ID, with only the type
            // changed to absorbance.
            CauseUnregisterSignalEvent(Signal_NozzlePres.nSignalID);

            Signal_NozzlePres.sDescription = "Sig=BackPressure";
            Signal_NozzlePres.sUnit = "bar";
            Signal_NozzlePres.type = PridaLio.SIGNALTYPE.SIGNALTYPE_ABSORBANCE;
            Signal_NozzlePres.fPointsPerSec = 20.0F;
            Signal_NozzlePres.bIntegrateable = 0;
            Signal_NozzlePres.bStore = -1;
            Signal_NozzlePres.dSlope = 0.001;
            CauseRegisterSignalEvent(ref Signal_NozzlePres);
        }
        public void RestoreBprPresSignal()
        {
            // Same re-registration with the pressure type, undoing MakeBprPresAnalyzable.
            CauseUnregisterSignalEvent(Signal_NozzlePres.nSignalID);

            Signal_NozzlePres.sDescription = "Sig=BackPressure";
            Signal_NozzlePres.sUnit = "bar";
            Signal_NozzlePres.type = PridaLio.SIGNALTYPE.SIGNALTYPE_PRESSURE;
            Signal_NozzlePres.fPointsPerSec = 20.0F;
            Signal_NozzlePres.bIntegrateable = 0;
            Signal_NozzlePres.bStore = -1;
            Signal_NozzlePres.dSlope = 0.001;
            CauseRegisterSignalEvent(ref Signal_NozzlePres);
        }

		protected void CollectSignals()
		{
			nlogger.Trace("CollectSignals");
            // The standard pressure signals, and the aux signal when that sensor is installed, are
            // requested on every tick.
            ctrl.ScheduleOperation(new GetSignal(Signal_NozzlePres.nSignalID, NozzlePresActual_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_BoosterPres.nSignalID, BoosterPresActual_ID), SignalPoll_OpComplete);
            if (DeviceConfig.InstalledOptions.AuxPresSensor)
                ctrl.ScheduleOperation(new GetSignal(Signal_AuxPresActual.nSignalID, AuxPresActual_ID), SignalPoll_OpComplete);

            // The optional signals are requested only while they are registered.
            if (!(SignalsAreRegistered))
            {
                return;
            }

            ctrl.ScheduleOperation(new GetSignal(Signal_NozzleTemp.nSignalID, NozzleTempActual_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_ChillerTemp.nSignalID, ChillerTempActual_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_TempCtrl.nSignalID, NozzleTempDC_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_ChillCtrl.nSignalID, ChillerTempDC_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_RefPres.nSignalID, RefPres_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_DeltaPres.nSignalID, DeltaPres_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_RpmSetpt.nSignalID, target_rpm_ID), SignalPoll_OpComplete);
            ctrl.ScheduleOperation(new GetSignal(Signal_SupplyPres.nSignalID, CO2SupplyPres_ID), SignalPoll_OpComplete);

			ctrl.ScheduleOperation(new GetSignal(Signal_Diag2.nSignalID, Diag2_ID), SignalPoll_OpComplete);
			ctrl.ScheduleOperation(new GetSignal(Signal_Diag3.nSignalID, Diag3_ID), SignalPoll_OpComplete);
			ctrl.ScheduleOperation(new GetSignal(Signal_Diag4.nSignalID, Diag4_ID), SignalPoll_OpComplete);

		}

		private void SignalPoll_OpComplete(Operation op)
		{
			// Runs once per GetSignal operation. It forwards the samples unless the read failed or
			// the signal was unregistered in the meantime. The finally block clears the
			// operation's data on every path.
			try
			{
				//----Trace data values cannot be sent in an unregistered way!!!

				if (op.TerminatedInError == true)
				{
					// A failed read marks the device offline and sends the error actuals. No
					// samples are queued for this tick.
					DeviceStatus.RunState = DrvRunState.RUNSTATE_OFFLINE;
					CauseSendActualEvent(1, DeviceStatus.RunState);
                    DeviceStatus.HwErrorMask.DeviceDriverError = true;
					CauseSendActualEvent(3, ERRORSTATE.ERRORSTATE_ERROR);
					CauseSendActualEvent(5, "Not Present");
					CauseSendActualEvent(4, "Unable to connect to Velmora device.  Device Not Present.");

					return;
				}

				// Drops data for an optional signal that was unregistered after its read was
				// queued. For example, with NUM_STANDARD_SIGNALS at 2, a result for ID 5 that
				// arrives after signals were toggled off is discarded.
				if (!(SignalsAreRegistered) && (((GetSignal)op).ChemStatSigID >= NUM_STANDARD_SIGNALS))
				{
					return;
				}

				//----all the new data must be accumulated in a packet----
				if ((op as GetSignal).Length > 0)
				{
					QueueSignalDataEvents((GetSignal)op);

				}

			}
			finally
			{
				((GetSignal)op).ClearSig();
				op.Clear();
			}

		}

		private void QueueSignalDataEvents(GetSignal op)
		{
			// Pairs Times[i] with Points[i] for every sample into one packet for that host signal
			// ID.
			TraceDataPacket packet = new TraceDataPacket(op.ChemStatSigID);

			int i;

			nlogger.Trace(
				$"TraceDataPacket for Signal {op.ChemStatSigID}, inst channel {op.Channel}"
				);

			for (i = 0; i < op.Times.Length; i++)
			{
				packet.Add(op.Times[i], op.Points[i]);
			}

			// The pulse wakes the consumer thread blocked in WaitForTracePackets.
			lock (TracePacketQueue)
			{
				TracePacketQueue.Enqueue(packet);

				Monitor.PulseAll(TracePacketQueue);
			}
		}

		public void StartSignalThread()
		{
			// The flag is set before the thread starts so that its loop does not exit at once.
			SignalThreadKeepAlive = true;

			//----just to make sure it is clear even from a previous failure------

			lock (TracePacketQueue)
			{
				// Drops packets left from an earlier run, so that the new consumer does not send
				// stale data.
				TracePacketQueue.Clear();
			}

			SignalEventWorkerThread = new Thread(WaitForTracePackets);
			SignalEventWorkerThread.Start();
		}

		public void StopSignalThread()
		{
			// The pulse wakes the consumer so that it can see the cleared flag and exit. This
			// method does not join the thread.
			SignalThreadKeepAlive = false;
			lock (TracePacketQueue)
			{
				Monitor.PulseAll(TracePacketQueue);
			}

		}

		private void WaitForTracePackets()
		{
			nlogger.Trace(" SignalEventWorkerThread beginning WaitForTracePackets");

			while (SignalThreadKeepAlive)
			{
				TraceDataPacket packet;
				lock (TracePacketQueue)
				{
					// Sleeps until a packet arrives or shutdown is signalled. The loop checks
					// again after each wake-up.
					while ((TracePacketQueue.Count == 0) && SignalThreadKeepAlive)
					{
						Monitor.Wait(TracePacketQueue);
					}
					// On shutdown, packets still in the queue are left unsent.
					if (!(SignalThreadKeepAlive))
						break;

					packet = TracePacketQueue.Dequeue();
				}

				{
					try
					{
						// The host event is raised outside the lock so that producers can keep
						// queuing while the host handles data. A failing handler is logged and the
						// loop goes on.
						CauseSendSignalDataEvent(packet.SignalID, packet.Times.ToArray(), packet.DataPoints.ToArray());

						packet.Dispose();
						packet = null;
					}
					catch (Exception ex)
					{
						nlogger.ErrorException("SignalEventWorkerThread  CauseSendSignalDataEvent Exception: ",  ex);
                    }
                }
			}
			nlogger.Trace(" SignalEventWorkerThread Shutting Down");
		}
		//-----the important interface methods the smart driver presents to Chemstation or KnowItAll----

		public bool Abort()
		{
			try
			{
				nlogger.Trace("Abort");
				// Clears a pending prepare, and stops the run on the device only when the
				// controller is operational.
				PreparePending = false;

				if (ctrl.IsOperational)
					ctrl.ScheduleOperation(new CmdWrapper(new StopRunCommand()));

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("Abort", ex);
			}

			return false;
		}

		public bool Connect(String sConnectionInfo)
		{
			try
			{
				// Startup runs first, then the actuals, standard signals, standard commands and
				// config commands are registered. Any exception is logged and reported to the host
				// as false.
				nlogger.Trace("Connect {0}",sConnectionInfo);

				StartCommunications(sConnectionInfo);
				RegisterActuals();
				RegisterStandardSignals();
				RegisterStandardCommands();
				RegisterConfigCommands();

				nlogger.Trace("VelmoraDevice Connect Exiting");
				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("Connect", ex);
			}

			return false;
		}

		public void Disconnect()
		{
			try
			{
				nlogger.Trace("Disconnect");

				// Communications stop before the host registrations are removed, so no poll can
				// send data for a signal after it is unregistered.
				StopCommunications();

				//----don't use discriminate unregister operations----
				//----it could now be that SIGNALS and ACTUALS and COMMANDS unreg calls are out of synch until completely closed
				UnRegisterStandardCommands();
				UnRegisterConfigCommands();
				UnRegisterStandardSignals();
				UnRegisterSignals();
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("Disconnect", ex);
			}
		}


		public int DoOperation(int lOpCode, ref object param1, ref object param2, ref object param3, ref object param4)
		{
			// Not implemented here. Every call throws NotSupportedException.
			nlogger.Trace("DoOperation {0}", lOpCode.ToString());
			throw new NotSupportedException();
		}

 		public bool EditMethod(ref bool changed)
		{
			// The dialog is unavailable for features whose options are not installed, and it is
			// told the firmware version before it is shown.
			nlogger.Trace("EditMethod");
			try
			{
				DialogResult JalvivexDialogResult;

				MethodDialog MethodFrm = new MethodDialog();
				MethodFrm.FillForm(DeviceMethod.Serialize());


				if (!(DeviceConfig.InstalledOptions.ExtendedReadyBands))
				{
					MethodFrm.DisableExtendedReadyEntries();
				}

				if (!(DeviceConfig.InstalledOptions.RemoteWashControl))
				{
					MethodFrm.DisableRemoteWashControl();
				}

				MethodFrm.SetFirmwareVersion(DeviceConfig.FWVer);


				// changed becomes true after any non-Cancel result, even if the values were not
				// edited. Each such result downloads the method when connected.
				changed = false;
				while ((JalvivexDialogResult = MethodFrm.ShowDialog()) != DialogResult.Cancel)
				{
					DeviceMethod.Deserialize(MethodFrm.ExtractCookie());
					changed = true;

					if ((ctrl.IsConnected == true) && (ctrl.IsOperational == true))
					{
						DownloadMethod Op = new DownloadMethod(DeviceMethod, DeviceConfig.FWVer);
						ctrl.ScheduleOperation(Op);
					}

					if (JalvivexDialogResult == DialogResult.OK)
						break;   //----no ok, then you are in a loop do loop.
				}
				return true;

			}
			catch (Exception ex)
			{
				nlogger.ErrorException("EditMethod", ex);
			}

			return false;
		}

		public void ExecuteConfigurationCommand(short nCommand)
		{
			// Host-invoked commands are ignored while the device is not operational, including the
			// dialog and signal-toggle cases.
			nlogger.Trace("ExecuteConfigurationCommand");
			try
			{

				if (!(ctrl.IsOperational))
					return;

				ExecuteCommand(nCommand);
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("ExecuteConfigurationCommand", ex);
			}
		}

		public void GetFirmwareRevision(ref String sFwRev)
		{
			nlogger.Trace("GetFirmwareRevision");
			try
			{

				// Returns the value InitOpComplete recorded, which stays at its initial value
				// until startup has read it.
				sFwRev = DeviceStatus.DeviceFW;

				nlogger.Trace(" VelmoraDevice GetFirmwareRevision: " + sFwRev);
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("GetFirmwareRevision", ex);
			}
		}

		public void GetSerialNumber(ref String sSerNo)
		{
			// Also comes from InitOpComplete, so it is meaningful only after a successful startup.
			nlogger.Trace("GetSerialNumber");
			try
			{
				sSerNo = DeviceStatus.DeviceSerNum;

				nlogger.Trace(" VelmoraDevice GetSerialNumber: " + sSerNo);
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("GetSerialNumber", ex);
			}
		}

		public void HideActualWindow()
		{
			nlogger.Trace("HideActualWindow");
			throw new NotSupportedException();
		}

		public bool LoadMethod(String sPath)
		{
			// The method file name is fixed and appended to sPath. A read failure is logged, sent
			// to the host log, and reported as false.
			try
			{
				nlogger.Trace("LoadMethod {0}", sPath);

                DeviceMethod.ReadSignedFile(sPath + "/BraveTia");

				// The method is downloaded only when the device is both connected and operational.
				// In every other case it stays loaded locally and true is returned.
				if (ctrl.IsConnected)
				{
					if (ctrl.IsOperational)
					{
						DownloadMethod Op = new DownloadMethod(DeviceMethod, DeviceConfig.FWVer);
						ctrl.ScheduleOperation(Op);
					}
					else
					{
						nlogger.Debug("Attempted device LoadMethod while controller is not operational");
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				nlogger.Error("LoadMethod {0}", sPath);
				nlogger.ErrorException("LoadMethod", ex);
				CauseLogEventEvent(" LoadMethod " + sPath + "/BraveTia" +  " Exception " + ex.Message );
				return false;
			}
		}

		public bool MethodGetNextLine(ref String sLine)
		{
			// Hands out the listing built by MethodPrintout, from first line to last, removing
			// each line as it goes. An empty listing returns false with an empty line.
			nlogger.Trace("MethodGetNextLine");

			if (slMethodListing.Count > 0)
			{
				sLine = slMethodListing[0].ToString();
				nlogger.Trace("MethodGetNextLine >{0}<", sLine);
				slMethodListing.RemoveAt(0);

				return true;
			}
			else
			{
				sLine = "";
				return false;
			}


		}

		public void MethodPrintout(REPORTSECTION section)
		{
			nlogger.Trace("MethodPrintout");
			// Only the setpoint section produces lines, and it rebuilds the listing from the
			// current method each time.
			if (section == REPORTSECTION.REPORTSECTION_SETPOINTS)
			{
				slMethodListing.Clear();

				DeviceMethod.PrintMethod(ref slMethodListing, DeviceConfig.InstalledOptions.RemoteWashControl);
			}
		}

		public void NewMethod()
		{
			nlogger.Trace("NewMethod");
			DeviceMethod.SetDefaults();
		}

		public void Offline()
		{
			// Queued without checking whether the controller is operational.
			nlogger.Trace("Offline");
			ctrl.ScheduleOperation(new CmdWrapper(new DeviceOff()));
		}

		public void Online()
		{
			nlogger.Trace("Online");
			ctrl.ScheduleOperation(new CmdWrapper(new DeviceOn()));

		}

		public bool PrepareRun()
		{
			// Only sets the flag, and the next status poll reports PRERUN if the device is not
			// pressurised or running. Nothing is sent to the device.
			nlogger.Trace("PrepareRun");
			PreparePending = true;

			return true;
		}

		public void ResetDevice()
		{
			try
			{
				// Queues the reset only while operational, and an exception is logged, not
				// rethrown.
				nlogger.Trace("ResetDevice");

				if (ctrl.IsOperational)
					ctrl.ScheduleOperation(new CmdWrapper(new ResetCommand()));
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("ResetDevice", ex);
			}
		}

		public bool SaveMethod(String sPath)
		{
			try
			{
				// Writes the method and the current configuration as two signed files under sPath.
				// A failure in either write returns false.
				nlogger.Trace("SaveMethod {0}", sPath);
				DeviceMethod.WriteSignedFile(sPath + "/BraveTia");

				nlogger.Trace("SaveConfig {0}", sPath);
				DeviceConfig.WriteSignedFile(sPath + "/Jalvivex.hwc");
				return true;
			}
			catch (Exception ex)
			{
				nlogger.Error("SaveMethod {0}", sPath);
				nlogger.ErrorException("SaveMethod", ex);
				return false;
			}
		}



		public void SetDeviceParams(ref DEVICEPARAMS @params)
		{
			try
			{
				// Copies each field of the host's parameters. A null string field makes its
				// ToString trace line throw, which is logged, and the fields already copied stay
				// set.
				nlogger.Trace("SetDeviceParams");
				DeviceDescription.sConnectionInfo = @params.sConnectionInfo;
				DeviceDescription.sProductID = @params.sProductID;
				DeviceDescription.nDeviceID = @params.nDeviceID;
				DeviceDescription.nInstrumentID = @params.nInstrumentID;
				DeviceDescription.sConfigPath = @params.sConfigPath;
				DeviceDescription.sExtendedParam = @params.sExtendedParam;

				nlogger.Trace("SetDeviceParams sConnectionInfo " + DeviceDescription.sConnectionInfo.ToString());
				nlogger.Trace("SetDeviceParams sProductID      " + DeviceDescription.sProductID.ToString());
				nlogger.Trace("SetDeviceParams sConfigPath     " + DeviceDescription.sConfigPath.ToString());
				nlogger.Trace("SetDeviceParams sExtendedParam  " + DeviceDescription.sExtendedParam.ToString());
				nlogger.Trace("SetDeviceParams nDeviceID       " + DeviceDescription.nDeviceID.ToString());
				nlogger.Trace("SetDeviceParams nInstrumentID   " + DeviceDescription.nInstrumentID.ToString());



			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SetDeviceParams", ex);
			}
		}

		public void SetLogDirectory(string sLogDestination)
		{
			nlogger.Trace("SetLogDirectory");
			sLogDirectory = sLogDestination;
		}

		public void SetLogLevel(short nVerbose)
		{
			nlogger.Trace("SetLogLevel");
			nLogVerbosity = nVerbose;
		}

		public void SetMasterStoptime(double dNewStoptime)
		{
			try
			{
				// The new stop time is stored in the method even when the device is not reachable,
				// and it is sent to the device only when connected and operational.
				nlogger.Trace("SetMasterStoptime");
				DeviceMethod.MasterStopTime = dNewStoptime;

				if ((ctrl.IsConnected == true) && (ctrl.IsOperational == true))
				{
					ctrl.ScheduleOperation(new CmdWrapper(new StopTimeCommand(dNewStoptime)));
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("SetMasterStoptime", ex);
			}
		}



		public void SetParentWindow(int __MIDL_0020)
		{
			// Stores the host window handle, converting the 32-bit value to an IntPtr.
			nlogger.Trace("SetParentWindow {0}", __MIDL_0020);
			Parent_hWnd = (IntPtr)__MIDL_0020;

		}

		public bool Setup(ref string sConnectionInfo)
		{
			// Shows the connection dialog and, on OK, returns its COM port as the connection
			// string.
			nlogger.Trace("Setup");
			ConnectDialog ConnectFrm = new ConnectDialog();

			// On any result other than OK, both sConnectionInfo and ConnectConfig stay unchanged.
			if (ConnectFrm.ShowDialog() == DialogResult.OK)
			{
				sConnectionInfo = ConnectFrm.ConfigObj.ComPort;
				ConnectConfig.ComPort = sConnectionInfo;

				nlogger.Trace("Setup (true) {0}", sConnectionInfo);
				return true;
			}

			return false;
		}

		public void ShowActualWindow(int hWnd)
		{
			// Not implemented here, and every call throws NotSupportedException.
			nlogger.Trace("ShowActualWindow");

			throw new NotSupportedException();
		}

		public void ShowSupportInformation()
		{
			// Not implemented here, and every call throws NotSupportedException.
			nlogger.Trace("ShowSupportInformation");
			throw new NotSupportedException();
		}

		public bool StartRun()
		{
			try
			{
				// Clears the pending prepare and nothing else. Nothing is sent to the device.
				nlogger.Trace("StartRun");
				PreparePending = false;

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("StartRun", ex);
			}

			return false;
		}

		public bool StopRun()
		{
			try
			{
				// Clears the pending prepare and, when operational, queues a StopRunCommand, the
				// same as Abort.
				nlogger.Trace("StopRun");
				PreparePending = false;

				if (ctrl.IsOperational)
					ctrl.ScheduleOperation(new CmdWrapper(new StopRunCommand()));

				return true;
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("StopRun", ex);
			}
			return false;
		}


		/// <summary>
		/// Each event uses explicit accessors marked Synchronized, so adding and removing handlers
		/// locks on this instance. Each accessor combines into a private delegate field below.
		/// </summary>
		public event DoExtendedCommand_delagate DoExtendedCommand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _DoExtendedCommandEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _DoExtendedCommandEvent -= value; }
        }
		public event LogEvent_delagate LogEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _LogEventEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _LogEventEvent -= value; }
        }
		public event MonitorClearSignalData_delagate MonitorClearSignalData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MonitorClearSignalDataEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MonitorClearSignalDataEvent -= value; }
        }
		public event MonitorRegisterSignal_delagate MonitorRegisterSignal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MonitorRegisterSignalEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MonitorRegisterSignalEvent -= value; }
        }
		public event MonitorSendSignalDataDouble_delagate MonitorSendSignalDataDouble
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MonitorSendSignalDataDoubleEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MonitorSendSignalDataDoubleEvent -= value; }
        }
		public event MonitorSendSignalDataLong_delagate MonitorSendSignalDataLong
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MonitorSendSignalDataLongEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MonitorSendSignalDataLongEvent -= value; }
        }
		public event MonitorSetRunMarker_delagate MonitorSetRunMarker
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MonitorSetRunMarkerEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MonitorSetRunMarkerEvent -= value; }
        }
		public event MonitorUnregisterSignal_delagate MonitorUnregisterSignal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _MonitorUnregisterSignalEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _MonitorUnregisterSignalEvent -= value; }
        }
		public event QueryInformation_delagate QueryInformation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _QueryInformationEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _QueryInformationEvent -= value; }
        }
		public event RawdataRegisterSignal_delagate RawdataRegisterSignal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RawdataRegisterSignalEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RawdataRegisterSignalEvent -= value; }
        }
		public event RawdataSendSignalDataDouble_delagate RawdataSendSignalDataDouble
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RawdataSendSignalDataDoubleEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RawdataSendSignalDataDoubleEvent -= value; }
        }
		public event RawdataSendSignalDataLong_delagate RawdataSendSignalDataLong
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RawdataSendSignalDataLongEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RawdataSendSignalDataLongEvent -= value; }
        }
		public event RawdataUnregisterSignal_delagate RawdataUnregisterSignal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RawdataUnregisterSignalEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RawdataUnregisterSignalEvent -= value; }
        }
		public event RegisterActual_delagate RegisterActual
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RegisterActualEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RegisterActualEvent -= value; }
        }
		public event RegisterConfigurationCommand_delagate RegisterConfigurationCommand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RegisterConfigurationCommandEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RegisterConfigurationCommandEvent -= value; }
        }
		public event RegisterSignal_delagate RegisterSignal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RegisterSignalEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RegisterSignalEvent -= value; }
        }
		public event RegisterSpectrum_delagate RegisterSpectrum
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _RegisterSpectrumEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _RegisterSpectrumEvent -= value; }
        }
		public event SendActual_delagate SendActual
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _SendActualEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _SendActualEvent -= value; }
        }
		public event SendSignalData_delagate SendSignalData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _SendSignalDataEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _SendSignalDataEvent -= value; }
        }
		public event SendSignalDataEx_delagate SendSignalDataEx
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _SendSignalDataExEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _SendSignalDataExEvent -= value; }
        }
		public event SendSpectraData_delagate SendSpectraData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _SendSpectraDataEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _SendSpectraDataEvent -= value; }
        }
		public event SetSignalStartTime_delagate SetSignalStartTime
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _SetSignalStartTimeEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _SetSignalStartTimeEvent -= value; }
        }
		public event UnregisterConfigurationCommand_delagate UnregisterConfigurationCommand
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _UnregisterConfigurationCommandEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _UnregisterConfigurationCommandEvent -= value; }
        }
		public event UnregisterSignal_delagate UnregisterSignal
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _UnregisterSignalEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _UnregisterSignalEvent -= value; }
        }
		public event UnregisterSpectrum_delagate UnregisterSpectrum
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _UnregisterSpectrumEvent += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _UnregisterSpectrumEvent -= value; }
        }

		/// <summary>
		/// These fields hold the combined handlers and stay null until the host subscribes. The
		/// Cause* helpers raise them.
		/// </summary>
		DoExtendedCommand_delagate _DoExtendedCommandEvent;
		LogEvent_delagate _LogEventEvent;
		MonitorClearSignalData_delagate _MonitorClearSignalDataEvent;
		MonitorRegisterSignal_delagate _MonitorRegisterSignalEvent;
		MonitorSendSignalDataDouble_delagate _MonitorSendSignalDataDoubleEvent;
		MonitorSendSignalDataLong_delagate _MonitorSendSignalDataLongEvent;
		MonitorSetRunMarker_delagate _MonitorSetRunMarkerEvent;
		MonitorUnregisterSignal_delagate _MonitorUnregisterSignalEvent;
		QueryInformation_delagate _QueryInformationEvent;
		RawdataRegisterSignal_delagate _RawdataRegisterSignalEvent;
		RawdataSendSignalDataDouble_delagate _RawdataSendSignalDataDoubleEvent;
		RawdataSendSignalDataLong_delagate _RawdataSendSignalDataLongEvent;
		RawdataUnregisterSignal_delagate _RawdataUnregisterSignalEvent;
		RegisterActual_delagate _RegisterActualEvent;
		RegisterConfigurationCommand_delagate _RegisterConfigurationCommandEvent;
		RegisterSignal_delagate _RegisterSignalEvent;
		RegisterSpectrum_delagate _RegisterSpectrumEvent;
		SendActual_delagate _SendActualEvent;
		SendSignalData_delagate _SendSignalDataEvent;
		SendSignalDataEx_delagate _SendSignalDataExEvent;
		SendSpectraData_delagate _SendSpectraDataEvent;
		SetSignalStartTime_delagate _SetSignalStartTimeEvent;
		UnregisterConfigurationCommand_delagate _UnregisterConfigurationCommandEvent;
		UnregisterSignal_delagate _UnregisterSignalEvent;
		UnregisterSpectrum_delagate _UnregisterSpectrumEvent;

		private int CauseDoExtendedCommandEvent(int lOpCode, ref object param1, ref object param2, ref object param3, ref object param4)
		{
			nlogger.Trace("CauseDoExtendedCommandEvent");

			try
			{
				if (_DoExtendedCommandEvent.GetInvocationList().Length > 0)

				{

					return _DoExtendedCommandEvent(lOpCode, ref param1, ref param2, ref param3, ref param4);

				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseDoExtendedCommandEvent", ex);
			}

			return 0;
		}

		/// <summary>
		/// Raised for state changes the host should record in its logbook. It does nothing when no
		/// handler is attached, and an exception from a handler is logged and not rethrown.
		/// </summary>
		private void CauseLogEventEvent(string sLogbookText)
		{
			nlogger.Trace("CauseLogEventEvent");

			// Protect the event
			{
				try
				{
					if (_LogEventEvent != null)
					{

						// Protect the event in case no one has registered.

						if (_LogEventEvent.GetInvocationList().Length > 0)
						{
							_LogEventEvent(sLogbookText);
						}
					}
				}
				catch (Exception ex)
				{
					nlogger.ErrorException("CauseLogEventEvent", ex);
				}
			}
		}

		private void CauseMonitorClearSignalDataEvent(short nSignalID)
		{
			nlogger.Trace("CauseMonitorClearSignalDataEvent");

			try
			{
				if (_MonitorClearSignalDataEvent.GetInvocationList().Length > 0)
				{
					_MonitorClearSignalDataEvent(nSignalID);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseMonitorClearSignalDataEvent", ex);
			}
		}

		private void CauseMonitorRegisterSignalEvent(ref MONITOR_SIGNAL SIGNAL)
		{
			nlogger.Trace("CauseMonitorRegisterSignalEvent");

			try
			{
				if (_MonitorRegisterSignalEvent.GetInvocationList().Length > 0)
				{
					_MonitorRegisterSignalEvent(ref SIGNAL);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseMonitorRegisterSignalEvent", ex);
			}
		}

		private void CauseMonitorSendSignalDataDoubleEvent(short nSignalID, double[] saXData, double[] saYData)
		{
			nlogger.Trace("CauseMonitorSendSignalDataDoubleEvent");

			try
			{	
				if (_MonitorSendSignalDataDoubleEvent.GetInvocationList().Length > 0)
				{
					_MonitorSendSignalDataDoubleEvent(nSignalID, saXData, saYData);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseMonitorSendSignalDataDoubleEvent" , ex);
			}
		}

		private void CauseMonitorSendSignalDataLongEvent(short nSignalID, int[] saXData, int[] saYData)
		{
			nlogger.Trace("CauseMonitorSendSignalDataLongEvent");

			// Protect the event
			{
				try
				{
					if (_MonitorSendSignalDataLongEvent.GetInvocationList().Length > 0)
					{
						_MonitorSendSignalDataLongEvent(nSignalID, saXData, saYData);
					}
				}
				catch (Exception ex)
				{
					nlogger.ErrorException("CauseMonitorSendSignalDataLongEvent", ex);
				}
			}
		}

		private void CauseMonitorSetRunMarkerEvent(short nSignalID)
		{
			nlogger.Trace("CauseMonitorSetRunMarkerEvent");

			try
			{
				if (_MonitorSetRunMarkerEvent.GetInvocationList().Length > 0)
				{
					_MonitorSetRunMarkerEvent(nSignalID);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseMonitorSetRunMarkerEvent", ex);
			}
		}

		private void CauseMonitorUnregisterSignalEvent(short nSignalID)
		{
			nlogger.Trace("CauseMonitorUnregisterSignalEvent");

			try
			{
				if (_MonitorUnregisterSignalEvent.GetInvocationList().Length > 0)
				{
					_MonitorUnregisterSignalEvent(nSignalID);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseMonitorUnregisterSignalEvent", ex);
			}

		}

		private void CauseQueryInformationEvent(int lCode, ref object information)
		{
			nlogger.Trace("CauseQueryInformationEvent");
			try
			{
				if (_QueryInformationEvent.GetInvocationList().Length > 0)
				{
					_QueryInformationEvent(lCode, ref information);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseQueryInformationEvent", ex);
			}
		}

		private void CauseRawdataRegisterSignalEvent(ref RAWDATA_SIGNAL SIGNAL)
		{
			nlogger.Trace("CauseRawdataRegisterSignalEvent");

			try
			{
				if (_RawdataRegisterSignalEvent.GetInvocationList().Length > 0)
				{
					_RawdataRegisterSignalEvent(ref SIGNAL);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseRawdataRegisterSignalEvent", ex);
			}
		}

		private void CauseRawdataSendSignalDataDoubleEvent(short nSignalID, double[] saXData, double[] saYData)
		{
			nlogger.Trace("CauseRawdataSendSignalDataDoubleEvent");

			try
			{
				if (_RawdataSendSignalDataDoubleEvent.GetInvocationList().Length > 0)
				{
					_RawdataSendSignalDataDoubleEvent(nSignalID, saXData, saYData);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseRawdataSendSignalDataDoubleEvent", ex);
			}
		}

		private void CauseRawdataSendSignalDataLongEvent(short nSignalID, int[] saXData, int[] saYData)
		{
			nlogger.Trace("CauseRawdataSendSignalDataLongEvent");

			// Protect the event
			{
				try
				{
					if (_RawdataSendSignalDataLongEvent.GetInvocationList().Length > 0)
					{
						_RawdataSendSignalDataLongEvent(nSignalID, saXData, saYData);
					}
					
				}
				catch (Exception ex)
				{
					nlogger.ErrorException("CauseRawdataSendSignalDataLongEvent", ex);
				}
			}
		}

		private void CauseRawdataUnregisterSignalEvent(short nSignalID)
		{
			nlogger.Trace("CauseRawdataUnregisterSignalEvent");

			try
			{
				if (_RawdataUnregisterSignalEvent.GetInvocationList().Length > 0)
				{
					_RawdataUnregisterSignalEvent(nSignalID);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseRawdataUnregisterSignalEvent", ex);
			}
		}

		/// <summary>
		/// Passes the actual by ref so that the host sees the ID and format just set. It does
		/// nothing when no handler is attached.
		/// </summary>
		private void CauseRegisterActualEvent(ref ACTUAL rACTUAL)
		{
			nlogger.Trace("CauseRegisterActualEvent");

			// Protect the event in case no one has registered.
			try
			{
				if (_RegisterActualEvent != null)
				{
					_RegisterActualEvent(ref rACTUAL);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseRegisterActualEvent", ex);
			}
		}

		/// <summary>
		/// Raises command registration with the ID set by the caller. A handler exception is logged
		/// and registration continues.
		/// </summary>
		private void CauseRegisterConfigurationCommandEvent(ref CONFIGCOMMAND cmd)
		{
			nlogger.Trace("CauseRegisterConfigurationCommandEvent");

			// Protect the event in case no one has registered.

			try
			{
				if (_RegisterConfigurationCommandEvent != null)
				{
					_RegisterConfigurationCommandEvent(ref cmd);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseRegisterConfigurationCommandEvent", ex);
			}

		}

		/// <summary>
		/// Raises signal registration by ref. It does nothing when no handler is attached, and a
		/// handler exception is logged.
		/// </summary>
		private void CauseRegisterSignalEvent(ref SIGNAL pSIGNAL)
		{
			nlogger.Trace("CauseRegisterSignalEvent");

			if (_RegisterSignalEvent != null)
			{
				try
				{
					_RegisterSignalEvent(ref pSIGNAL);
				}
				catch (Exception ex)
				{
					nlogger.ErrorException("CauseRegisterSignalEvent", ex);
				}
			}

		}

		private void CauseRegisterSpectrumEvent(ref SPECTRUM SPECTRUM)
		{
			nlogger.Trace("CauseRegisterSpectrumEvent");
			// Protect the event in case no one has registered.
			try
			{

				if (_RegisterSpectrumEvent != null)
				{
					_RegisterSpectrumEvent(ref SPECTRUM);
				}
			}

			catch (Exception ex)
			{
				nlogger.ErrorException("CauseRegisterSpectrumEvent", ex);
			}
		}

		/// <summary>
		/// Called many times per poll, so it writes no trace entry. The value is passed as object,
		/// and callers send enums, ints, doubles and strings through it.
		/// </summary>
		private void CauseSendActualEvent(short nActualID, object vActual)
		{
			// Protect the event 
			try
			{
				if (_SendActualEvent != null)
				{
					// Protect the event in case no one has registered.

					if (_SendActualEvent != null)
					{
						_SendActualEvent( nActualID,  vActual);
					}


				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseSendActualEvent", ex);
			}
		}

		/// <summary>
		/// Raised only from the consumer thread, with the time and data arrays copied from one
		/// packet.
		/// </summary>
		private void CauseSendSignalDataEvent(short nSignalID, int[] saXData, int[] saYData)
		{
			nlogger.Trace("CauseSendSignalDataEvent");

			try
			{
				// Protect the event in case no one has registered.

				if (_SendSignalDataEvent != null)
				{
					_SendSignalDataEvent(nSignalID, saXData, saYData);
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseSendSignalDataEvent", ex);
			}
		}

		private void CauseSendSignalDataExEvent(short nSignalID, double[] saXData, double[] saYData)
		{
			nlogger.Trace("CauseSendSignalDataExEvent");
			// Protect the event
			{
				try
				{
					// Protect the event in case no one has registered.

					if (_SendSignalDataExEvent != null)
					{
						_SendSignalDataExEvent(nSignalID,  saXData,  saYData);
					}
					
				}
				catch (Exception ex)
				{
					nlogger.ErrorException("CauseSendSignalDataExEvent", ex);
				}
			}
		}

		private void CauseSendSpectraDataEvent(short nSpectrumID, ref SPECPARAMS @params, int[] saData)
		{
			nlogger.Trace("CauseSendSpectraDataEvent");

			if (_SendSpectraDataEvent != null)
			{

				// Protect the event in case no one has registered.

				try
				{
					if (_SendSpectraDataEvent != null)
					{
						_SendSpectraDataEvent(nSpectrumID, ref @params, saData);
					}
				}
				catch (Exception ex)
				{
					nlogger.ErrorException("CauseSendSpectraDataEvent", ex);
				}
			}
		}

		private void CauseSetSignalStartTimeEvent(short nSignalID, double dSignalStartTimeSec)
		{
			// Protect the event
			nlogger.Trace("CauseSetSignalStartTimeEvent");
			try
			{
				if (_SetSignalStartTimeEvent != null)
				{

					// Protect the event in case no one has registered.

					if (_SetSignalStartTimeEvent != null)
					{
						_SetSignalStartTimeEvent(nSignalID, dSignalStartTimeSec);
					}
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseSetSignalStartTimeEvent", ex);
			}
		}

		/// <summary>
		/// Removes a command by ID. Unregistering an ID the host does not know is passed to the
		/// handler as it is.
		/// </summary>
		private void CauseUnregisterConfigurationCommandEvent(short nCommandID)
		{
			// Protect the event
			nlogger.Trace("CauseUnregisterConfigurationCommandEvent");
			try
			{
				if (_UnregisterConfigurationCommandEvent != null)
				{

					// Protect the event in case no one has registered.

					if (_UnregisterConfigurationCommandEvent != null)
					{
						_UnregisterConfigurationCommandEvent(nCommandID);
					}
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseUnregisterConfigurationCommandEvent", ex);
			}
		}

		/// <summary>
		/// Removes a signal by ID. Callers use it for the standard and optional sets and for the
		/// back-pressure re-registration.
		/// </summary>
		private void CauseUnregisterSignalEvent(short nSignalID)
		{
			// Protect the event
			nlogger.Trace("CauseUnregisterSignalEvent");
			try
			{
				if (_UnregisterSignalEvent != null)
				{

					// Protect the event in case no one has registered.

					if (_UnregisterSignalEvent != null)
					{
						_UnregisterSignalEvent(nSignalID);
					}
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseUnregisterSignalEvent", ex);
			}
		}

		private void CauseUnregisterSpectrumEvent(short nSpectrumID)
		{
			nlogger.Trace("CauseUnregisterSpectrumEvent");

			try
			{
				if (_UnregisterSpectrumEvent != null)
				{

					// Protect the event in case no one has registered.

					if (_UnregisterSpectrumEvent != null)
					{
						_UnregisterSpectrumEvent(nSpectrumID);
					}
				}
			}
			catch (Exception ex)
			{
				nlogger.ErrorException("CauseUnregisterSpectrumEvent", ex);
			}
		}
	}
} // end of root namespace
