namespace Game.Logic
{
    public class CMaidManager
    {
        public static CMaidManager Instance { get; set; }

        public void RevMaidCommand(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}
