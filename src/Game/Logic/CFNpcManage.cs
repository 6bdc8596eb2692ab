namespace Game.Logic
{
    public class CFNpcManage
    {
        public void RevCancelGoFightNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevLoginInitGoFightFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetGoFightFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevAddFollowNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangeName(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangeNpcId(string strPacket, ref int iReadPos)
        {
        }

        public void RevChangePetPacket(string strPacket, ref int iReadPos, byte byKind)
        {
        }

        public void RevDelFollowNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevIntoSceneFNpc(string strPacket, ref int iReadPos)
        {
        }

        public void RevNotRidePet(string strPacket, ref int iReadPos)
        {
        }

        public void RevRidePet(string strPacket, ref int iReadPos)
        {
        }

        public void RevRidePetToMe(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetFNpcAttr(string strPacket, ref int iReadPos)
        {
        }
    }
}
