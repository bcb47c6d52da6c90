// Stand-in for WMI (System.Management) on Linux: the class Win32_processor gives one instance with
// SystemName (the machine name) and processorID (this machine's /etc/machine-id).
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; set; }
    }

    public class PropertyDataCollection : Dictionary<string, PropertyData>
    {
        public PropertyDataCollection() : base(StringComparer.OrdinalIgnoreCase) { }
    }

    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementClass
    {
        private readonly string _path;
        public ManagementClass(string path) { _path = path; }

        public ManagementObjectCollection GetInstances()
        {
            var sonuc = new ManagementObjectCollection();
            // Any class other than Win32_processor gives an empty collection in this stub, unlike
            // WMI, which returns that class's instances.
            if (!string.Equals(_path, "Win32_processor", StringComparison.OrdinalIgnoreCase)) return sonuc;
            var islemci = new ManagementObject();
            islemci.Properties["SystemName"] = new PropertyData { Value = Environment.MachineName };
            string kimlik = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            islemci.Properties["processorID"] = new PropertyData { Value = kimlik.ToUpperInvariant() };
            sonuc.Add(islemci);
            return sonuc;
        }
    }
}
