// Stand-in for WMI's ManagementObject: one instance, whose properties are read by name. An unknown
// name throws, as WMI does.
using System;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> _properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get { return _properties[propertyName]; }
        }

        internal void Add(string name, object value)
        {
            _properties[name] = new PropertyData(value);
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
