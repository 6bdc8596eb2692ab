namespace Game.Logic
{
    public class CUpgradeAbilityManage
    {
        public void RevPacketFromGS(string strPacket, int iReadPos)
        {
        }
    }
}
