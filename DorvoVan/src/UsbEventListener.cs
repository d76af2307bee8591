/*
 * Watches WMI for any creation, deletion or change of Win32_USBControllerDevice instances and
 * calls one parameterless callback for each event. Start builds the query and watcher, and Stop
 * detaches them. The callback runs on a WMI thread, not the UI thread, so the receiver must
 * marshal any UI work itself.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;

namespace DorvoVan
{
    public class UsbEventListener
    {
        private ManagementEventWatcher m_mewWatcher;

        public delegate void EventHandlerDelegate();
        private EventHandlerDelegate m_EventHandler;
        public EventHandlerDelegate EventHandler
        {
            get { return m_EventHandler; }
            set { m_EventHandler = value; }
        }

        public void Start()
        {
            try
            {
                WqlEventQuery EventQuery = new WqlEventQuery();

                EventQuery.EventClassName = "__InstanceOperationEvent";

                // WMI polls for these instance changes every 3 seconds, so a plug or unplug can be
                // reported up to that long after it happens.
                EventQuery.WithinInterval = new TimeSpan(0, 0, 3);

                EventQuery.Condition = "TargetInstance ISA 'Win32_USBControllerdevice'";

                ManagementScope Scope = new ManagementScope("root\\CIMV2");
                
                Scope.Options.EnablePrivileges = true;

                
                m_mewWatcher = new ManagementEventWatcher(Scope, EventQuery);

                m_mewWatcher.EventArrived += new EventArrivedEventHandler(m_mewWatcher_EventArrived);
                m_mewWatcher.Start();
                Debug.WriteLine("UsbEventListener started");
                 
            }
            catch (Exception e)
            {
                // A failure here, for example when WMI is unavailable, is only logged, and the
                // listener then raises no events.
                Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Expects Start to have created the watcher before this is called.
        /// </summary>
        public void Stop()
        {
            m_mewWatcher.Stop();
            m_mewWatcher.EventArrived -= new EventArrivedEventHandler(m_mewWatcher_EventArrived);
            Debug.WriteLine("UsbEventListener stopped");
        }

        private void m_mewWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            Debug.WriteLine("m_mewWatcher_EventArrived");
            if (EventHandler != null) EventHandler();
        }
    }
}
