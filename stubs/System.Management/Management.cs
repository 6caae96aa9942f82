// Stand-in for WMI (System.Management), which is part of the Windows host and which Mono does not
// implement. It holds only what CyroBex calls, and answers from this machine's own state.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instances = new List<ManagementObject>();
            if (className == "Win32_OperatingSystem")
            {
                var os = new ManagementObject();
                // WMI gives the locale as the LCID in four upper-case hex digits.
                os.properties["Locale"] = CultureInfo.CurrentCulture.LCID.ToString("X4");
                instances.Add(os);
            }
            return new ManagementObjectCollection(instances);
        }

        // The stand-in holds nothing to release; on Windows, Dispose releases the WMI objects.
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
