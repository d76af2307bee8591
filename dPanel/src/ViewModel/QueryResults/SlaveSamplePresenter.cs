using System;
using dPanel.Utility;
using DorbeVan.Utilities;

namespace dPanel.ViewModel.QueryResults
{
    /// <summary>
    /// Byte layout: 0 to 3 hold the sample (the same bytes read as uint or float), 4 to 5 the low
    /// 16 bits of the timestamp, and 6 to 7 the channel. At least 8 bytes are needed. BitConverter
    /// uses the machine's byte order.
    /// </summary>
    public class SlaveSamplePresenter
    {
        private readonly byte[] _byteStream;
        private readonly ulong _mostRecentStatusTime;

        public SlaveSamplePresenter(byte[] byteStream, JavaTime mostRecentStatusTime)
        {
            _byteStream = byteStream;
            // Keeps all but the low 16 bits of the status time. Each sample's Timestamp then
            // supplies those low bits.
            _mostRecentStatusTime = mostRecentStatusTime.MilliSecondsSinceBaseDate & 0xffffffffffff0000;
        }

        /// <summary>
        /// Gets the unsigned integer value of the sample
        /// </summary>
        public uint SampleAsUInt
        {
            get { return BitConverter.ToUInt32(_byteStream, 0); }
        }

        /// <summary>
        /// Gets the floating point value of the sample
        /// </summary>
        public float SampleAsFloat
        {
            get { return BitConverter.ToSingle(_byteStream, 0); }
        }

        /// <summary>
        /// Gets a timestamp that is calculated from the timestamp of the most recent received slave status message and the 16-bit timestamp in this sample
        /// </summary>
        public DateTime Timestamp
        {
            // For example, status time 0x123456789 is masked to 0x123450000, and sample bits
            // 0xABCD give 0x12345ABCD ms.
            get { return new JavaTime(_mostRecentStatusTime | BitConverter.ToUInt16(_byteStream, 4)).DateTime; }
        }

        /// <summary>
        /// Gets the channel number that this sample was recorded on
        /// </summary>
        public ChannelDecoder Channel
        {
            get { return new ChannelDecoder(BitConverter.ToUInt16(_byteStream, 6)); }
        }
    }
}
