/*
 * Tests the A5 editors by filling each one from a serialized cookie or a status value, changing
 * its controls by name through Find the way a user would, and reading the result back through
 * ExtractCookie or DeSerialize. Every test runs its WinForms work inside OnSta. Modal dialogs go
 * through ShowAndDo, which runs the test's user actions once the dialog is up and reports any
 * failure after ShowDialog returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Jalvivex.A5.Editors;
using Jalvivex.A5.Objects;
using Xunit;

using static Jalvivex.Tests.Ui;

namespace Jalvivex.Tests
{
    /// <summary>
    /// The editors as the driver and the plug-in use them: filled from a cookie, changed through
    /// their controls as a user would, read back. Run under Xvfb.
    /// </summary>
    public class EditorsTests
    {
        // Shows the dialog modally, lets the user act once it is up, and returns its result.
        private static DialogResult ShowAndDo(Form form, Action<Form> user)
        {
            // Set inside the queued callback and read after ShowDialog returns, so a failed
            // assertion made while the dialog was modal still reaches the test.
            Exception error = null;
            // BeginInvoke holds the user actions until the Shown handler has returned and the
            // modal loop is pumping, so clicks act on a fully shown dialog.
            form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
            {
                // Closing on failure ends the modal loop; without it ShowDialog would wait for a
                // button press that never comes.
                try { user(form); } catch (Exception ex) { error = ex; form.Close(); }
            }));
            // Blocks until a button in the user action, or the catch above, closes the form.
            DialogResult result = form.ShowDialog();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        [Fact]
        public void MethodDialog_ApplyReturnsEditedMethod_OldFirmwareDisablesWash()
        {
            OnSta(() =>
            {
                using (MethodDialog dlg = new MethodDialog())
                {
                    Method m = new Method();
                    m.NozzlePres = 120;
                    m.UseLocalStopTime = true;
                    m.StopTime = 5;
                    dlg.FillForm(m.Serialize());
                    // Firmware version 2 is set after FillForm; the assertion on WashOnStart below
                    // checks that it disables that field.
                    dlg.SetFirmwareVersion(2);

                    DialogResult result = ShowAndDo(dlg, f =>
                    {
                        // StopTime shows 5 before any edit, which proves FillForm ran before the
                        // dialog was shown.
                        Assert.Equal(5m, Find<NumericUpDown>(f, "StopTime").Value);
                        Assert.False(Find<NumericUpDown>(f, "WashOnStart").Enabled);
                        Find<NumericUpDown>(f, "NozzlePres").Value = 150.5m;
                        Find<CheckBox>(f, "UseExtendedReadyBand").Checked = true;
                        Find<Button>(f, "btnApply").PerformClick();
                    });

                    // Apply is neither OK nor Cancel: the driver sends and shows the dialog again.
                    Assert.Equal(DialogResult.Yes, result);
                    // A fresh Method is read from the cookie, so only what the dialog wrote can
                    // pass these checks.
                    Method back = new Method();
                    back.Deserialize(dlg.ExtractCookie());
                    Assert.Equal(150.5, back.NozzlePres);
                    Assert.True(back.UseExtendedReadyBand);
                    // StopTime was never touched in the dialog, so it must survive the fill and
                    // extract round trip unchanged.
                    Assert.Equal(5, back.StopTime);
                }
            });
        }

        [Fact]
        public void ConfigUserControl_EditsZoneAndKeepsReportedFields()
        {
            OnSta(() =>
            {
                using (ConfigUserControl ctl = new ConfigUserControl())
                {
                    // The control is never placed on a shown form, so CreateControl builds it and
                    // its child controls before they are filled and searched.
                    ctl.CreateControl();
                    Config c = new Config();
                    c.SetDefaults();
                    c.sSerialNumber = "A5-0042";
                    ctl.FillForm(c.Serialize());

                    Assert.Equal("A5-0042", Find<TextBox>(ctl, "SerialNumber").Text);
                    // Dotted control names address fields nested inside the Config zones.
                    Find<NumericUpDown>(ctl, "NozzlePresZone.ReadyCriteria.ReadyBand").Value = 1.5m;
                    Find<NumericUpDown>(ctl, "BoosterPresZone.Pgain").Value = 310;
                    Find<CheckBox>(ctl, "UseAuxPres").Checked = true;

                    Config back = new Config();
                    back.Deserialize(ctl.ExtractCookie());
                    Assert.Equal(1.5, back.NozzlePresZone.ReadyCriteria.ReadyBand);
                    Assert.Equal(310, back.BoosterPresZone.Pgain);
                    Assert.True(back.UseAuxPres);
                    Assert.Equal("A5-0042", back.SerialNumber);
                    // ZoneLimit is never edited here; the assertion checks that an untouched
                    // nested field keeps its value through FillForm and ExtractCookie.
                    Assert.Equal(375, back.NozzlePresZone.ZoneLimit);
                }
            });
        }

        [Fact]
        public void ControlDialog_MapsStatusToChoiceAndBack()
        {
            OnSta(() =>
            {
                using (ControlDialog dlg = new ControlDialog())
                {
                    // Status values: 1 or more on, -1 or less standby, 0 off.
                    dlg.FillForm(2);
                    // Trace: 2 is 1 or more, so the dialog reads back as on, which is 1.
                    Assert.Equal(1, dlg.DeSerialize());
                    dlg.FillForm(-3);
                    // Trace: -3 is -1 or less, so it reads back as standby, which is -1.
                    Assert.Equal(-1, dlg.DeSerialize());
                    // Depressurize starts unticked after FillForm.
                    Assert.False(dlg.Depressurize());

                    DialogResult result = ShowAndDo(dlg, f =>
                    {
                        Find<RadioButton>(f, "rbOff").PerformClick();
                        Find<CheckBox>(f, "chkDepressurize").Checked = true;
                        Find<Button>(f, "btnOK").PerformClick();
                    });

                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(0, dlg.DeSerialize());
                    Assert.True(dlg.Depressurize());
                }
            });
        }

        [Fact]
        public void ConnectDialog_OkKeepsChosenPort()
        {
            OnSta(() =>
            {
                using (ConnectDialog dlg = new ConnectDialog())
                {
                    DialogResult result = ShowAndDo(dlg, f =>
                    {
                        // The test adds COM7 itself, so the result does not depend on which serial
                        // ports the test machine has.
                        ComboBox ports = Find<ComboBox>(f, "cbxComPort");
                        ports.Items.Add("COM7");
                        ports.SelectedItem = "COM7";
                        Find<Button>(f, "btnOK").PerformClick();
                    });

                    Assert.Equal(DialogResult.OK, result);
                    // After OK the chosen port is held in ConfigObj.ComPort.
                    Assert.Equal("COM7", dlg.ConfigObj.ComPort);
                }
            });
        }
    }
}
