using System;
using System.Windows.Forms;

namespace Jalvivex.A5.Utility
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // These must run before any form is created by Application.Run.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new JalvivexUtility());
    }
  }
}
