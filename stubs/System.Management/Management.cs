// Stand-in for System.Management (WMI), which throws under Mono: a logical disk is a mount in /proc/mounts,
// its partition the block device it is mounted from, its disk drive that device's disk in /sys/block.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        public ObjectQuery Query { get; set; }

        /// <summary>Answers "SELECT ... FROM Win32_LogicalDisk WHERE DeviceID = "E:""; "E:" is the mount at /E.</summary>
        public ManagementObjectCollection Get()
        {
            string sWanted = Regex.Match(Query.QueryString, "DeviceID\\s*=\\s*[\"'](.*)[\"']").Groups[1].Value.TrimEnd(':');
            if (!sWanted.StartsWith("/"))
                sWanted = "/" + sWanted;
            ManagementObjectCollection result = new ManagementObjectCollection();
            foreach (string[] mount in ManagementObject.Mounts())
            {
                if (mount[1] == sWanted)
                {
                    result.Add(new ManagementObject("Win32_LogicalDisk", mount[1]));
                    break;
                }
            }
            return result;
        }
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }

    public class PropertyDataCollection
    {
        internal readonly Dictionary<string, PropertyData> props = new Dictionary<string, PropertyData>();
        public PropertyData this[string propertyName] { get { return props[propertyName]; } }
    }

    /// <summary>Win32_LogicalDisk (a mount point), Win32_DiskPartition (the device mounted there),
    /// Win32_DiskDrive (the whole disk under /sys/block and its model).</summary>
    public class ManagementObject
    {
        readonly string sClass, sKey;
        readonly PropertyDataCollection properties = new PropertyDataCollection();
        public PropertyDataCollection Properties { get { return properties; } }

        internal ManagementObject(string className, string key)
        {
            sClass = className;
            sKey = key;
            if (className == "Win32_DiskDrive")
            {
                string sModel = "/sys/block/" + key + "/device/model";
                properties.props["Model"] = new PropertyData { Value = File.Exists(sModel) ? File.ReadAllText(sModel).Trim() : "" };
            }
        }

        public ManagementObjectCollection GetRelated(string relatedClass)
        {
            ManagementObjectCollection result = new ManagementObjectCollection();
            if (sClass == "Win32_LogicalDisk" && relatedClass == "Win32_DiskPartition")
            {
                // the last mount at this point is the one in force; a bind mount names the device under it
                string sDevice = null;
                foreach (string[] mount in Mounts())
                {
                    if (mount[1] == sKey)
                        sDevice = mount[0];
                }
                if (sDevice != null && sDevice.StartsWith("/dev/"))
                    result.Add(new ManagementObject("Win32_DiskPartition", Path.GetFileName(sDevice)));
            }
            else if (sClass == "Win32_DiskPartition" && relatedClass == "Win32_DiskDrive")
            {
                if (Directory.Exists("/sys/block/" + sKey))
                {
                    result.Add(new ManagementObject("Win32_DiskDrive", sKey));
                }
                else if (Directory.Exists("/sys/block"))
                {
                    foreach (string sDisk in Directory.GetDirectories("/sys/block"))
                    {
                        if (Directory.Exists(sDisk + "/" + sKey))
                            result.Add(new ManagementObject("Win32_DiskDrive", Path.GetFileName(sDisk)));
                    }
                }
            }
            return result;
        }

        /// <summary>Device and mount point of each line of /proc/mounts, octal escapes undone.</summary>
        internal static IEnumerable<string[]> Mounts()
        {
            foreach (string sLine in File.ReadAllLines("/proc/mounts"))
            {
                string[] f = sLine.Split(' ');
                if (f.Length < 2)
                    continue;
                for (int i = 0; i < 2; i++)
                    f[i] = Regex.Replace(f[i], "\\\\([0-7]{3})", x => ((char)Convert.ToInt32(x.Groups[1].Value, 8)).ToString());
                yield return new string[] { f[0], f[1] };
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> items = new List<ManagementObject>();
        internal void Add(ManagementObject o) { items.Add(o); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
