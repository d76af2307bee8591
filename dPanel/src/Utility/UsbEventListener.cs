/*
 * Watches WMI for creation, deletion or modification of Win32_USBControllerDevice instances and
 * calls EventHandler once per event. Start builds and starts the watcher. Any exception it hits is
 * written to debug output and swallowed, which can leave m_mewWatcher null. Stop checks for that
 * case before it stops the watcher and detaches its handler. EventArrived is raised off the UI
 * thread, so a handler that touches controls has to marshal back to it.
 */
using System;
using System.Diagnostics;
using System.Management;

namespace dPanel.Utility
{
    public class UsbEventListener
    {
        private ManagementEventWatcher m_mewWatcher;
        public delegate void EventHandlerDelegate();

        public EventHandlerDelegate EventHandler { get; set; }

        public void Start()
        {
            try
            {
                WqlEventQuery query = new WqlEventQuery();
                // __InstanceOperationEvent is the parent class of the creation, deletion and
                // modification events, so all three kinds match.
                query.EventClassName = "__InstanceOperationEvent";
                // WMI polls every three seconds, so a plug or unplug can be reported up to three
                // seconds late.
                query.WithinInterval = new TimeSpan(0, 0, 3);
                query.Condition = @"TargetInstance ISA 'Win32_USBControllerdevice'";
                
                ManagementScope scope = new ManagementScope(@"root\CIMV2");
                scope.Options.EnablePrivileges = true;

                m_mewWatcher = new ManagementEventWatcher(scope, query);
                m_mewWatcher.EventArrived += new EventArrivedEventHandler(m_mewWatcher_EventArrived);
                m_mewWatcher.Start();

                Debug.WriteLine("UsbEventListener started");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// If Start failed, m_mewWatcher can still be null, and there is nothing to stop.
        /// </summary>
        public void Stop()
        {
            if (m_mewWatcher == null)
                return;
            m_mewWatcher.Stop();
            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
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
