/*
 * Formats the device's IP and DNS addresses from raw 32-bit fields as dotted strings.
 */
using System.Net;
using DorbeVan.Utilities;
using DorbeVan.GeneratedProtoBufCode;

namespace dPanel.ViewModel.Status
{
    public class IpSettingsPresenter
    {
        private readonly RD_IPs _rdIPs;

        public IpSettingsPresenter(RD_IPs rdIPs)
        {
            _rdIPs = rdIPs;
        }

        /// <summary>
        /// The uint step keeps a high first byte from making the long negative; the byte swap
        /// decides which byte is printed first.
        /// </summary>
        public string IpAddress => new IPAddress((long)(uint)IPAddress.NetworkToHostOrder((int)_rdIPs.ipAddr)).ToString();

        public string DnsAddress => new IPAddress((long)(uint)IPAddress.NetworkToHostOrder((int)_rdIPs.dns)).ToString();
    }
}
