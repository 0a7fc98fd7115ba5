/*
 * Builds, for each test, the USB device tree that the System.Management stub reads, and points
 * WMI_USB_DEVICES at it. Plug writes one device folder, 1-2, holding idVendor, idProduct and
 * serial files, which the stub turns into a DeviceID such as USB\VID_2248&PID_0601\TEST0123 with
 * the defaults. Memory switches the memory device up or down through a shell script.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace HeaderFooterEditor.Tests
{
    /// <summary>
    /// WMI の代替が読む USB デバイスの木を、テストごとに作る
    /// </summary>
    internal static class Device
    {
        public const string Serial = "TEST0123";

        public static void Plug(string vendor = "2248", string product = "0601")
        {
            string tree = Path.Combine(Path.GetTempPath(), "hfe-usb-devices");
            if (Directory.Exists(tree)) Directory.Delete(tree, true);
            string device = Path.Combine(tree, "1-2");
            Directory.CreateDirectory(device);
            File.WriteAllText(Path.Combine(device, "idVendor"), vendor + "\n");
            File.WriteAllText(Path.Combine(device, "idProduct"), product + "\n");
            File.WriteAllText(Path.Combine(device, "serial"), Serial + "\n");
            Environment.SetEnvironmentVariable("WMI_USB_DEVICES", tree);
            UnitIni.SerialNo = string.Empty;
        }

        // README の代替 USB メモリ（stubs/usb-memory.sh）を "up" / "down" する
        public static void Memory(string upOrDown)
        {
            string dir = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "stubs", "usb-memory.sh"))) dir = Path.GetDirectoryName(dir);
            Process.Start("bash", Path.Combine(dir, "stubs", "usb-memory.sh") + " " + upOrDown).WaitForExit();
        }
    }
}
