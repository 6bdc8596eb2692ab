namespace Game.Logic
{
    public static class CActivityManage
    {
        public static void RevNewVsTeamMsg(string strPacket, ref int iReadPos)
        {
        }

        public static void RevNewVsTop3(string strPacket, ref int iReadPos)
        {
        }

        public static void RevTowerActiveMsg(string strPacket, ref int iReadPos)
        {
        }
    }
}
