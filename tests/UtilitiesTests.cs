/*
 * Tests the Jalvivex.Utilities helpers: cookie serialization and signed files for Config and
 * Method objects, registry lookup of A5 serial ports, raw-to-engineering unit conversions, and the
 * INI file class. The cookie test builds non-default samples with SampleConfig and SampleMethod.
 * It round-trips them through Serialize/Deserialize and WriteSignedFile/ReadSignedFile in a
 * temporary directory, then changes one byte of the written Config file. The registry test writes
 * under HKEY_LOCAL_MACHINE and removes its entries in a finally block, so it needs a registry that
 * allows writes there.
 */
using System;
using System.IO;
using Jalvivex.A5.Objects;
using Jalvivex.Utilities;
using Microsoft.Win32;
using Xunit;

namespace Jalvivex.Tests
{
    /// <summary>Jalvivex.Utilities as the driver, editors and Utility use it.</summary>
    public class UtilitiesTests
    {
        /// <summary>
        /// Changes fields of several kinds from their defaults: a string, a nested bool, an integer
        /// and a double. A serializer that dropped any of them would make the round trip differ.
        /// </summary>
        private static Config SampleConfig()
        {
            Config c = new Config();
            c.SetDefaults();
            c.sSerialNumber = "A5-0042";
            c.ComPort = "/tmp/a5port";
            c.NozzlePresZone.ReadyCriteria.ZoneRequired = false;
            c.OutletPresSensor.iCalibDate = 1400000000;
            c.MinCO2SupplyPressure = 45.5;
            return c;
        }

        /// <summary>
        /// As with the config sample, the changed values cover a fractional pressure, a negative
        /// temperature, a bool and a fractional time.
        /// </summary>
        private static Method SampleMethod()
        {
            Method m = new Method();
            m.SetDefaults();
            m.NozzlePres = 123.4;
            m.ChillerTemp = -5;
            m.UseLocalStopTime = true;
            m.StopTime = 12.5;
            return m;
        }

        [Fact]
        public void CookiesRoundTripThroughSerializeAndSignedFile()
        {
            // A fresh directory for each run; format "N" gives 32 hex digits with no dashes.
            string dir = Path.Combine(Path.GetTempPath(), "utiltest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Config and Method share the JalvivexCookieDataObject base, so one loop covers
                // both.
                foreach (JalvivexCookieDataObject original in new JalvivexCookieDataObject[] { SampleConfig(), SampleMethod() })
                {
                    // Activator.CreateInstance needs a public parameterless constructor and gives
                    // a blank object of the sample's runtime type.
                    JalvivexCookieDataObject viaCookie = (JalvivexCookieDataObject)Activator.CreateInstance(original.GetType());
                    JalvivexCookie cookie = original.Serialize();
                    viaCookie.Deserialize(cookie);
                    // Compares the two serialized forms with Assert.Equal, so the check rests on
                    // how JalvivexCookie compares for equality.
                    Assert.Equal(original.Serialize(), viaCookie.Serialize());

                    // Files are named after the type, "Config" and "Method"; the step after the
                    // loop reopens "Config".
                    string path = Path.Combine(dir, original.GetType().Name);
                    original.WriteSignedFile(path);
                    JalvivexCookieDataObject viaFile = (JalvivexCookieDataObject)Activator.CreateInstance(original.GetType());
                    viaFile.ReadSignedFile(path);
                    Assert.Equal(original.Serialize(), viaFile.Serialize());
                    // The sample differs from a fresh object, so the comparisons above are not vacuous.
                    Assert.NotEqual(((JalvivexCookieDataObject)Activator.CreateInstance(original.GetType())).Serialize(), viaFile.Serialize());
                }

                // One changed byte in the content (a digit of the serial number) is refused.
                string file = Path.Combine(dir, "Config");
                byte[] bytes = File.ReadAllBytes(file);
                // The serial text is seven characters long, so its index plus 6 is its last
                // character, the final '2', which is overwritten with '3'. This needs the serial
                // to appear as plain UTF-8 text in the file.
                int at = System.Text.Encoding.UTF8.GetString(bytes).IndexOf("A5-0042", StringComparison.Ordinal) + 6;
                bytes[at] = (byte)'3';
                File.WriteAllBytes(file, bytes);
                // The target's serial is set to a different value first, so the last assert shows
                // a refused file leaves the object unchanged.
                Config target = SampleConfig();
                target.sSerialNumber = "unchanged";
                Assert.Throws<InvalidDataException>(() => target.ReadSignedFile(file));
                Assert.Equal("unchanged", target.sSerialNumber);
            }
            finally
            {
                // Recursive delete removes both signed files along with the directory.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RegistryLookupFindsPortOnlyWhileEntriesPresent()
        {
            // "UT" plus 8 hex digits makes a serial, port and key that no earlier or concurrent
            // run shares.
            string serial = "UT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string port = "/tmp/a5test_" + serial;
            string valueName = @"\Device\A5_" + serial;
            string usbKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_0403&PID_6001\" + serial;
            try
            {
                // The SERIALCOMM entry alone is not enough: the USB enumeration must name the port too.
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
                    k.SetValue(valueName, port);
                // A SERIALCOMM value alone does not count as present.
                Assert.False(RegistryLookup.A5PresentAtPort(port));

                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(usbKey))
                    k.SetValue("FriendlyName", "Jalvivex A5 (" + port + ")");
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(usbKey + @"\Device Parameters"))
                    k.SetValue("PortName", port);
                // Present only once the USB key's FriendlyName names the port and its Device
                // Parameters give the same PortName.
                Assert.True(RegistryLookup.A5PresentAtPort(port));
                System.Collections.Generic.List<string> ports;
                RegistryLookup.GetAllActiveA5Ports(out ports);
                Assert.Contains(port, ports);

                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", true))
                    k.DeleteValue(valueName);
                Registry.LocalMachine.DeleteSubKeyTree(usbKey);
                // Removing both entries makes the lookup fail again.
                Assert.False(RegistryLookup.A5PresentAtPort(port));
            }
            finally
            {
                // Cleanup must tolerate entries already removed: passing false makes DeleteValue
                // and DeleteSubKeyTree skip missing names instead of throwing.
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", true))
                    if (k != null) k.DeleteValue(valueName, false);
                Registry.LocalMachine.DeleteSubKeyTree(usbKey, false);
            }
        }

        [Fact]
        public void DevConvUtilsMatchTheUtilityLiterals()
        {
            // The Utility sends these raw; the driver turns them into engineering units.
            Assert.True(DevConvUtils.ConvPres2Bar(500000) <= 500.1);   // 400 bar reference range
            // The bar threshold 500.1 separates the two raw values: 500000 falls at or under it
            // and 751000 above it.
            Assert.False(DevConvUtils.ConvPres2Bar(751000) <= 500.1);  // 600 bar reference range
            // Pressure uses a factor of 1000: 751 bar becomes 751000 device units.
            Assert.Equal(751000, DevConvUtils.ConvPres2DevUnits(751));
            // Temperature uses the same factor: 60000 gives 60.0 °C and 21.5 °C gives 21500.
            Assert.Equal(60.0, DevConvUtils.ConvTemp2DegC(60000));
            Assert.Equal(21500, DevConvUtils.ConvTemp2DevUnits(21.5));
            // Time: 180000 units give 3.0 minutes, so one minute is 60000 units.
            Assert.Equal(3.0, DevConvUtils.ConvTime2Min(180000));
            Assert.Equal(180000, DevConvUtils.ConvTime2DevUnits(3));
            DateTime t = new DateTime(2014, 5, 1, 13, 45, 10);
            // The test time has whole seconds, so it survives the round trip through the log time
            // format.
            Assert.Equal(t, DevConvUtils.ConvertLogTime(DevConvUtils.ConvertToLogTime(t)));
        }

        [Fact]
        public void IniFileWritesAndReadsBackSections()
        {
            // A unique INI path; the file does not exist yet.
            string path = Path.Combine(Path.GetTempPath(), "utiltest_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                CIniFile ini = new CIniFile(path);
                // Reading from a file that does not exist yet returns the default.
                Assert.Equal("dflt", ini.IniReadString("Jalvivex", "DeviceCommand", "dflt"));
                ini.IniWriteString("Jalvivex", "DeviceCommand", "ver");
                ini.IniWriteValue("ActualIndicies", "NozzlePresVal", 12);
                ini.IniWriteString("Jalvivex", "DeviceResponse", "VER,A5.3.12");
                // Writing an empty string keeps the key with an empty value; it is not removed, so
                // reading it back gives "" and not the default.
                ini.IniWriteString("Jalvivex", "DeviceCommand", "");

                CIniFile again = new CIniFile(path);
                Assert.Equal("", again.IniReadString("Jalvivex", "DeviceCommand", "dflt"));
                // Section and key lookup ignore case.
                Assert.Equal("VER,A5.3.12", again.IniReadString("jalvivex", "deviceresponse", ""));
                Assert.Equal(12, again.IniReadValue("ActualIndicies", "NozzlePresVal", 0));
                // A missing key returns the given default, 3.
                Assert.Equal(3, again.IniReadValue("ActualIndicies", "Missing", 3));
                // Sections appear in the order they were first written, keys in insertion order,
                // and a rewritten key keeps its place. No blank line separates sections.
                Assert.Equal(new[] { "[Jalvivex]", "DeviceCommand=", "DeviceResponse=VER,A5.3.12", "[ActualIndicies]", "NozzlePresVal=12" },
                    File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
