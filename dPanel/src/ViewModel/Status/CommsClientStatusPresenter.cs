/*
 * Wraps one comms client status message for display. It turns the client and send state codes into
 * names through two lookup tables and shows the retry count and the timeout.
 */
using DorbeVan.Utilities;
using DorbeVan.GeneratedProtoBufCode;
using dPanel.Utility;

namespace dPanel.ViewModel.Status
{
    public class CommsClientStatusPresenter
    {
        private readonly RDComsCliStat _rdComsCliStat;
        /// <summary>
        /// Names the client state codes 0x00 to 0x10 in order.
        /// </summary>
        private readonly DescriptionLookup _mimosaClientStatusLookup = new DescriptionLookup(
        new System.Collections.Generic.Dictionary<uint, string>
        {
                    { 0x00, "NONE"},{ 0x01, "INIT"},{ 0x02, "START"},{ 0x03, "REQCONTROL"},{ 0x04, "LOGGING"},{ 0x05, "USERTAGS"},{ 0x06, "NOTIFYCONFIG"},{ 0x07, "SAMPLES"},
                    { 0x08, "NOTIFYSAMPLES"},{ 0x09, "UPDATED"},{ 0x0A, "HEARTBEAT"},{ 0x0B, "NOTIFYHEARTBEAT"},{ 0x0C, "FTPCHECK"},{ 0x0D, "FTPDOWNLOAD"},{ 0x0E, "FTPREPORT"},
                    { 0x0F, "LOOPWAIT"},{ 0x10, "FALLBACK"}
        }
        , "Invalid mimosa client status");

        /// <summary>
        /// Names the send state codes 0x00 to 0x0B.
        /// </summary>
        private readonly DescriptionLookup _mimosaSendStatusLookup = new DescriptionLookup(
        new System.Collections.Generic.Dictionary<uint, string>
        {
                    { 0x00, "IDLE"},{ 0x01, "USBWAIT"},{ 0x02, "START"},{ 0x03, "WAITREADY"},{ 0x04, "TX"},{ 0x05, "RX"},
                    { 0x06, "DONE"},{ 0x07, "RETRY"},{ 0x08, "WAIT"},{ 0x09, "NOCONN"},{ 0x0A, "FAULT"},  { 0x0B, "OK"}
        }
        , "Invalid mimosa send status");

        public CommsClientStatusPresenter(RDComsCliStat rdComsCliStat)
        {
            _rdComsCliStat = rdComsCliStat;
        }

        /// <summary>
        /// Each property reads the wrapped message on every access, so it reflects that object's
        /// current fields.
        /// </summary>
        public string MimosaClientStatus => _mimosaClientStatusLookup.GetDescription(_rdComsCliStat.cliSt);

        public string MimosaSendStatus => _mimosaSendStatusLookup.GetDescription(_rdComsCliStat.sendSt);

        public uint NumberOfRetries => _rdComsCliStat.retries;

        /// <summary>
        /// The raw timeout gets an ms suffix, so 500 becomes "500ms".
        /// </summary>
        public string MimosaTimeout => _rdComsCliStat.timO + "ms";
    }
}
