using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Jalvivex.A5.Utility;
using Jalvivex.A5.Utility.Devices;
using Xunit;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The Utility's main window as Program.Main runs it (its own STA thread, Application.Run),
    /// with the A5 and Agilent pump stand-in (stubs/A5Device) started for it and a Chemstation.ini
    /// under WINDIR naming the pump's loopback address. Connect() joins both as the Connect check
    /// boxes do. A test class shares one as its fixture; Do() runs a test body on the form's thread,
    /// where Pump() lets the form's timers and the driver's events run. Run under Xvfb with
    /// stubs/PtyShim/libptyshim.so preloaded.
    /// </summary>
    public sealed class UtilityFormHelper : IDisposable
    {
        public readonly A5StandIn Stand;
        /// <summary>loopback:port of the stand-in's Agilent pump, as Chemstation.ini names it</summary>
        public readonly string AgilentAddress;
        public JalvivexUtility Form { get; private set; }

        readonly string iniFile, oldWinDir = Environment.GetEnvironmentVariable("WINDIR");
        readonly Thread ui;
        Exception uiError;

        public UtilityFormHelper()
        {
            Stand = A5StandIn.Start();
            AgilentAddress = Stand.Lines(0).First(l => l.StartsWith("Agilent pump stand-in on ")).Split(' ')[4];
            // AgilentDevice reads WINDIR + "\Chemstation.ini": one file name on Mono.
            string winDir = Path.Combine(Path.GetTempPath(), "a5util-" + Process.GetCurrentProcess().Id + "-" + Stand.Serial);
            iniFile = winDir + "\\Chemstation.ini";
            File.WriteAllText(iniFile, "[PCS]\r\nDevices=1\r\nDevice1=2,0,CLUSTER,IP:" + AgilentAddress + ",RAW\r\n");
            Environment.SetEnvironmentVariable("WINDIR", winDir);

            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (s, e) => uiError = e.Exception;
                    Form = new JalvivexUtility();
                    Form.Shown += (s, e) => shown.Set();
                    Application.Run(Form);
                }
                catch (Exception ex) { uiError = ex; shown.Set(); }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!shown.Wait(30000) || uiError != null)
                throw new InvalidOperationException("the Utility did not open", uiError);
        }

        public void Dispose()
        {
            try
            {
                if (Form != null && Form.IsHandleCreated)
                    Form.BeginInvoke((Action)(() => Form.Close()));
                ui.Join(20000);
            }
            finally
            {
                Stand.Dispose();
                File.Delete(iniFile);
                Environment.SetEnvironmentVariable("WINDIR", oldWinDir);
            }
        }

        /// <summary>Runs body on the form's thread and waits for it (bounded); rethrows what it threw.</summary>
        public void Do(Action body, int timeoutMs = 60000)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Form.BeginInvoke((Action)(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }));
            if (!done.Wait(timeoutMs))
                throw new TimeoutException("the form's thread did not finish the step");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            if (uiError != null)
                throw new Exception("the form raised an unhandled exception", uiError);
        }

        public T Get<T>(string field)
        {
            return Get<T>(Form, field);
        }

        public static T Get<T>(JalvivexUtility form, string field)
        {
            return (T)typeof(JalvivexUtility).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public JalvivexDevice A5 { get { return Get<JalvivexDevice>("JalvivexPump"); } }

        /// <summary>Calls the form's handler as its event would, with sender (the form when null).</summary>
        public void Call(string handler, object sender = null)
        {
            typeof(JalvivexUtility).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Form, new[] { sender ?? Form, EventArgs.Empty });
        }

        /// <summary>Raises a control's own event (OnDoubleClick, OnEnter, ...), so its wiring runs.</summary>
        public static void Raise(Control c, string onEvent)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Lets the form run (timers, driver events) until done holds or seconds pass; returns done().</summary>
        public bool Pump(Func<bool> done, double seconds)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public void Pump(double seconds)
        {
            Pump(() => false, seconds);
        }

        /// <summary>Types text into the password box key by key, as its KeyPress handler sees it.</summary>
        public void Password(string text)
        {
            TextBox box = Get<TextBox>("edtPassword");
            box.Text = "";
            foreach (char c in text)
            {
                typeof(JalvivexUtility).GetMethod("edtPassword_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Form, new object[] { box, new KeyPressEventArgs(c) });
                box.Text += c;
            }
        }

        /// <summary>
        /// Connects what is not connected yet, as the user does: opens the A5 port list, picks the
        /// stand-in's port and checks Connect; checks the pump's Connect with the address in its box.
        /// Waits until the monitoring ticks run (the fifth tick after the device is operational).
        /// </summary>
        public void Connect()
        {
            if (!Get<CheckBox>("chkConnectJalvivex").Checked)
            {
                ComboBox ports = Get<ComboBox>("cmbJalvivexAddress");
                Call("cmbJalvivexAddress_DropDown", ports);
                ports.SelectedItem = Stand.Port;
                Assert.Equal(Stand.Port, ports.SelectedItem);
                Get<CheckBox>("chkConnectJalvivex").Checked = true;
                Assert.True(A5.Connected, Get<TextBox>("edJalvivexDevice").Text);
            }
            if (!Get<CheckBox>("chkConnectAgilent").Checked)
            {
                Get<CheckBox>("chkConnectAgilent").Checked = true;
                Assert.True(Get<AgilentDevice>("AgilentPump").Connected, Get<TextBox>("edAgilentDevice").Text);
            }
            Assert.True(Pump(() => Get<int>("iCounter") >= 5 && A5.iJalvivex.IsOperational(), 30), "monitoring did not start");
        }

        /// <summary>
        /// Calls open (a handler that shows a modal dialog) with a timer on the form's thread that
        /// plays the user on the first visible TForm other than the main window: act sets its
        /// fields and clicks a button.
        /// </summary>
        public void Dialog<TForm>(Action open, Action<TForm> act) where TForm : Form
        {
            Exception error = null;
            bool acted = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                TForm f = Application.OpenForms.OfType<TForm>().FirstOrDefault(x => x.Visible && x != Form);
                if (f == null || acted) return;
                acted = true;
                timer.Stop();
                try { act(f); }
                catch (Exception ex) { error = ex; f.Close(); }
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            Assert.True(acted, "no " + typeof(TForm).Name + " was shown");
        }

        /// <summary>Finds a control of the dialog by name (the editors) or, for Mono's file dialog, by type and text.</summary>
        public static TControl Find<TControl>(Control parent, Func<TControl, bool> match) where TControl : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TControl && match((TControl)c)) return (TControl)c;
                TControl inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        public static void Click(Control parent, string button)
        {
            Find<Button>(parent, b => b.Name == button || b.Text == button).PerformClick();
        }

        /// <summary>Which of imageList1's pictures (0 off, 1 on not ready, 2 ready, 3 fault) the LED shows.</summary>
        public int Led(string pictureBox)
        {
            var led = (Bitmap)Get<PictureBox>(pictureBox).Image;
            ImageList images = Get<ImageList>("imageList1");
            Color c = led.GetPixel(led.Width / 2, led.Height / 2);
            for (int i = 0; i < images.Images.Count; i++)
                if (((Bitmap)images.Images[i]).GetPixel(led.Width / 2, led.Height / 2) == c)
                    return i;
            return -1;
        }
    }
}
