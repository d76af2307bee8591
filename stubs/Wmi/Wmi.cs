// Stand-in for System.Management (WMI), which Mono does not implement: only the members that
// dPanel's and DorvoVan's FriendlySerialPortNames and UsbEventListener call. The searcher lists
// this machine's serial devices as Win32_PnPEntity objects; the event watcher polls that list
// and raises EventArrived whenever it changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path) { }

        public ConnectionOptions Options { get; } = new ConnectionOptions();
    }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class WqlEventQuery
    {
        public string EventClassName { get; set; }
        public TimeSpan WithinInterval { get; set; }
        public string Condition { get; set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return _properties.TryGetValue(propertyName, out var value) ? value : null; }
            set { _properties[propertyName] = value; }
        }
    }

    /// <summary>Answers "SELECT * FROM Win32_PnPEntity" with one object per serial device.</summary>
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString) { }

        public void Dispose() { }

        public IEnumerable<ManagementObject> Get()
        {
            return SerialDevices().Select(path => new ManagementObject { ["Name"] = $"{Path.GetFileName(path)} ({path})" });
        }

        internal static string[] SerialDevices()
        {
            return new[] { "ttyS*", "ttyUSB*", "ttyACM*" }
                .SelectMany(pattern => Directory.Exists("/dev") ? Directory.GetFiles("/dev", pattern) : new string[0])
                .OrderBy(path => path).ToArray();
        }
    }

    public class EventArrivedEventArgs : EventArgs { }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    /// <summary>Polls the serial device list at the query's interval and reports each change.</summary>
    public class ManagementEventWatcher
    {
        private readonly TimeSpan _interval;
        private Timer _timer;
        private string[] _devices;

        public ManagementEventWatcher(ManagementScope scope, WqlEventQuery query)
        {
            _interval = query.WithinInterval;
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            _devices = ManagementObjectSearcher.SerialDevices();
            _timer = new Timer(Poll, null, _interval, _interval);
        }

        public void Stop()
        {
            _timer?.Dispose();
        }

        private void Poll(object state)
        {
            var devices = ManagementObjectSearcher.SerialDevices();
            if (devices.SequenceEqual(_devices))
                return;
            _devices = devices;
            EventArrived?.Invoke(this, new EventArrivedEventArgs());
        }
    }
}
