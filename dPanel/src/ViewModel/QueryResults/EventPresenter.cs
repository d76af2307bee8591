/*
 * Contract exposing one event's time as a DateTime.
 */
using System;

namespace dPanel.ViewModel.QueryResults
{
    public interface EventPresenter
    {
        DateTime Time { get; }
    }
}
