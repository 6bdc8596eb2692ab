namespace Game.Logic
{
    public static class CTrafficManage
    {
        public static void RevRecycleTraffic(string strPacket, ref int iReadPos)
        {
        }

        public static void RevThrowTraffic(string strPacket, ref int iReadPos)
        {
        }

        public static void RevTrafficBroken(string strPacket, ref int iReadPos)
        {
        }

        public static void RevTrafficDurable(string strPacket, ref int iReadPos)
        {
        }

        public static void RevTrafficOrgThrowToUse(string strPacket, ref int iReadPos)
        {
        }

        public static void RevTrafficThrowToUse(string strPacket, ref int iReadPos)
        {
        }

        public static void RevUnuseTraffic(string strPacket, ref int iReadPos)
        {
        }

        public static void RevUseTraffic(string strPacket, ref int iReadPos)
        {
        }

        public static void RevUseTrafficToMe(string strPacket, ref int iReadPos)
        {
        }
    }
}
