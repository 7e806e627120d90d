// Stand-in for WMI (System.Management), which Mono does not implement: it answers the queries
// that DialogSecurity.GetInformations makes (Win32_BaseBoard.SerialNumber,
// Win32_processor.ProcessorID, Win32_PhysicalMedia.SerialNumber) from this machine's own
// identifiers. Compiled into DialogSecurity in place of the framework assembly.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    internal class ManagementObjectSearcher
    {
        private string className;

        // The query has the form "select * from <class>"
        public ManagementObjectSearcher(string queryString)
        {
            // Only the last word of the query is kept as the class, so a WHERE clause that real
            // WMI would apply is ignored here.
            className = queryString.Trim().Split(' ').Last().ToLowerInvariant();
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> objects = new List<ManagementObject>();

            // An unknown class gives an empty collection here, whereas real WMI throws a
            // ManagementException for an invalid class.
            switch (className)
            {
                case "win32_baseboard":
                    objects.Add(new ManagementObject("SerialNumber", ReadFirst("/sys/class/dmi/id/board_serial", "/etc/machine-id")));
                    break;
                case "win32_processor":
                    objects.Add(new ManagementObject("ProcessorID", ProcessorId()));
                    break;
                case "win32_physicalmedia":
                    string[] disks = Directory.Exists("/sys/block") ? Directory.GetDirectories("/sys/block") : new string[0];
                    foreach (string disk in disks.Where(d => File.Exists(Path.Combine(d, "device", "serial"))))
                    {
                        objects.Add(new ManagementObject("SerialNumber", ReadFirst(Path.Combine(disk, "device", "serial"))));
                    }
                    break;
            }

            return new ManagementObjectCollection(objects);
        }

        private static string ReadFirst(params string[] paths)
        {
            foreach (string path in paths)
            {
                try
                {
                    string value = File.ReadAllText(path).Trim();
                    if (value.Length > 0)
                    {
                        return value;
                    }
                }
                catch (Exception)
                {
                }
            }

            return "";
        }

        // Vendor, family, model and stepping of the first processor, as CPUID gives them to WMI
        private static string ProcessorId()
        {
            string[] keys = { "vendor_id", "cpu family", "model", "stepping" };
            Dictionary<string, string> fields = new Dictionary<string, string>();

            foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim().Length > 0))
            {
                string[] pair = line.Split(new[] { ':' }, 2);
                if (pair.Length == 2 && keys.Contains(pair[0].Trim()))
                {
                    fields[pair[0].Trim()] = pair[1].Trim();
                }
            }

            return string.Join("-", keys.Where(fields.ContainsKey).Select(k => fields[k]));
        }
    }

    internal class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    internal class ManagementObject
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string propertyName, object value)
        {
            properties[propertyName] = value;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                // A property that is not set gives null in this stub, unlike real WMI, which
                // throws a ManagementException for an unknown property name.
                return properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }
}
