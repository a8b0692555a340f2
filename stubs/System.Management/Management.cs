// Stand-in for Windows' WMI (System.Management): Mono throws NotImplementedException for every WMI
// call. Only the types and members the set-up program (SetUp) calls are here. The instances come
// from a store file of the stand-in's own: one instance a line, the class name and then
// Property=Value fields, separated by tabs; "True" and "False" are booleans. The store is the
// file named by the WMI_STORE environment variable, else wmi-store.txt beside the program.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ObjectGetOptions
    {
    }

    public class ManagementPath
    {
        public ManagementPath() { }
        public ManagementPath(string path) { Path = path; }
        public string Path { get; set; }
        public static ManagementPath DefaultPath { get { return new ManagementPath(@"\\.\root\cimv2"); } }
    }

    public class ManagementScope
    {
        public ManagementScope() { }
        public ManagementScope(string path) { }
        public ManagementScope(string path, ConnectionOptions options) { }
        public ManagementScope(ManagementPath path) { }
        /// <summary>
        /// Connect does nothing in this stub and no constructor keeps its path, whereas
        /// System.Management connects to the named WMI namespace here and throws
        /// ManagementException when that fails.
        /// </summary>
        public void Connect() { }
    }

    public class ObjectQuery
    {
        public ObjectQuery() { }
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; set; }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery() { }
        public SelectQuery(string query) : base(query) { }
    }

    public enum PutType { None, UpdateOnly, CreateOnly, UpdateOrCreate }

    public class PutOptions
    {
        public PutType Type { get; set; }
        public bool UseAmendedQualifiers { get; set; }
    }

    public class PropertyData
    {
        private ManagementBaseObject owner;
        private string name;
        internal PropertyData(ManagementBaseObject owner, string name) { this.owner = owner; this.name = name; }
        public object Value { get { return owner[name]; } set { owner[name] = value; } }
    }

    public class PropertyDataCollection
    {
        private ManagementBaseObject owner;
        internal PropertyDataCollection(ManagementBaseObject owner) { this.owner = owner; }
        public PropertyData this[string name] { get { return new PropertyData(owner, name); } }
    }

    public class ManagementBaseObject
    {
        internal string ClassName;
        internal Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            // A property name the instance lacks gives null here, and setting one adds it;
            // System.Management throws ManagementException ("Not found") for a property the class
            // does not define.
            get { object v; return Values.TryGetValue(name, out v) ? v : null; }
            set { Values[name] = value; }
        }

        public PropertyDataCollection Properties { get { return new PropertyDataCollection(this); } }
    }

    public class ManagementObject : ManagementBaseObject
    {
        /// <summary>The Name the instance has in the store, null for a new one.</summary>
        internal string StoredName;

        public void Put() { Put(new PutOptions { Type = PutType.UpdateOrCreate }); }

        public void Put(PutOptions options)
        {
            if (this["Name"] == null)
                throw new ManagementException("Invalid parameter");
            if (this["Caption"] == null)
                this["Caption"] = this["Name"];
            List<ManagementObject> all = Store.Load();
            int at = all.FindIndex(o => Store.Same(o, ClassName, StoredName ?? this["Name"].ToString()));
            if (at >= 0) all[at] = this; else all.Add(this);
            Store.Save(all);
            StoredName = this["Name"].ToString();
        }

        public void Delete()
        {
            List<ManagementObject> all = Store.Load();
            if (all.RemoveAll(o => Store.Same(o, ClassName, StoredName)) == 0)
                throw new ManagementException("Not found");
            Store.Save(all);
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            // Only RenamePrinter is answered, by renaming the stored instance; any other method
            // name throws here, while the real InvokeMethod runs whatever method the WMI class
            // defines.
            if (methodName != "RenamePrinter")
                throw new ManagementException("Method not found");
            this["Name"] = this["DeviceID"] = this["Caption"] = args[0];
            Put();
            return 0;
        }
    }

    public class ManagementClass : ManagementObject
    {
        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            ClassName = path.Path;
        }

        public ManagementObject CreateInstance()
        {
            return new ManagementObject { ClassName = ClassName };
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> items;
        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementObjectSearcher
    {
        private string query;

        public ManagementObjectSearcher(string queryString) { query = queryString; }
        /// <summary>
        /// The scope argument is ignored, so every query reads the one store file.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString) { query = queryString; }
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) { this.query = query.QueryString; }

        /// <summary>Answers "SELECT * FROM class [WHERE Property = 'value']".</summary>
        public ManagementObjectCollection Get()
        {
            // Only this single query shape is accepted; other WQL that the real searcher runs,
            // such as column lists, AND or LIKE, throws "Invalid query" here.
            Match m = Regex.Match(query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*=\s*'((?:\\.|[^'\\])*)')?\s*$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            string value = Regex.Replace(m.Groups[3].Value, @"\\(.)", "$1");
            return new ManagementObjectCollection(Store.Load().Where(o =>
                string.Equals(o.ClassName, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase) &&
                (!m.Groups[2].Success || value.Equals(o[m.Groups[2].Value]))).ToList());
        }
    }

    internal static class Store
    {
        static string Path
        {
            get
            {
                return Environment.GetEnvironmentVariable("WMI_STORE")
                    ?? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi-store.txt");
            }
        }

        internal static bool Same(ManagementObject o, string className, string name)
        {
            return string.Equals(o.ClassName, className, StringComparison.OrdinalIgnoreCase) && name != null && name.Equals(o["Name"]);
        }

        internal static List<ManagementObject> Load()
        {
            var all = new List<ManagementObject>();
            if (!File.Exists(Path))
                return all;
            foreach (string line in File.ReadAllLines(Path))
            {
                string[] fields = line.Split('\t');
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;
                var o = new ManagementObject { ClassName = fields[0] };
                foreach (string field in fields.Skip(1))
                {
                    int eq = field.IndexOf('=');
                    string v = field.Substring(eq + 1);
                    o[field.Substring(0, eq)] = v == "True" ? (object)true : v == "False" ? (object)false : v;
                }
                o.StoredName = o["Name"] as string;
                all.Add(o);
            }
            return all;
        }

        internal static void Save(List<ManagementObject> all)
        {
            File.WriteAllLines(Path, all.Select(o => o.ClassName + "\t" +
                string.Join("\t", o.Values.Select(kv => kv.Key + "=" + kv.Value))).ToArray());
        }
    }
}
