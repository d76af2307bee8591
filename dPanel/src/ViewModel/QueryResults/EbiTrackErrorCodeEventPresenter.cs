using System;
using System.Collections.Generic;

namespace dPanel.ViewModel.QueryResults
{
    /// <summary>
    /// Shows one EbiTrack error log entry. The channel number holds the error code, and the
    /// timestamp counts seconds from 1 January 2000.
    /// </summary>
    public class EbiTrackErrorCodeEventPresenter : EventPresenter
    {
        private readonly DateTime _time;
        private readonly uint _channelNumber;
        private readonly uint _ebiTrackTimestamp;

        // From EbiTrack Reference User Manual
        private static readonly Dictionary<uint, string> ErrorCodes = new Dictionary<uint, string>
        {
            {0,  "Internal Circuit Failure"},
            {1,  "Temperature"},
            {2,  "PSU Voltage"},
            {3,  "Relay Current"},
            {4,  "Relay Voltage"},
            {5,  "Relay State"},
            {6,  "Modulation Frequency"},
            {7,  "Sideband Imbalance"},
            {8,  "Over-range Signal"},
            {9,  "Power Up"},
            {10, "Relay Current Trip"},
            {11, "FPGA Fail"},
            {12, "Autoset"},
            {13, "Relay Current"},
        };

        /// <summary>
        /// Initialise an EbiTrack Error Code event object
        /// </summary>
        /// <param name="time">Time the error code was recorded in the database</param>
        /// <param name="channelNumber">The channel number of the error code.  Only the low 8 bits are significant. </param>
        /// <param name="ebiTrackTimestamp">The timestamp recorded by EbiTrack at the time of the error</param>
        public EbiTrackErrorCodeEventPresenter(DateTime time, uint channelNumber, uint ebiTrackTimestamp)
        {
            _time = time;
            // Only the low byte is kept. For example, 0x1203 becomes 3, which shows as "Relay
            // Current".
            _channelNumber = channelNumber & 0xFF;
            _ebiTrackTimestamp = ebiTrackTimestamp;
        }

        /// <summary>
        /// Returns the DateTime that the Error event was recorded in the database.
        /// </summary>
        public DateTime Time
        {
            get
            {
                return _time;
            }
        }

        /// <summary>
        /// Returns the description of the error. If no description can be found
        /// it returns a string containing the code.
        /// </summary>
        public string ErrorCode
        {
            get
            {
                // The masked channel number is the key into ErrorCodes.
                return GetErrorDescription(_channelNumber);
            }
        }

        /// <summary>
        /// Returns the DateTime as reported by EbiTrack at the time of the error.
        /// </summary>
        public DateTime EbiTrackTimestamp
        {
            get
            {
                return ConvertEbiTrackTime(_ebiTrackTimestamp);
            }
        }

        /// <summary>
        /// Constructs a description (a string presentation) for a specified EbiTrack Error Code.
        /// If the code is not known, a string containing the code is returned instead.
        /// </summary>
        /// <param name="code">The code</param>
        private static string GetErrorDescription(uint code)
        {
            string description;
            ErrorCodes.TryGetValue(code, out description);
            // An unknown code gives its number in brackets, for example 20 gives "Unknown (20)".
            // Codes 3 and 13 both give "Relay Current".
            return description ?? string.Format("Unknown ({0})", code);
        }

        /// <summary>
        /// Converts the code'd date time that EbiTrack uses for timestamps to C# DateTime format.
        /// </summary>
        /// <param name="seconds">EbiTrack timestamp</param>
        /// <returns>C# DateTime</returns>
        /// <remarks>The base date for the timestamp calculations in EbiTrack is January 1st 2000. </remarks>
        private static DateTime ConvertEbiTrackTime(uint seconds)
        {
            // The result has DateTimeKind Unspecified. For example, 86400 gives 2 January 2000
            // 00:00:00. The largest uint is about 136 years, so AddSeconds stays within the
            // DateTime range.
            var startTime = new DateTime(2000, 1, 1);
            return startTime.AddSeconds(seconds);
        }
    }
}
