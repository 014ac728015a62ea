using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Jalvivex.Utilities
{
    /// <summary>
    /// Finds plugged-in A5 units the way Windows lists them: a port is an active A5 port when it is
    /// the data of a value under HKLM\HARDWARE\DEVICEMAP\SERIALCOMM and also the PortName of some
    /// HKLM\SYSTEM\CurrentControlSet\Enum\USB\VID_0403&amp;PID_6001\&lt;serial&gt;\Device Parameters.
    /// </summary>
    /// <remarks>
    /// Under Mono the registry is a tree of directories with a values.xml per key (HKLM lives in
    /// $MONO_REGISTRY_PATH or /etc/mono/registry/LocalMachine, key names lower-cased). Mono keeps one
    /// cached copy of a key's values per process for as long as any RegistryKey on it is open, and
    /// writes changes lazily (3 s timer) or on Flush/Close. So every lookup here opens its keys
    /// afresh and closes them at once (using): with no open key left the cache entry is dropped and
    /// the next open reads values.xml again, so entries written or deleted by another process are
    /// seen on the next call, provided that process flushes or closes its keys.
    /// </remarks>
    public static class RegistryLookup
    {
        const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        const string UsbEnumKey = @"SYSTEM\CurrentControlSet\Enum\USB\VID_0403&PID_6001";
        const string FusionKey = @"Software\BraveTia Systems\FusionVeltadex";

        public static bool A5PresentAtPort(string port)
        {
            List<string> ports;
            GetAllActiveA5Ports(out ports);
            return ports.Contains(port);
        }

        public static void GetAllActiveA5Ports(out List<string> ports)
        {
            ports = new List<string>();
            List<string> serialPorts = ReadSerialCommPorts();
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(UsbEnumKey))
            {
                if (usb == null)
                    return;
                foreach (string serial in usb.GetSubKeyNames())
                {
                    using (RegistryKey parameters = usb.OpenSubKey(serial + @"\Device Parameters"))
                    {
                        string port = parameters == null ? null : parameters.GetValue("PortName") as string;
                        if (!string.IsNullOrEmpty(port) && serialPorts.Contains(port) && !ports.Contains(port))
                            ports.Add(port);
                    }
                }
            }
        }

        public static bool FusionFactoryFeatures()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(FusionKey))
            {
                object value = key == null ? null : key.GetValue("FactoryFeatures");
                return value != null && Convert.ToInt64(value) != 0;
            }
        }

        static List<string> ReadSerialCommPorts()
        {
            List<string> result = new List<string>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialCommKey))
            {
                if (key == null)
                    return result;
                foreach (string name in key.GetValueNames())
                {
                    string port = key.GetValue(name) as string;
                    if (!string.IsNullOrEmpty(port))
                        result.Add(port);
                }
            }
            return result;
        }
    }
}
