/*
 * Holds one digital channel transition for query results: its time, channel, name, up or down
 * state and tick. The constructor sets all five, and only Tick can be changed afterwards.
 */
using System;

namespace dPanel.ViewModel.QueryResults
{
    public class DigitalEventPresenter : EventPresenter
    {
        public DateTime Time { get; private set; }
        public uint Channel { get; private set; }
        public string Name { get; private set; }
        public uint UpDn { get; private set; }
        public ulong Tick { get; set; }

        public DigitalEventPresenter(DateTime time, uint channel, string name, uint upDown, ulong tick)
        {
            Time = time;
            Channel = channel;
            Name = name;
            UpDn = upDown;
            Tick = tick;
        }
    }
}
