/*
 * Opens the Utility's main window with no device connected. It checks what the designer code and
 * resources build: the tab list, image list, icon, a label's text and the grid columns. It then
 * checks how typed passwords change the visible tabs. Get reads private fields by reflection. Type
 * feeds each character to the private edtPassword_KeyPress handler before appending it to the box,
 * so the handler sees the text as it stood before that key.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Jalvivex.A5.Utility;
using Xunit;

using static Jalvivex.Tests.Ui;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The Utility form as a user opens it, with no device connected: its designer code and
    /// resources, and the password box choosing which tabs show. Run under Xvfb.
    /// </summary>
    public class UtilityFormTests
    {
        private static T Get<T>(JalvivexUtility form, string field)
        {
            // A misspelt field name makes GetField return null, which fails with a null reference
            // rather than a clear message.
            return (T)typeof(JalvivexUtility).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Type(JalvivexUtility form, string text)
        {
            MethodInfo keyPress = typeof(JalvivexUtility).GetMethod("edtPassword_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            TextBox box = Get<TextBox>(form, "edtPassword");
            foreach (char c in text)
            {
                // The handler runs first and the character is appended after it, mirroring a key
                // press before the text box updates.
                keyPress.Invoke(form, new object[] { box, new KeyPressEventArgs(c) });
                box.Text += c;
            }
        }

        [Fact]
        public void OpensWithUserTabsAndThePasswordAddsTheRestrictedOnes()
        {
            OnSta(() =>
            {
                using (JalvivexUtility form = new JalvivexUtility())
                {
                    form.Show();
                    // Lets the form finish its Shown and layout handling before the tabs are read.
                    Application.DoEvents();
                    TabControl tabs = Get<TabControl>(form, "TabControl");
                    Assert.Equal(new[] { "Connection", "Status", "Pressure Monitor", "Temperature", "LeakCheck", "LoopBack", "NozzleTest", "LogBook", "About" },
                        Array.ConvertAll(Pages(tabs), p => p.Text));
                    Assert.Equal(4, Get<ImageList>(form, "imageList1").Images.Count);
                    Assert.NotNull(form.Icon);
                    Assert.StartsWith("Leak test", Get<Label>(form, "lblLeakCheck3").Text);
                    Assert.Equal(5, Get<DataGridView>(form, "dgvPresTable").Columns.Count);

                    // "gamma" adds the manufacturing tab but not the diagnostic monitor tab.
                    Type(form, "gamma");
                    Assert.Contains(Get<TabPage>(form, "tabJalvivexMfg"), Pages(tabs));
                    Assert.DoesNotContain(Get<TabPage>(form, "tabDiagMonitor"), Pages(tabs));

                    // The box is emptied so the next password is typed from scratch.
                    Get<TextBox>(form, "edtPassword").Text = "";
                    Type(form, "epsilon");
                    // With "epsilon", 14 pages show, against the 9 at startup.
                    Assert.Equal(14, tabs.TabPages.Count);
                    form.Close();
                }
            });
        }

        private static TabPage[] Pages(TabControl tabs)
        {
            // An array lets Assert.Contains and DoesNotContain compare the pages themselves.
            return tabs.TabPages.Cast<TabPage>().ToArray();
        }
    }
}
