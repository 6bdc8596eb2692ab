namespace Game.Logic
{
    public class CSlotmachForm3
    {
        public void RevSlotmachRewardID(string strPacket, ref int iReadPos)
        {
        }

        public void SlotmachAct(string strPacket, byte byKind, ref int iReadPos)
        {
        }
    }
}
