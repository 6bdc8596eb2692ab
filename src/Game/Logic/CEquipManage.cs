namespace Game.Logic
{
    public class CEquipManage
    {
        public void RevEquipToItem(string strPacket)
        {
        }

        public void RevEquipToItemFNpc(string strPacket)
        {
        }

        public void RevFitEquip(string strPacket)
        {
        }
    }
}
