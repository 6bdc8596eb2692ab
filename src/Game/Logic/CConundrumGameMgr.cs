namespace Game.Logic
{
    public class CConundrumGameMgr
    {
        public void RevCommand(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}
