namespace Game.Logic
{
    public class CCatchDollsForm
    {
        public void RevChangeItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevSubPoint(string strPacket, byte byKind)
        {
        }
    }
}
