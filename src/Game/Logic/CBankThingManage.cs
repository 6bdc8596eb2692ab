/*
 * Holds static state for the bank: one item bag, the unlocked grid count and two animation flags.
 * Each item packet handler passes the packet and the shared read position straight to the matching
 * CItemBag method, which reads its own fields and advances the position. The grid count comes from
 * the unlock result packet.
 */
using Game.Connect;

namespace Game.Logic
{
    // 倉庫的物品, 解鎖的格數, 及提領/存入的動畫
    public static class CBankThingManage
    {
        /// <summary>
        /// There is one bag for the whole process. ClearAllThing empties it instead of replacing
        /// it, so references taken from Bag stay valid.
        /// </summary>
        public static CItemBag Bag { get { return ms_tBag; } } private static CItemBag ms_tBag = new CItemBag();
        public static byte Grids { get { return ms_byGrids; } } private static byte ms_byGrids;
        public static bool mbDrawAnimated;
        public static bool mbSaveAnimated;

        public static void ClearAllThing()
        {
            ms_tBag.Clear();
        }

        /// <summary>
        /// These handlers only lower the flags; nothing in this class sets them.
        /// </summary>
        public static void RevBankFormStopDrawAnimated()
        {
            mbDrawAnimated = false;
        }

        public static void RevBankFormStopSaveAnimated()
        {
            mbSaveAnimated = false;
        }

        public static void RevDelItem(string strPacket, ref int iReadPos)
        {
            ms_tBag.Del(strPacket, ref iReadPos);
        }

        public static void RevDelItemIdx(string strPacket, ref int iReadPos)
        {
            ms_tBag.DelIdx(strPacket, ref iReadPos);
        }

        public static void RevGetItem(string strPacket, ref int iReadPos)
        {
            ms_tBag.Get(strPacket, ref iReadPos);
        }

        public static void RevGetItemIdx(string strPacket, ref int iReadPos)
        {
            ms_tBag.SetIdx(strPacket, ref iReadPos);
        }

        public static void RevInitThing(string strPacket, ref int iReadPos)
        {
            ms_tBag.Load(strPacket, ref iReadPos);
        }

        public static void RevMoveItem(string strPacket, ref int iReadPos)
        {
            ms_tBag.Move(strPacket, ref iReadPos);
        }

        public static void RevReleaseBankGridResult(string strPacket, ref int iReadPos)
        {
            // The byte is the new total grid count, not the number just unlocked, and it is shown
            // in the message.
            ms_byGrids = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            UIHandle.AC_shortMsgForm.showMsg("解除锁定成功，仓库共" + ms_byGrids + "格", 2.0f);
        }
    }
}
