// Stand-in for WMI on machines without it: only the members that Funcs.getCPUID calls. It answers
// Win32_Processor queries from /proc/cpuinfo; any other class gives no objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace System.Management
{
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly ManagementBaseObject[] objects;

        internal ManagementObjectCollection(ManagementBaseObject[] objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        // Holds nothing of WMI's: there is nothing to release.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        // The values that identify a processor: x86's, then ARM's.
        static readonly string[] IdKeys = { "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision" };

        readonly string className;

        public ManagementObjectSearcher(string query)
        {
            string[] words = query.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("From", StringComparison.OrdinalIgnoreCase));
            className = from >= 0 && from + 1 < words.Length ? words[from + 1] : "";
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementBaseObject> found = new List<ManagementBaseObject>();
            if (!className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                return new ManagementObjectCollection(found.ToArray());
            }
            Dictionary<string, string> entry = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                int colon = line.IndexOf(':');
                if (colon >= 0)
                {
                    entry[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                else if (line.Trim() == "")
                {
                    // Each blank-line-separated block of /proc/cpuinfo becomes one object, so
                    // there is one per logical CPU, while WMI on Windows gives one Win32_Processor
                    // per physical processor.
                    AddProcessor(entry, found);
                    entry = new Dictionary<string, string>();
                }
            }
            AddProcessor(entry, found);
            return new ManagementObjectCollection(found.ToArray());
        }

        // Holds nothing of WMI's: there is nothing to release.
        public void Dispose()
        {
        }

        static void AddProcessor(Dictionary<string, string> entry, List<ManagementBaseObject> found)
        {
            if (!entry.ContainsKey("processor"))
            {
                return;
            }
            StringBuilder id = new StringBuilder();
            foreach (string key in IdKeys)
            {
                string value;
                if (entry.TryGetValue(key, out value))
                {
                    // The ID is the hex of family, model and stepping (or the ARM fields) run
                    // together; for example, family 6, model 158 and stepping 10 give 69EA,
                    // whereas Windows gives a 16-digit value from the CPUID instruction.
                    id.Append(Convert.ToInt64(value, value.StartsWith("0x") ? 16 : 10).ToString("X"));
                }
            }
            ManagementBaseObject processor = new ManagementBaseObject();
            processor["ProcessorID"] = id.ToString();
            found.Add(processor);
        }
    }
}
