using System;

namespace dPanel.Utility
{
    /// <summary>
    /// Timer to call delegate at specified period bases on the timing channel
    /// </summary>
    class ChannelTimer
    {
        public int Channel { get { return channel; } }

        private Timer timer = new Timer();

        private TickDelegate tickCallback;
                
        /// <summary>
        /// -1 stands for no channel. OnTimedEvent makes no callback until a real channel is set.
        /// </summary>
        private int channel = -1;

        private double timeGap;

        private int m_prevTickCount = 0;

        public ChannelTimer(int channel, TickDelegate tickCallback)
        {

            this.channel = channel;

            this.tickCallback = tickCallback;

            timer.Mode = TimerMode.Periodic;
            timer.Tick += new EventHandler(OnTimedEvent);

        }


        /// <summary>
        /// Restart monitoring the timer event
        /// </summary>
        /// <param name="millisec"></param>
        public void Restart(int millisec)
        {
            // Stopped before the period changes so the new period takes effect cleanly on Start.
            timer.Stop();
            timer.Period = millisec;
            timer.Resolution = 1;
            timeGap = millisec;
            timer.Start();
        }

        /// <summary>
        /// Stop timer reading from monitoring events
        /// </summary>
        public void Stop()
        {
            timer.Stop();
        }


        private void OnTimedEvent(object source, EventArgs e)
        {
            m_prevTickCount = Environment.TickCount;

            // The callback receives the configured period, not the measured interval since the
            // last tick.
            if (channel != -1 && tickCallback != null)
                tickCallback(channel, timeGap);
        }
    }
}
