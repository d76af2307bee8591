/*
 * Read-only view of an event sequence with a start time and nullable first/last ticks; covariant
 * in T.
 */
using System;
using System.Collections.Generic;

namespace dPanel.ViewModel.QueryResults
{
    public interface EventsPresenter<out T>
    {
        DateTime StartTime { get; }
        ulong? FirstEventTick { get; }
        ulong? LastEventTick { get; }
        IEnumerable<T> Events { get; }
    }
}
