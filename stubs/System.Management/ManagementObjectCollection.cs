// Stand-in for WMI's ManagementObjectCollection: the instances that ManagementObjectSearcher read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly IList<ManagementObject> _instances;

        internal ManagementObjectCollection(IList<ManagementObject> instances)
        {
            _instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return _instances.GetEnumerator();
        }

        /// <summary>
        /// Frees nothing here; the real class releases its WMI objects.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
