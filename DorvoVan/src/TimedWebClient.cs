/*
 * Adds a settable request timeout to WebClient by overriding GetWebRequest, so each request it
 * creates gets Timeout in milliseconds, 60000 unless changed before the download.
 */
using System;
using System.Net;

namespace DorvoVan
{
    public class TimedWebClient : System.Net.WebClient
    {
        private int m_Timeout;
        public int Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        public TimedWebClient()
        {
            this.Timeout = 60000;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var result = base.GetWebRequest(address);
            result.Timeout = this.Timeout;
            return result;
        }
    }
}
