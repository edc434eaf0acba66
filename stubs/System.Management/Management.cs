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
        public ObjectQuery() { }
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher() { }
        public ManagementObjectSearcher(string queryString) { Query = new ObjectQuery(queryString); }
        public ObjectQuery Query { get; set; }

        /// <summary>Answers "SELECT ... FROM Win32_LogicalDisk [WHERE DeviceID = "E:"]"; "E:" is the mount at /E.</summary>
        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(Query.QueryString, "FROM\\s+Win32_LogicalDisk(?:\\s+WHERE\\s+DeviceID\\s*=\\s*[\"'](.*)[\"'])?\\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            string sWanted = null;
            if (m.Groups[1].Success)
            {
                sWanted = m.Groups[1].Value.TrimEnd(':');
                if (!sWanted.StartsWith("/"))
                    sWanted = "/" + sWanted;
            }
            ManagementObjectCollection result = new ManagementObjectCollection();
            List<string> seen = new List<string>();
            foreach (string[] mount in ManagementObject.Mounts())
            {
                if ((sWanted == null || mount[1] == sWanted) && !seen.Contains(mount[1]))
                {
                    seen.Add(mount[1]);
                    result.Add(new ManagementObject("Win32_LogicalDisk", mount[1]));
                }
            }
            return result;
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public object Value { get; set; }
    }

    public class PropertyDataCollection : IEnumerable
    {
        readonly Dictionary<string, PropertyData> props = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);
        internal void Add(string name, object value) { props[name] = new PropertyData(name, value); }
        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData p;
                if (!props.TryGetValue(propertyName, out p))
                    throw new ManagementException("Not found");
                return p;
            }
        }
        public int Count { get { return props.Count; } }
        public IEnumerator GetEnumerator() { return props.Values.GetEnumerator(); }
    }

    public class ManagementBaseObject
    {
        readonly PropertyDataCollection properties = new PropertyDataCollection();
        public PropertyDataCollection Properties { get { return properties; } }
        public object this[string propertyName] { get { return properties[propertyName].Value; } }
    }

    /// <summary>Win32_LogicalDisk (a mount point), Win32_DiskPartition (the device mounted there),
    /// Win32_DiskDrive (the whole disk under /sys/block and its model).</summary>
    public class ManagementObject : ManagementBaseObject
    {
        readonly string sClass, sKey;

        internal ManagementObject(string className, string key)
        {
            sClass = className;
            sKey = key;
            Properties.Add("DeviceID", key);
            if (className == "Win32_DiskDrive")
            {
                string sModel = "/sys/block/" + key + "/device/model";
                Properties.Add("Model", File.Exists(sModel) ? File.ReadAllText(sModel).Trim() : "");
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
        readonly List<ManagementBaseObject> items = new List<ManagementBaseObject>();
        internal void Add(ManagementBaseObject o) { items.Add(o); }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
