/*
 * Wraps System.Threading.Timer in a Component. Start checks Period against the static limits and,
 * under a lock on this instance, creates the pool timer only when none is running. Stop disposes
 * and clears the timer under the same lock. Each expiry runs OnTimer, which stops a one-shot timer
 * first and then raises Tick, either directly or through SynchronizingObject. Period is read only
 * at Start, and disposing the component stops the timer.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace dPanel.Utility
{
    /// <summary>
    /// Raises Tick every Period milliseconds (once in OneShot mode), on a pool thread, or through
    /// SynchronizingObject when one is set. Built on System.Threading.Timer, so it needs no winmm.dll.
    /// </summary>
    public class Timer : Component
    {
        private static readonly TimerCaps Capabilities = new TimerCaps { periodMin = 1, periodMax = int.MaxValue };

        private System.Threading.Timer _timer;

        public Timer()
        {
        }

        public Timer(IContainer container) : this()
        {
            container.Add(this);
        }

        public event EventHandler Tick;

        public TimerMode Mode { get; set; } = TimerMode.Periodic;

        public int Period { get; set; } = Capabilities.periodMin;

        /// <summary>
        /// Kept for the designer; the pool timer has no resolution setting.
        /// </summary>
        public int Resolution { get; set; }

        public ISynchronizeInvoke SynchronizingObject { get; set; }

        public void Start()
        {
            // With the limits 1 and int.MaxValue, a Period of 0 or below throws here, before any
            // timer exists.
            if (Period < Capabilities.periodMin || Period > Capabilities.periodMax)
                throw new TimerStartException("Unable to start timer, period " + Period + " ms is out of range");
            lock (this)
            {
                // A second Start while the timer runs changes nothing, so a new Period takes
                // effect only after Stop.
                if (_timer == null)
                    _timer = new System.Threading.Timer(OnTimer, null, Period, Mode == TimerMode.Periodic ? Period : Timeout.Infinite);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private void OnTimer(object state)
        {
            if (Mode == TimerMode.OneShot)
                Stop();
            // Read once, so that a concurrent change cannot swap the object between the check and
            // the call.
            var synchronizingObject = SynchronizingObject;
            if (synchronizingObject != null && synchronizingObject.InvokeRequired)
                synchronizingObject.BeginInvoke(new EventHandler(RaiseTick), new object[] { this, EventArgs.Empty });
            else
                RaiseTick(this, EventArgs.Empty);
        }

        private void RaiseTick(object sender, EventArgs e)
        {
            Tick?.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Stop();
            base.Dispose(disposing);
        }
    }
}
