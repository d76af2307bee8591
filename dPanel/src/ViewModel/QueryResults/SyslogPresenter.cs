/*
 * Holds one syslog entry for query results: its time, numeric code and free text, all set only by
 * the constructor.
 */
using System;

namespace dPanel.ViewModel.QueryResults
{
    public class SyslogPresenter : EventPresenter
    {
        public DateTime Time { get; private set; }
        public uint Code { get; private set; }
        public string Freetext { get; private set; }

        public SyslogPresenter(DateTime time, uint code, string freeText)
        {
            Time = time;
            Code = code;
            Freetext = freeText;
        }
    }
}
