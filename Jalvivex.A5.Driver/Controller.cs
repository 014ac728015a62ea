using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Jalvivex.A5.Driver.Commands;
using Jalvivex.A5.Driver.Operations;

namespace Jalvivex.A5.Driver {
    [Guid("0491FD77-ED5D-336B-A5CD-135EBF3202D1")]
    public class Controller {
        /// <param name="port">This is the port that the connection is on.</param>
        public void Connect(string port) {
            nlogger.Trace("Connect");

            // Must be set before the worker starts, or its loops would exit at once.
            connected = true;
            m_comport = port;

            // Start a worker thread to empty out the queue.
            WorkerThread = new Thread(WorkerStart);
            WorkerThread.Start();
        }

        /// <summary>
        /// Use this method to close a connection. You should call Disconnect to 
        /// close all comms and end all threads.
        /// </summary>
        public void Disconnect() {
            nlogger.Trace("Disconnect");

            // Cleared before the pulse so the woken worker sees it and leaves its wait.
            connected = false;

            lock (OpQueue) {
                // Wakes the worker blocked in WaitForOperation so it can notice the disconnect.
                Monitor.Pulse(OpQueue);
            }
            if (WorkerThread != null) {
                // Waits at most 10 seconds; the worker may still be running when Disconnect
                // returns.
                WorkerThread.Join(10000);
            }
        }

        /// <summary>
        /// This is true if a connection has been established.
        /// </summary>
        public bool IsConnected {
            get { return connected; }
        }

        /// <summary>
        /// True if the connection is operational.
        /// </summary>
        public bool IsOperational {
            get { return connected && connection != null && connection.IsOnline(); }
        }

        /// <summary>
        /// This function schedules a command and returns.
        /// </summary>
        /// <param name="Op"></param>
        public void ScheduleOperation(Operation Op) {
            nlogger.Trace("ScheduleOperation");

            // Enqueue and pulse under the same lock so the worker cannot miss a wake-up between
            // its count check and Wait.
            lock (OpQueue) {
                OpQueue.Enqueue(Op);
                Monitor.PulseAll(OpQueue);
            }
        }

        /// <summary>
        /// This function schedules a command and registers OpCompletor to be executed 
        /// when the Operation completes.
        /// </summary>
        /// <param name="Op"></param>
        public void ScheduleOperation(Operation Op, OperationComplete_delegate OpCompletor) {
            nlogger.Trace("ScheduleOperation2");

            // Attached before queuing so the completor is in place before the worker can finish
            // the operation.
            Op.OpCompletor += new OperationComplete_delegate(OpCompletor);

            lock (OpQueue) {
                OpQueue.Enqueue(Op);
                Monitor.PulseAll(OpQueue);
            }
        }

        private static NLog.Logger nlogger = NLog.LogManager.GetCurrentClassLogger();

        Queue<Operation> OpQueue = new Queue<Operation>();

        DeviceConnection connection;

        public Controller() {
            nlogger.Trace("Controller constructor");

        }

        /// <summary>
        /// Runs on the worker thread; owns the connection and is the only thread executing
        /// commands.
        /// </summary>
        void WorkerStart() {
            nlogger.Trace("WorkerStart");

            // Create a device connection object and open a connection
            connection = new DeviceConnection();
            
            // outer loop: open and close connection; kill off comm queue
            while (connected) {
                // keep trying to connect with the device util you succeed
                while (connected && !connection.IsOnline())
                {
                    nlogger.Trace("WorkerStart Connecting...");
                    connection.Open(m_comport);

                    // Did we get connected after trying to connect?
                    if (connected && !connection.IsOnline()) {
                        // It did not connect for some reason; close, sleep and try again
                        connection.Close();
                        Thread.Sleep(10 * 1000);    // 10 seconds
                        connection.Open(m_comport);
                    }
                }
                
                // Inner loop: wait on the queue
                while (connection.IsOnline()) {
                    if (!connected) {
                        connection.Close();
                        // On disconnect, pending operations are marked failed but their completors
                        // are not called.
                        KillOffQueue();
                        break;
                    }

                    WaitForOperation();
                }
            }
            connection.Close();

        }       // end WorkerStart

        void WaitForOperation() {
            nlogger.Trace("WaitForOperation");

            Operation Op;

            lock (OpQueue) {
                // Loops because Wait can return without a new operation.
                while (connected && OpQueue.Count == 0) {
                    Monitor.Wait(OpQueue);
                }
                if (!connected) {
                    return;
                }
                // Dequeued inside the lock but executed outside it, so callers can keep scheduling
                // while a command runs.
                Op = OpQueue.Dequeue();
            }
            DoOperation(Op);
        }

        void KillOffQueue() {
            lock (OpQueue) {
                while (OpQueue.Count > 0) {
                    Operation Op = OpQueue.Dequeue();
                    Op.TerminatedInError = true;
                }
            }
        }

        void DoOperation(Operation op) {
            nlogger.Trace("DoOperation {0}", op.Name);

            op.BeginOperation();

            while (connected && !op.IsOperationComplete()) {
                // Execute the command, call its Parse method and then
                // cause its command complete event.

                // We catch exceptions here to handle all operations.

                try {
                    Command cmd = op.NextCommand;
                    try {
                        // A throw here is logged but Parse and the complete event still run for
                        // this command.
                        connection.Execute(cmd);
                        if (cmd.TerminatedInError) {
                            op.TerminatedInError = true;
                            // A device-reported error stops the whole operation, not only this
                            // command.
                            break;
                        }
                    }
                    catch {
                        nlogger.Trace("exception in basic cmd execution" + op.Name + ":" + cmd.ResponseStr);
                    }
                    try {
                        cmd.Parse();
                    }
                    catch {
                        nlogger.Trace("exception in cmd " + op.Name + ":" + cmd.ResponseStr);                        
                    }

                    try {
                        cmd.CauseCommandCompleteEvent();
                    } catch {
                        // A failing completion handler fails the operation but the loop goes on to
                        // the next command.
                        op.TerminatedInError = true;
                        nlogger.Trace("exception in CommandCompleteEvent " + op.Name);
                    }
                }
                catch (System.Exception ex) {
                    op.TerminatedInError = true;
                    nlogger.Trace("exception in DoOperation " + ex.Message);
                    if (ex.InnerException != null) {
                        nlogger.Trace("exception in DoOperation " + ex.InnerException.Message);                        
                    }
                }
            }      

            if (!connected) {
                // Commands cut short by a disconnect are marked failed before the completor runs.
                op.TerminatedInError = true;
            }

            op.CompleteOperatation();
        }       //end DoOperation

        bool connected;
        Thread WorkerThread;
        
        string m_comport = "COM1";
    }
}
