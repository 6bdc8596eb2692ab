namespace Game.Logic
{
    public class CCooperateFightManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
        }
    }
}
