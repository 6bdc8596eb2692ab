namespace Game.Logic
{
    public class CTeamManager
    {
        public void RevServerMsg(string strPacket, byte byKind, ref int iReadPos)
        {
        }
    }
}
