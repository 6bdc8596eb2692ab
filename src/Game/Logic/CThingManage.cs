namespace Game.Logic
{
    public class CThingManage
    {
        public void RevAddItemIdx(string strPacket)
        {
        }

        public void RevDamageEquip(string strPacket)
        {
        }

        public void RevDamageInfo(string strPacket)
        {
        }

        public void RevDamageSomeThing(string strPacket, ref int iReadPos)
        {
        }

        public void RevDelItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevDelItemIdx(string strPacket)
        {
        }

        public void RevFNpcFightDamage(string strPacket, ref int iReadPos)
        {
        }

        public void RevGetItem(string strPacket, ref int iReadPos)
        {
        }

        public void RevItemIdxToEquip(string strPacket)
        {
        }

        public void RevItemIdxToEquipFNpc(string strPacket)
        {
        }

        public void RevMoveItem(string strPacket)
        {
        }

        public void RevPlayerThing(string strPacket)
        {
        }

        public void RevSellItemMsg(string strPacket, ref int iReadPos)
        {
        }

        public void RevSomeThingDamage(string strPacket, ref int iReadPos)
        {
        }

        public void ThrowSpecItemCheck(string strPacket, ref int iReadPos)
        {
        }
    }
}
