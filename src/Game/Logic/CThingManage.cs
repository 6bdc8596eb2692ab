/*
 * Routes item and equipment packets. Bag changes go to the owned CItemBag, and durability and
 * equip changes go to the game's equipment manager; a few packets only show a message. Handlers
 * without a read-position parameter start at index 1, while the others continue from the caller's
 * cursor. Several handlers only forward to another handler.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CThingManage
    {
        /// <summary>
        /// Created once with the manager; handlers change this bag in place and never replace it.
        /// </summary>
        public CItemBag Bag { get { return m_tBag; } } private CItemBag m_tBag = new CItemBag();

        public void RevAddItemIdx(string strPacket)
        {
            // Reading starts at index 1, so the packet's first character is skipped before the bag
            // reads its data.
            int iReadPos = 1;
            m_tBag.SetIdx(strPacket, ref iReadPos);
        }

        public void RevDamageEquip(string strPacket)
        {
            // Handled exactly like RevDamageInfo.
            RevDamageInfo(strPacket);
        }

        public void RevDamageInfo(string strPacket)
        {
            int iReadPos = 1;
            // Passes false as the first flag; RevFNpcFightDamage makes the same call with true.
            WL.GameManager.EquipManage.SetDurable(false, strPacket, ref iReadPos);
        }

        public void RevDamageSomeThing(string strPacket, ref int iReadPos)
        {
            WL.GameManager.EquipManage.SetDurable(false, strPacket, ref iReadPos);
        }

        public void RevDelItem(string strPacket, ref int iReadPos)
        {
            m_tBag.Del(strPacket, ref iReadPos);
        }

        public void RevDelItemIdx(string strPacket)
        {
            int iReadPos = 1;
            m_tBag.DelIdx(strPacket, ref iReadPos);
        }

        public void RevFNpcFightDamage(string strPacket, ref int iReadPos)
        {
            WL.GameManager.EquipManage.SetDurable(true, strPacket, ref iReadPos);
        }

        public void RevGetItem(string strPacket, ref int iReadPos)
        {
            m_tBag.Get(strPacket, ref iReadPos);
        }

        public void RevItemIdxToEquip(string strPacket)
        {
            int iReadPos = 1;
            // RevItemIdxToEquipFNpc makes the same call but passes true as the first flag.
            WL.GameManager.EquipManage.ItemEquip(false, true, strPacket, ref iReadPos);
        }

        public void RevItemIdxToEquipFNpc(string strPacket)
        {
            int iReadPos = 1;
            WL.GameManager.EquipManage.ItemEquip(true, true, strPacket, ref iReadPos);
        }

        public void RevMoveItem(string strPacket)
        {
            int iReadPos = 1;
            m_tBag.Move(strPacket, ref iReadPos);
        }

        public void RevPlayerThing(string strPacket)
        {
            int iReadPos = 1;
            m_tBag.Load(strPacket, ref iReadPos);
        }

        public void RevSellItemMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        public void RevSomeThingDamage(string strPacket, ref int iReadPos)
        {
            // Forwards with the caller's cursor, so it behaves like RevDamageSomeThing.
            RevDamageSomeThing(strPacket, ref iReadPos);
        }

        public void ThrowSpecItemCheck(string strPacket, ref int iReadPos)
        {
            // A zero byte shows a fixed message; any other value does nothing.
            if (CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 0)
                UIHandle.AC_shortMsgForm.showMsg("此物品无法丢弃", 2.0f);
        }
    }
}
