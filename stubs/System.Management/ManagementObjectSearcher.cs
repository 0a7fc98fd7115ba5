// Stand-in for Windows' WMI (System.Management) under Mono: answers Win32_USBHub from the machine's
// USB device tree (a folder per device holding idVendor, idProduct and serial), as /sys/bus/usb/devices
// does on Linux. WMI_USB_DEVICES points it at another folder.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string deviceId)
        {
            properties["DeviceID"] = deviceId;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string scope, string query)
        {
            // The scope argument is ignored in this stub, unlike System.Management, which connects
            // to the given WMI namespace.
            this.query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (query.IndexOf("Win32_USBHub", StringComparison.OrdinalIgnoreCase) < 0)
            {
                // Only queries naming Win32_USBHub are answered in this stub, unlike WMI, which
                // serves many other classes.
                throw new ManagementException("Not supported: " + query);
            }
            string tree = Environment.GetEnvironmentVariable("WMI_USB_DEVICES");
            if (string.IsNullOrEmpty(tree)) { tree = "/sys/bus/usb/devices"; }
            if (!Directory.Exists(tree))
            {
                throw new ManagementException("USB device tree not found: " + tree);
            }

            List<ManagementObject> hubs = new List<ManagementObject>();
            foreach (string device in Directory.GetDirectories(tree))
            {
                string vendor = ReadValue(device, "idVendor");
                string product = ReadValue(device, "idProduct");
                if (vendor == null || product == null) { continue; }
                // シリアルの無いデバイスはフォルダ名をインスタンスIDにする
                string serial = ReadValue(device, "serial") ?? Path.GetFileName(device);
                hubs.Add(new ManagementObject(string.Format(@"USB\VID_{0}&PID_{1}\{2}",
                    vendor.ToUpperInvariant(), product.ToUpperInvariant(), serial)));
            }
            return hubs;
        }

        private static string ReadValue(string device, string name)
        {
            string path = Path.Combine(device, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }
    }
}
