/*
 * Packs track and database ids: track 1, db 5 gives 0xA405.
 */
namespace dPanel.Utility
{
    public static class Sa380ChannelCreator
    {
        public static uint Create(uint ebiTrackId, uint dbId)
        {
            return 0xA000u | dbId | (ebiTrackId << 10);
        }
    }
}
