namespace Game.Logic
{
    public static class NowScene
    {
        public static void RevChangeSignIcon(string strPacket, ref int iReadPos)
        {
        }

        public static void RevInitMNpcStatus(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcChangeStep(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcEmotion(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcHideTime(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcMove(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcPose(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcPoseStep(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcShow(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcTransPos(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMapNpcVisibleTime(string strPacket, ref int iReadPos)
        {
        }
    }
}
