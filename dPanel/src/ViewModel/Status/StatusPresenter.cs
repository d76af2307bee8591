using System;
using System.Collections.Generic;
using System.ComponentModel;
using dPanel.Utility;
using DorbeVan.GeneratedProtoBufCode;
using DorbeVan.Utilities;

namespace dPanel.ViewModel.Status
{
    /// <summary>
    /// Wraps one RDStat message. Each optional field reads as "-" when its Specified flag is false,
    /// and each nested presenter is null when absent. Nested presenters are created anew on every
    /// get.
    /// </summary>
    public class StatusPresenter
    {
        /// <summary>
        /// "UTC" here is literal text and no conversion is done. "/" is replaced by the current
        /// culture's date separator.
        /// </summary>
        private const string RealTimeStatusDateFormat = "dd/MM/yyyy HH:mm:ss UTC";

        private readonly RDStat _rdStat;
        private readonly JavaTime _time;
        /// <summary>
        /// Keys are the raw slvRunState codes. Codes 0 to 5 and 0xffff have entries; any other code
        /// has none.
        /// </summary>
        private readonly DescriptionLookup _slaveProcessorRunStateLookup = new DescriptionLookup(new Dictionary<uint, string>
                                                                              {
                                                                                  { 0, "IDLE" },
                                                                                  { 1, "ARMED" },
                                                                                  { 2, "INITSTATE" },
                                                                                  { 3, "LOGGING" },
                                                                                  { 4, "BOOTLOAD" },
                                                                                  { 5, "POWERSEQ" },
                                                                                  { 0xffff, "UNKNOWN" }
                                                                              }, "Invalid run state");

        /// <summary>
        /// Keys are the raw mdmStat codes, 0 to 18 with no gaps.
        /// </summary>
        private readonly DescriptionLookup _modemStatusLookup = new DescriptionLookup(new Dictionary<uint, string>
                                                                              {
                                                                                  { 0, "NONE" },
                                                                                  { 1, "OFF" },
                                                                                  { 2, "FALLBACK" },
                                                                                  { 3, "ON" },
                                                                                  { 4, "PAUSE" },
                                                                                  { 5, "BAUD1" },
                                                                                  { 6, "BAUD2" },
                                                                                  { 7, "SETBAUD" },
                                                                                  { 8, "USBCON" },
                                                                                  { 9, "SETUP" },
                                                                                  { 10, "REGISTER" },
                                                                                  { 11, "REGWAIT" },
                                                                                  { 12, "SIGNAL" },
                                                                                  { 13, "OPERATOR" },
                                                                                  { 14, "APN" },
                                                                                  { 15, "DIAL" },
                                                                                  { 16, "PPPSTART" },
                                                                                  { 17, "PPP" },
                                                                                  { 18, "LOGOFF" },
                                                                              }, "Invalid modem status");

        /// <summary>
        /// Keys are the raw ntpStat codes, 0 to 13 with no gaps.
        /// </summary>
        private readonly DescriptionLookup _ntpStatusLookup = new DescriptionLookup(new Dictionary<uint, string>
                                                                              {
                                                                                  { (uint)0, "NONE" },
                                                                                  { (uint)1, "INIT" },
                                                                                  { (uint)2, "INITWAIT" },
                                                                                  { (uint)3, "SLEEP" },
                                                                                  { (uint)4, "FALLBACK" },
                                                                                  { (uint)5, "UPDATE" },
                                                                                  { (uint)6, "DUMMY" },
                                                                                  { (uint)7, "DNS" },
                                                                                  { (uint)8, "DNSREQ" },
                                                                                  { (uint)9, "DNSWAIT" },
                                                                                  { (uint)10, "SNTP" },
                                                                                  { (uint)11, "SNTPWAIT" },
                                                                                  { (uint)12, "SNTPTX" },
                                                                                  { (uint)13, "SNTPRX" },
                                                                              }, "Invalid NTP status");

        public StatusPresenter(RDStat rdStat)
        {
            _rdStat = rdStat;
            // The status time is converted once here. The start and sync times below are converted
            // on each get.
            _time = new JavaTime(_rdStat.tim);
        }

        /// <summary>
        /// Gets the time of the status event
        /// </summary>
        public DateTime Time
        {
            get { return _time.DateTime; }
        }

        /// <summary>
        /// Gets the compilation date of the master processor firmware
        /// </summary>
        public string MasterFirmwareVersion
        {
            // The raw field is printed with ToString and no date formatting.
            get { return _rdStat.fwVerMasterSpecified ? _rdStat.fwVerMaster.ToString() : "-"; }
        }

        /// <summary>
        /// Gets the compilation date of the slave processor firmware
        /// </summary>
        public string SlaveFirmwareVersion
        {
            get { return _rdStat.fwVerSlaveSpecified ? _rdStat.fwVerSlave.ToString() : "-"; }
        }

        /// <summary>
        /// Gets the compilation date of the www processor firmware
        /// </summary>
        public string WWWFirmwareVersion
        {
            get { return _rdStat.fwVerWWWSpecified ? _rdStat.fwVerWWW.ToString() : "-"; }
        }

        /// <summary>
        /// Gets whether the loggers manufacturer mode is switched on or not
        /// </summary>
        public bool ManufacturerMode
        {
            // A missing field reads as false, the same as a field that is present and off.
            get { return _rdStat.manufModeSpecified && _rdStat.manufMode; }
        }

        /// <summary>
        /// Gets a description of the run state of the slave processor
        /// </summary>
        public string SlaveProcessorRunState
        {
            get { return _rdStat.slvRunStateSpecified ? _slaveProcessorRunStateLookup.GetDescription(_rdStat.slvRunState) : "-"; }
        }

        /// <summary>
        /// Gets a presenter that exposes the GSM signal status
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public GsmStatusPresenter GsmStatus
        {
            // Callers must check for null, because older or partial status messages may omit
            // gsmStat.
            get { return _rdStat.gsmStat != null ? new GsmStatusPresenter(_rdStat.gsmStat) : null; }
        }

        /// <summary>
        /// Gets the inlet temperature of the logger
        /// </summary>
        public string Temperature
        {
            // The raw value is divided by 4 before the °C label, so it counts quarter degrees.
            // Casting to double first keeps the fraction. For example, raw 51 gives 12.75, shown
            // as "12.8°C".
            get { return _rdStat.tempSpecified ? ((double)_rdStat.temp / 4).ToString("F1") + "°C" : "-"; }
        }

        /// <summary>
        /// Gets the GPRS IP address lent by the mobile carrier, or null if the status message didn't contain it
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IpSettingsPresenter GprsIpAddress
        {
            get { return _rdStat.gprsIP != null ? new IpSettingsPresenter(_rdStat.gprsIP) : null; }
        }

        /// <summary>
        /// Gets the SD card status, or null if the SD card status is not included in this status message
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public SdCardStatusPresenter SdCardStatus
        {
            // sdStat is a value field, so presence comes from sdStatSpecified rather than a null
            // check.
            get { return _rdStat.sdStatSpecified ? new SdCardStatusPresenter(_rdStat.sdStat) : null; }
        }

        /// <summary>
        /// Gets a description of the status of the modem
        /// </summary>
        public string ModemStatus
        {
            get { return _rdStat.mdmStatSpecified ? _modemStatusLookup.GetDescription(_rdStat.mdmStat) : "-"; }
        }

        /// <summary>
        /// Gets the voltage level of the Vcc15 in volts
        /// </summary>
        public string VoltageLevelOfVcc15
        {
            // One decimal place. For example, 15.04 shows as "15.0V".
            get { return _rdStat.vcc15Specified ? _rdStat.vcc15.ToString("F1") + "V" : "-"; }
        }

        /// <summary>
        /// Gets the number of waiting push events
        /// </summary>
        public string NumberOfWaitingPushEvents
        {
            get { return _rdStat.pusheventsSpecified ? _rdStat.pushevents.ToString() : "-"; }
        }

        /// <summary>
        /// Gets the last start time of the master processor
        /// </summary>
        public string MasterStartTime
        {
            // All the start, connection and sync times share RealTimeStatusDateFormat, so they
            // read alike in the UI.
            get { return _rdStat.masterStartSpecified ? new JavaTime(_rdStat.masterStart).DateTime.ToString(RealTimeStatusDateFormat) : "-"; }
        }

        /// <summary>
        /// Gets the last start time of the slave
        /// </summary>
        public string SlaveStartTime
        {
            get { return _rdStat.slaveStartSpecified ? new JavaTime(_rdStat.slaveStart).DateTime.ToString(RealTimeStatusDateFormat) : "-"; }
        }

        /// <summary>
        /// Gets the last start time of the modem
        /// </summary>
        public string ModemStartTime
        {
            get { return _rdStat.modemStartSpecified ? new JavaTime(_rdStat.modemStart).DateTime.ToString(RealTimeStatusDateFormat) : "-"; }
        }

        /// <summary>
        /// Gets the most recent time that the logger has established a connection to the Mimosa server
        /// </summary>
        public string MimosaLastConnectionTime
        {
            get { return _rdStat.mimConStartSpecified ? new JavaTime(_rdStat.mimConStart).DateTime.ToString(RealTimeStatusDateFormat) : "-"; }
        }

        /// <summary>
        /// Gets the status of the NTP
        /// </summary>
        public string NtpStatus
        {
            get { return _rdStat.ntpStatSpecified ? _ntpStatusLookup.GetDescription(_rdStat.ntpStat) : "-"; }
        }

        /// <summary>
        /// Gets the most recent time that the logger synced its clock with the NTP sever
        /// </summary>
        public string NtpLastSyncTime
        {
            get { return _rdStat.ntpLastSyncSpecified ? new JavaTime(_rdStat.ntpLastSync).DateTime.ToString(RealTimeStatusDateFormat) : "-"; }
        }

        /// <summary>
        /// Gets the comms client status, or null if the field was not populated in the status message
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CommsClientStatusPresenter CommsClientStatus
        {
            get { return _rdStat.comsCliStat != null ? new CommsClientStatusPresenter(_rdStat.comsCliStat) : null; }
        }

        /// <summary>
        /// Gets the telnet server status, or null if the field was not populated in the status message
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CommsServerStatusPresenter CommsServerStatus
        {
            get { return _rdStat.comsSvrStat != null ? new CommsServerStatusPresenter(_rdStat.comsSvrStat) : null; }
        }

        /// <summary>
        /// Gets the ftp client status, or null if the field was not populated in the status message
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public FtpClientStatusPresenter FtpClientStatus
        {
            get { return _rdStat.ftpCliStat != null ? new FtpClientStatusPresenter(_rdStat.ftpCliStat) : null; }
        }
    }
}
