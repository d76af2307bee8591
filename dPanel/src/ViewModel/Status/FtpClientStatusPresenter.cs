/*
 * Presents one FTP client status message for display. It turns the state code into a name through
 * a lookup table and converts the download and upgrade times through JavaTime to DateTime. It also
 * shows the retry count and a timeout with an ms suffix.
 */
using System;
using DorbeVan.Utilities;
using DorbeVan.GeneratedProtoBufCode;
using dPanel.Utility;

namespace dPanel.ViewModel.Status
{
    public class FtpClientStatusPresenter
    {
        private readonly RDFTPCliStat _rdftpCliStat;
        /// <summary>
        /// Names the FTP state codes 0x00 to 0x0C.
        /// </summary>
        private readonly DescriptionLookup _ftpStatusLookup = new DescriptionLookup(
        new System.Collections.Generic.Dictionary<uint, string>
        {
                    { 0x00, "NONE"},{ 0x01, "IDLE"},{ 0x02, "RETRY"},{ 0x03, "ACTIVE"},{ 0x04, "DUMMY"},{ 0x05, "START"},{ 0x06, "LOGIN"},{ 0x07, "USER"},
                    { 0x08, "PASS"},{ 0x09, "PASV"},{ 0x0A, "RETR"},{ 0x0B, "DOWNLOAD"},{ 0x0C, "QUIT"}
        }
        , "Invalid FTP status");
        public FtpClientStatusPresenter(RDFTPCliStat rdftpCliStat)
        {
            _rdftpCliStat = rdftpCliStat;
        }

        public string FtpStatus => _ftpStatusLookup.GetDescription(_rdftpCliStat.ftpStat);

        /// <summary>
        /// A new JavaTime is built from the raw field on every read.
        /// </summary>
        public DateTime FtpDownloadTime => new JavaTime(_rdftpCliStat.ftpTim).DateTime;

        public uint NumberOfRetries => _rdftpCliStat.retries;

        public string Timeout => _rdftpCliStat.timO + "ms";

        public DateTime UpgradeTime => new JavaTime(_rdftpCliStat.upgTim).DateTime;
    }
}
