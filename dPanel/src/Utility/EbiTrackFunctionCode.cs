/*
 * Names the four EbiTrack function codes, with explicit values 0 to 3.
 */
namespace dPanel.Utility
{
    public enum EbiTrackFunctionCode
    {
        AnalogueOrDigitalValue        = 0,
        PreviousAnalogueOrDigitalValue = 1,
        ErrorReport                   = 2,
        Spare                         = 3
    }
}
