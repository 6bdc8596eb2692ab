namespace Game.Logic
{
    public class COrgOccupiedBattleMgr
    {
        public void RevServerPacket(string strPacket, ref int iReadPos, byte byKind)
        {
        }
    }
}
