using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace dPanel.ViewModel.QueryResults
{
    public class LoggerQuery<T> : LoggerQueryResult where T : EventPresenter
    {
        private readonly DateTime _startTime;
        private readonly DateTime _endTime;
        /// <summary>
        /// A null return from either fetch is treated as a transmission failure; an empty event
        /// list ends the query.
        /// </summary>
        private readonly Func<DateTime,DateTime,EventsPresenter<T>> _getEventsByTime; 
        private readonly Func<ulong,DateTime,EventsPresenter<T>> _getEventsByTick;
        public readonly List<T> EventTable = new List<T>();
        private readonly double _totalTimeRequested;
        public QueryResult Result { get; private set; }
        public string ErrorMessage { get; private set; }
        public BackgroundWorker BackgroundWorker { private get; set; }

        private bool CancellationPending
        {
            get
            {
                // With no worker attached the query can never be cancelled.
                return BackgroundWorker != null && BackgroundWorker.CancellationPending;
            }
        }
        /// <summary>
        /// Wrapper for LoggerQuery results.  Contains service methods for grabbing LoggerEbiTrack data from loggers.
        /// </summary>
        /// <param name="startTime">Time of the first desired LoggerEbiTrack tick</param>
        /// <param name="endTime">Time after the last desired LoggerEbiTrack tick</param>
        /// <param name="getEventsByTime">A function to call that returns events starting at a time</param>
        /// <param name="getEventsByTick">A function to call that returns events starting at a tick</param>
        public LoggerQuery(DateTime startTime, DateTime endTime, Func<DateTime,DateTime,EventsPresenter<T>> getEventsByTime, Func<ulong,DateTime,EventsPresenter<T>> getEventsByTick)
        {
            var window = new TimeSpan(0, 0, 5, 0);//if the requested end time is more than five minutes from now, we shorten the query
            // Compared against UTC now, so the end time is assumed to be UTC.
            var maxTime = DateTime.UtcNow + window;
            if (endTime > maxTime)
            {
                endTime = maxTime;
            }
            // Checked after the shortening, which can bring the end before a start in the future.
            if (startTime >= endTime) throw new Exception("Start time must be before end time");
            _startTime = startTime;
            _endTime = endTime;
            _getEventsByTime = getEventsByTime;
            _getEventsByTick = getEventsByTick;
            // Captured after clamping, so progress is measured against the shortened range.
            _totalTimeRequested = (endTime - startTime).TotalMilliseconds;
            Result = QueryResult.None;
            ErrorMessage = String.Empty;
        }
        public int EventTableCount
        {
            get
            {
                return EventTable.Count();
            }
        }

        /// <summary>
        /// Queries logger for event data and records results into the LoggerQuery object.
        /// </summary>
        public void RunQuery()
        {
            Debug.WriteLine("LoggerEbiTrackQuery thread started");
            EventTable.Clear();
            Result = QueryResult.Success;
            // Only the first chunk is fetched by time; later chunks resume from the last tick
            // returned.
            EventsPresenter<T> events = _getEventsByTime(_startTime, _endTime);
            while(events != null && events.Events.Any() && !CancellationPending)
            {
                foreach (T item in events.Events)
                {
                    // Returning here leaves the events gathered so far and the Result set above.
                    if (CancellationPending) return;
                    EventTable.Add(item);
                    ReportProgress();
                }
                if (!events.LastEventTick.HasValue)
                {
                    // A lone event without a final tick is accepted as the end of the data.
                    if (events.Events.Count() == 1)
                    {
                        break;
                    }
                    else
                    {
                        ErrorMessage = "No final tick value given";
                        Result = QueryResult.Failed;
                        break;
                    }
                }
                if (CancellationPending)
                {
                    break;
                }
                // Plus one so the next chunk starts after the last event already stored.
                events = _getEventsByTick(events.LastEventTick.Value + 1, _endTime);
            }
            // This also marks a failure after earlier chunks succeeded.
            if (events == null)
            {
                ErrorMessage = "Transmission errror!";
                Result = QueryResult.Failed;
            }
            Debug.WriteLine("LoggerEbiTrack thread exited.");
        }

        private void ReportProgress()
        {
            if (BackgroundWorker != null) BackgroundWorker.ReportProgress(CalculateProgress(), EventTable.Last().Time);
        }

        private Int32 CalculateProgress()
        {
            // With a 10-minute range and the last event 2.5 minutes after start, this gives 25.
            var timeAcquired = Math.Abs((EventTable.Last().Time - _startTime).TotalMilliseconds);
            var remainder = timeAcquired/_totalTimeRequested;
            // Events past the end time would otherwise push progress above 100.
            if (remainder > 1) remainder = 1;
            return (int) Math.Round(remainder*100);
        }
    }
}
