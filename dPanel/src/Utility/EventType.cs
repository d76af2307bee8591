/*
 * Enumerates seven event kinds; members take default values 0 to 6.
 */
namespace dPanel.Utility
{
    public enum EventType
    {
        Digital,
        Analogue,
        Capture,
        Syslog,
        Timestamp,
        EbiTrack,
        Unknown
    }
}
