namespace Game.Logic
{
    public class CFriendManager
    {
        public void GetFriendDeleted(string strPacket, ref int iReadPos)
        {
        }

        public void NewFriendRequest(string strPacket, ref int iReadPos)
        {
        }

        public void RevAddFriendResponse(string strPacket, ref int iReadPos)
        {
        }

        public void RevAllFriend(string strPacket, ref int iReadPos)
        {
        }

        public void RevOneFriendInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevUpdateConnectStatus(string strPacket, ref int iReadPos)
        {
        }

        public void RevUpdateFriend(string strPacket, ref int iReadPos)
        {
        }
    }
}
