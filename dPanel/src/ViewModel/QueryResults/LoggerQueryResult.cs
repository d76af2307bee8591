/*
 * Lists query outcomes and defines a query that runs on an assigned BackgroundWorker, reporting
 * its result, error text and event-table count.
 */
using System.ComponentModel;

namespace dPanel.ViewModel.QueryResults
{
    public enum QueryResult
    {
        None,
        Success,
        Failed,
        CouldNotOpen,
        Cancelled
    }

    public interface LoggerQueryResult
    {
        QueryResult Result { get; }
        string ErrorMessage { get; }

        int EventTableCount { get; }

        BackgroundWorker BackgroundWorker { set; }

        void RunQuery();
    }
}
