using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Jalvivex.Tests
{
    /// <summary>What the WinForms tests share: one STA thread for a form's whole life, and finding a
    /// control by name.</summary>
    internal static class Ui
    {
        public static void OnSta(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { body(); } catch (Exception ex) { error = ex; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(60000)) throw new TimeoutException("UI job did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }
    }
}
