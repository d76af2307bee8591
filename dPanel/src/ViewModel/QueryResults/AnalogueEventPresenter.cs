/*
 * Holds one analogue sample for display: its time and value, fixed after construction, and a tick
 * that stays settable.
 */
using System;
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.QueryResults
{
    public class AnalogueEventPresenter : EventPresenter
    {
        public DateTime Time { get; private set; }
        public float Sample { get; private set; }
        public ulong Tick { get; set; }

        public AnalogueEventPresenter(DateTime time, float sample, ulong tick)
        {
            Time = time;
            Sample = sample;
            Tick = tick;
        }
    }
}
