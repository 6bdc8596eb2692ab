namespace Game.Logic
{
    public class CCampManager
    {
        public void AddAllCamp()
        {
        }

        public void RevChangCamp(string strPacket, ref int iReadPos)
        {
        }

        public void RevNewCamp(string strPacket, ref int iReadPos)
        {
        }

        public void RevOldCamp(string strPacket, ref int iReadPos)
        {
        }

        public void RevPlayersCloseCamp(string strPacket, ref int iReadPos)
        {
        }
    }
}
