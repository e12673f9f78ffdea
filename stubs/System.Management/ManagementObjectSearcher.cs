// Stand-in for WMI's ManagementObjectSearcher, which Mono does not implement. It serves the
// instances of the WMI class named after FROM in the query from the text file "<class>.txt" in the
// folder named by the environment variable WMI_DATA: instances separated by a blank line, one
// "Name=Value" a line. A value of digits alone is a UInt64, as WMI's counters are; anything else is
// a string. No folder or no file gives no instances. The scope is not used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        public ManagementObjectSearcher(string scope, string query)
            : this(query)
        {
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            string folder = Environment.GetEnvironmentVariable("WMI_DATA");
            Match from = Regex.Match(_query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase);
            if (string.IsNullOrEmpty(folder) || !from.Success)
                return new ManagementObjectCollection(instances);

            string file = Path.Combine(folder, from.Groups[1].Value + ".txt");
            if (!File.Exists(file))
                return new ManagementObjectCollection(instances);

            ManagementObject instance = null;
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim() == "")
                {
                    instance = null;
                    continue;
                }
                if (instance == null)
                {
                    instance = new ManagementObject();
                    instances.Add(instance);
                }
                int split = line.IndexOf('=');
                string name = line.Substring(0, split).Trim();
                string value = line.Substring(split + 1).Trim();
                instance.Properties.Add(name, Regex.IsMatch(value, @"^[0-9]+$") ? (object)UInt64.Parse(value) : value);
            }
            return new ManagementObjectCollection(instances);
        }

        public void Dispose()
        {
        }
    }
}
