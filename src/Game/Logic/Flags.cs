/*
 * Static holders for the shared auto-play and server-system flag objects.
 */
namespace Game.Logic
{
    public static class Flags
    {
        public static CAutoPlay AutoPlay { get; set; }
        public static CSystems Systems { get; set; }
    }
}
