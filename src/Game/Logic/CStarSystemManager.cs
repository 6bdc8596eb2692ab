namespace Game.Logic
{
    public class CStarSystemManager
    {
        public void RecSetStar(string strPacket, ref int iReadPos)
        {
        }

        public void SetStarinSky(string strPacket, ref int iReadPos)
        {
        }
    }
}
