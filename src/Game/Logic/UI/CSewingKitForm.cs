namespace Game.Logic
{
    public class CSewingKitForm
    {
        public void RevResult(string strPacket, ref int iReadPos)
        {
        }
    }
}
