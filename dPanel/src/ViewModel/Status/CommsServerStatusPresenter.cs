/*
 * Wraps an RDComsSvrStat message and turns its fields into display strings for the server status
 * and the last connected IP address.
 */
using System.Net;
using DorbeVan.GeneratedProtoBufCode;
using dPanel.Utility;

namespace dPanel.ViewModel.Status
{
    public class CommsServerStatusPresenter
    {
        /// <summary>
        /// enum CommsSvrStat {  OFF=0; LISTEN=1; DNSWAIT1=2; DNSWAIT2=3; ACTIVE=4; DISCONNECT=5;}
        /// </summary>
        private readonly DescriptionLookup _mimosaServerStatusLookup = new DescriptionLookup(new System.Collections.Generic.Dictionary<uint, string>
        {
            { 0, "OFF" },
            { 1, "LISTEN" },
            { 2, "DNSWAIT1" },
            { 3, "DNSWAIT2" },
            { 4, "ACTIVE" },
            { 5, "DISCONNECT" },
        }, "Invalid server status");

        private readonly RDComsSvrStat _rdComsSvrStat;

        public CommsServerStatusPresenter(RDComsSvrStat rdComsSvrStat)
        {
            _rdComsSvrStat = rdComsSvrStat;
        }

        public string ServerStatus
        {
            get
            {
                // Values 0 to 5 map to their names, and any other value gives "Invalid server
                // status".
                return _mimosaServerStatusLookup.GetDescription(_rdComsSvrStat.svrSt);
            }
        }

        public string LastConnectedIpAddress
        {
            get
            {
                // The (uint) step stops sign extension when widening to long. On a little-endian
                // machine, lastIP 0xC0A80001 becomes 0x0100A8C0, which IPAddress reads lowest byte
                // first as 192.168.0.1.
                return new IPAddress((long)(uint)IPAddress.NetworkToHostOrder((int)_rdComsSvrStat.lastIP)).ToString();
            }
        }
    }
}
