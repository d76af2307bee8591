/*
 * Decodes a 16-bit channel word into fields by bit position. Bits 13 to 15 give the event type,
 * bits 10 to 12 an EBI track unit, bits 8 and 9 a function code or capture state, the low byte a
 * database id or error code, and the low 7 bits a channel number.
 */
using System;

namespace dPanel.Utility
{
    public class ChannelDecoder
    {
        private readonly UInt16 _channel;

        public ChannelDecoder(ushort channel)
        {
            _channel = channel;
        }

        public EventType EventType
        {
            get
            {
                // For example, 0xA507 gives type 5, EbiTrack, with unit 1, function code 1 and
                // bottom byte 7. Type values 6 and 7 map to Unknown.
                switch ((_channel >> 13) & 0x7)
                {
                    case 0: return EventType.Digital;
                    case 1: return EventType.Analogue;
                    case 2: return EventType.Capture;
                    case 3: return EventType.Syslog;
                    case 4: return EventType.Timestamp;
                    case 5: return EventType.EbiTrack;
                    default : return EventType.Unknown;
                }
            }
        }

        public uint EbiTrackUnitNumber
        {
            get
            {
                return (uint)((_channel >> 10) & 0x7);
            }
        }
        public EbiTrackFunctionCode EbiTrackFunctionCode
        {
            get
            {
                switch ((_channel >> 8) & 0x3)
                {
                    case 0: return EbiTrackFunctionCode.AnalogueOrDigitalValue;
                    case 1: return EbiTrackFunctionCode.PreviousAnalogueOrDigitalValue;
                    case 2: return EbiTrackFunctionCode.ErrorReport;
                    case 3: return EbiTrackFunctionCode.Spare;
                    default: throw new Exception("Unknown EBI Track function code");
                }
            }
        }

        private uint BottomByte
        {
            get
            {
                return (uint)(_channel & 0xFF);
            }
        }

        public uint EbiTrackDatabaseId
        {
            get { return BottomByte; }
        }

        public uint EbiTrackErrorCode
        {
            get { return BottomByte; }
        }

        public uint ChannelNumber
        {
            get
            {
                return _channel & 127u;
            }
        }

        /// <summary>
        /// True only when bits 8 and 9 are exactly 01. 0x2105 has 0x100 there and is active; 0x2305
        /// is not.
        /// </summary>
        public bool CaptureActive
        {
            get
            {
                return (_channel & 0x300) == 0x100;
            }
        }
    }
}
