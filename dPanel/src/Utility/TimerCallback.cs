/*
 * Declares a timer mode, a tick callback signature and a minimum/maximum period pair.
 */
namespace dPanel.Utility
{
    public enum TimerMode
    {
        OneShot,
        Periodic
    }

    public delegate void TickDelegate(int channel, double timeGap);

    public struct TimerCaps
    {
        public int periodMin;
        public int periodMax;
    }
}
