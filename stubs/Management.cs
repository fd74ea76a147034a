// Stand-in for the WMI event watchers of System.Management, which Mono does not implement. A
// watcher polls the removable drives of DataTest.DriveInfo every "within" interval on a
// background thread and raises __InstanceCreationEvent or __InstanceDeletionEvent for each drive
// that appeared or disappeared, with NewEvent["TargetInstance"]["Name"] the drive name without
// its trailing backslash, as WMI gives "E:".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace System.Management
{
    public class WqlEventQuery
    {
        /// <summary>
        /// In this stub the condition is ignored, so every drive that appears or disappears is
        /// reported. In System.Management the condition is part of the WQL query and filters which
        /// instances raise events.
        /// </summary>
        public WqlEventQuery(string eventClassName, TimeSpan withinInterval, string condition)
        {
            EventClassName = eventClassName;
            WithinInterval = withinInterval;
        }

        public string EventClassName { get; private set; }
        public TimeSpan WithinInterval { get; private set; }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            set { properties[propertyName] = value; }
        }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        public EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher
    {
        private readonly WqlEventQuery query;
        private Thread thread;
        private volatile bool running;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            this.query = query;
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            running = true;
            thread = new Thread(Poll) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            running = false;
        }

        private static HashSet<string> Drives()
        {
            return new HashSet<string>(DataTest.DriveInfo.GetDrives().Select(d => d.Name.TrimEnd('\\')));
        }

        private void Poll()
        {
            HashSet<string> before = Drives();
            while (running)
            {
                Thread.Sleep(query.WithinInterval);
                HashSet<string> now = Drives();
                IEnumerable<string> changed = query.EventClassName == "__InstanceCreationEvent"
                    ? now.Except(before) : before.Except(now);
                foreach (string name in changed.ToList())
                {
                    ManagementBaseObject disk = new ManagementBaseObject();
                    disk["Name"] = name;
                    ManagementBaseObject e = new ManagementBaseObject();
                    e["TargetInstance"] = disk;
                    EventArrivedEventHandler handler = EventArrived;
                    if (running && handler != null) handler(this, new EventArrivedEventArgs(e));
                }
                before = now;
            }
        }
    }
}
