/*
 * Holds one timestamp with two float values, set only by the constructor because every property
 * setter is private.
 */
using System;

namespace dPanel.ViewModel.QueryResults
{
    public class PairedAnalogueEventPresenter : EventPresenter
    {
        public DateTime Time { get; private set; }

        public float Value1 { get; private set; }

        public float Value2 { get; private set; }

        public PairedAnalogueEventPresenter(DateTime time, float value1, float value2)
        {
            Time = time;
            Value1 = value1;
            Value2 = value2;
        }
    }
}
