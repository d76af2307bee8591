using System.Collections.Generic;
using dPanel.Utility;

namespace dPanel.ViewModel.EbiTrackConfiguration
{
    /// <summary>
    /// Shared lookups for EbiTrack. Database channel IDs run from 1 to 34, and there is no entry
    /// for 0. Acquire methods are 0 (Absolute) and 1 (Log). Any other ID returns the fallback text
    /// given to each lookup, not an exception. Channel 32 counts seconds from 01/01/2000, the same
    /// base that EbiTrackErrorCodeEventPresenter uses for its timestamps.
    /// </summary>
    public static class EbiTrackNameLookup
    {
        /// <summary>
        /// Initialised with known EbiTrack Database Channel IDs.
        /// The lookup 'knows' that the default value for invalid IDs is a string
        /// so as a convenience it doesn't have to be specified explicitly. Ie:
        /// Still returns a string to say the ID is incorrect.
        /// </summary>
        public static readonly DescriptionLookup DatabaseChannelNameLookup = new DescriptionLookup(new Dictionary<uint, string>
        {
            {1, "Internal Temperature"},
            {2, "PSU Voltage"},
            {3, "FPGA boot ROM S/W part no." },
            {4, "FPGA boot ROM S/W version" },
            {5, "ARM Condition Monitoring S/W part no."},
            {6, "ARM Condition Monitoring S/W version"},
            {7, "ARM Condition Monitoring S/W build"},
            {8, "ARM Bootloader S/W part no."},
            {9, "ARM Bootloader S/W version"},
            {10, "ARM Bootloader S/W build"},
            {11, "PIC 1 S/W part no."},
            {12, "PIC 1 S/W version"},
            {13, "PIC 2 S/W part no."},
            {14, "PIC 2 S/W version"},
            {15, "Receiver serial no."},
            {16, "Receiver modification state"},
            {17, "Frequency code"},
            {18, "Key ID code"},
            {19, "Key serial no."},
            {20, "Address of last error log"},
            {21, "Receiver status"},
            {22, "FPGA condition"},
            {23, "FPGA status"},
            {24, "Last auto-set key serial no."},
            {25, "Output relay drive status"},
            {26, "Last set current threshold"},
            {27, "Relay Voltage"},
            {28, "Relay Current"}, 
            {29, "Upper Side-Band Current"},
            {30, "Lower Side-Band Current"},
            {31, "Ave. Side-Band Current"},
            {32, "Seconds since 01/01/2000"},
            {33, "Logging buffer address"},
            {34, "Last error code"},
        }, "Invalid Database Channel ID");

        /// <summary>
        /// Initialised with known EbiTrack Acquire Method enumerations.
        /// The lookup 'knows' that the default value for invalid IDs is a string
        /// so as a convenience it doesn't have to be specified explicitly. Ie:
        /// Still returns a string to say the specified method is incorrect.
        /// </summary>
        public static readonly DescriptionLookup AcquireMethodLookup = new DescriptionLookup(new Dictionary<uint, string>
        {
            {0, "Absolute"},
            {1, "Log"},
        }, "Invalid Acquire Method");
    }
}
