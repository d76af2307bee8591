using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dPanel.Utility.ExtensionMethods;
using dPanel.ProtoRPC;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;

namespace dPanel.ViewModel.QueryResults
{
    /// <summary>
    /// This is the mechanism for presenting a set of syslog event objects - there will be one instance of this class for every syslog event containing RDSyslog messages
    /// that was sent by the logger
    /// </summary>
    public class SyslogsPresenter : EventsPresenter<SyslogPresenter>
    {
        private readonly RDSyslogs _rdSyslogs;
        private readonly JavaTime _time;
        private readonly List<SyslogPresenter> _events;

        public SyslogsPresenter(RDSyslogs rdSyslogs)
        {
            _rdSyslogs = rdSyslogs;
            // The batch time only backs StartTime. Each entry is timed from its own tim field.
            _time = new JavaTime(_rdSyslogs.tim);
            // Built eagerly with ToList, so Events is a fixed snapshot of the message.
            _events = _rdSyslogs.sl.Select(sl => new SyslogPresenter(new JavaTime(sl.tim).DateTime, sl.code, sl.freetxt)).ToList();
        }

        /// <summary>
        /// Gets the time of the first event in this collection of syslog events from the logger
        /// </summary>
        public DateTime StartTime
        {
            get { return _time.DateTime; }
        }

        /// <summary>
        /// Gets the tick number corresponding to the first event in this query result (or null if a tick number isn't available)
        /// </summary>
        public ulong? FirstEventTick
        {
            get { return _rdSyslogs.tick1Specified ? (ulong?)_rdSyslogs.tick1 : null; }
        }

        /// <summary>
        /// Gets the tick number corresponding to the last event in this query result (or null if a tick number isn't available)
        /// </summary>
        public ulong? LastEventTick
        {
            get { return _rdSyslogs.tick2Specified ? (ulong?)_rdSyslogs.tick2 : null; }
        }

        /// <summary>
        /// Gets a collection of syslog event presenters
        /// </summary>
        public IEnumerable<SyslogPresenter> Events
        {
            get { return _events; }
        }

        /// <summary>
        /// [This method doesn't belong in this ViewModel class because it creates a UI object - it should really be in some helper type]
        /// Creates a data table with one row for each event
        /// </summary>
        /// <param name="evts">The events to be presented</param>
        /// <returns>A Datatable containing the header and row data for the specified events</returns>
        public static DataTable CreateDataTable(IEnumerable<SyslogPresenter> evts)
        {
            DataTable table = new DataTable();

            // Time is a formatted string without a date, so sorting this column is textual and
            // entries from different days interleave.
            table.CreateReadOnlyDataColumn("Time", typeof(string));
            table.CreateReadOnlyDataColumn("Code", typeof(uint));
            table.CreateReadOnlyDataColumn("Description", typeof(string));
            table.CreateReadOnlyDataColumn("Details", typeof(string));

            if (evts == null)
                return table;

            foreach (SyslogPresenter evt in evts)
            {
                string description;
                // For an unknown code TryGetValue leaves description null, and the Description
                // cell is left empty.
                SyslogDictionary.Dictionary.TryGetValue(evt.Code, out description);
                // Line breaks become spaces so each entry stays on one grid line. "\r\n" becomes
                // two spaces.
                table.Rows.Add(new object[] { evt.Time.ToString("HH:mm:ss.fff"), evt.Code, description, evt.Freetext.Replace('\n', ' ').Replace('\r', ' ') });
            }

            return table;
        }
    }
}
