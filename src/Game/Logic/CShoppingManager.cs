/*
 * Keeps the shop state sent by the server and shows its result texts. Price tables (item number to
 * int price) are rebuilt by ReadMenu. Count tables (item number to ushort count) are rebuilt by
 * ReadItemCounts or patched one item at a time by ReadItemCount. Four int or byte values are
 * overwritten directly. Result and message packets read one byte or one string, pass text to the
 * short-message form, and change no state.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 商城: 選單 (物品 → 價格), 限量物品 (物品 → 數量), 紫鑽, 點數與結果訊息
    public class CShoppingManager
    {
        /// <summary>
        /// Filled both by the login menu packet and by the later server menu packet; each one
        /// replaces the whole table, so whichever arrives last wins.
        /// </summary>
        private Dictionary<ushort, int> m_Menu = new Dictionary<ushort, int>();
        /// <summary>
        /// Same pairing of login and server packets as Menu, through the same parser.
        /// </summary>
        private Dictionary<ushort, int> m_Menu2 = new Dictionary<ushort, int>();
        private Dictionary<ushort, int> m_DayFloatShop = new Dictionary<ushort, int>();
        private Dictionary<ushort, int> m_PurpleShop = new Dictionary<ushort, int>();
        /// <summary>
        /// Rebuilt whole by RevAllLimitInfo or patched for a single item by RevOneLimitInfo.
        /// </summary>
        private Dictionary<ushort, ushort> m_Limits = new Dictionary<ushort, ushort>();
        /// <summary>
        /// Only ever patched one item at a time; nothing in this class clears it, so entries
        /// persist until overwritten.
        /// </summary>
        private Dictionary<ushort, ushort> m_DBLimits = new Dictionary<ushort, ushort>();
        /// <summary>
        /// Rebuilt whole by RevPurpleBuyInfo.
        /// </summary>
        private Dictionary<ushort, ushort> m_PurpleBought = new Dictionary<ushort, ushort>();
        private byte m_byOpenSet;
        private int m_iBonus;
        private int m_iPurpleDiamond;
        private int m_iPoint;

        public Dictionary<ushort, int> Menu { get { return m_Menu; } }
        public Dictionary<ushort, int> Menu2 { get { return m_Menu2; } }
        public Dictionary<ushort, int> DayFloatShop { get { return m_DayFloatShop; } }
        public Dictionary<ushort, int> PurpleShop { get { return m_PurpleShop; } }
        public Dictionary<ushort, ushort> Limits { get { return m_Limits; } }
        public Dictionary<ushort, ushort> DBLimits { get { return m_DBLimits; } }
        public Dictionary<ushort, ushort> PurpleBought { get { return m_PurpleBought; } }
        public byte OpenSet { get { return m_byOpenSet; } }
        public int Bonus { get { return m_iBonus; } }
        public int PurpleDiamond { get { return m_iPurpleDiamond; } }
        public int Point { get { return m_iPoint; } }

        // 數量, 再每項 物品編號, 價格
        private static void ReadMenu(Dictionary<ushort, int> tMenu, string strPacket, ref int iReadPos)
        {
            // Cleared first so items dropped from a new menu do not linger; a one-byte count
            // limits a menu to 255 items.
            tMenu.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
            {
                ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
                // Indexer assignment: an item listed twice keeps the later price rather than
                // throwing.
                tMenu[wItemID] = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            }
        }

        // 物品編號, 數量
        private static void ReadItemCount(Dictionary<ushort, ushort> tList, string strPacket, ref int iReadPos)
        {
            ushort wItemID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            // Overwrites the count for a known item or adds a new entry; other entries stay as
            // they are.
            tList[wItemID] = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        // 數量, 再每項 物品編號, 數量
        private static void ReadItemCounts(Dictionary<ushort, ushort> tList, string strPacket, ref int iReadPos)
        {
            // Clearing first makes this a full replacement, while ReadItemCount alone only
            // patches.
            tList.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                ReadItemCount(tList, strPacket, ref iReadPos);
        }

        // 結果: 1 成功, 其他失敗
        private static void ShowResult(string strPacket, ref int iReadPos, string strOk, string strFail)
        {
            // Only byte 1 picks the success text; 0 or any other value shows the failure text.
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? strOk : strFail, 2.0f);
        }

        private static void ShowMsg(string strPacket, ref int iReadPos)
        {
            // Shows the server's text as is.
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        public void DBLimitMessage(string strPacket, ref int iReadPos)
        {
            ShowMsg(strPacket, ref iReadPos);
        }

        public void DoGetMenuInLogin(string strPacket, ref int iReadPos)
        {
            ReadMenu(m_Menu, strPacket, ref iReadPos);
        }

        public void DoGetMenuInLogin2(string strPacket, ref int iReadPos)
        {
            ReadMenu(m_Menu2, strPacket, ref iReadPos);
        }

        public void DoGetNewMenuBySer(string strPacket, ref int iReadPos)
        {
            ReadMenu(m_Menu, strPacket, ref iReadPos);
        }

        public void DoGetNewMenuBySer2(string strPacket, ref int iReadPos)
        {
            ReadMenu(m_Menu2, strPacket, ref iReadPos);
        }

        public void GetResultToSet(string strPacket, ref int iReadPos)
        {
            ShowResult(strPacket, ref iReadPos, "购买成功", "购买失败");
        }

        public void GetResultToSet2(string strPacket, ref int iReadPos)
        {
            // Reads the same byte and shows the same texts as GetResultToSet; the three result
            // entry points behave identically.
            GetResultToSet(strPacket, ref iReadPos);
        }

        public void GetResultToSet3(string strPacket, ref int iReadPos)
        {
            GetResultToSet(strPacket, ref iReadPos);
        }

        public void GetServerShopMsg(string strPacket, ref int iReadPos)
        {
            ShowMsg(strPacket, ref iReadPos);
        }

        public void GetShopBonus(string strPacket, ref int iReadPos)
        {
            // Overwritten per packet, not added to; the purple diamond, point and open-setting
            // values work the same way.
            m_iBonus = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RecvCardAddPointResult(string strPacket, ref int iReadPos)
        {
            ShowResult(strPacket, ref iReadPos, "点数卡储值成功", "点数卡储值失败");
        }

        public void RevAllLimitInfo(string strPacket, ref int iReadPos)
        {
            // Full replacement, so any counts patched earlier by RevOneLimitInfo are discarded
            // here.
            ReadItemCounts(m_Limits, strPacket, ref iReadPos);
        }

        public void RevBeatResult(string strPacket, ref int iReadPos)
        {
            ShowResult(strPacket, ref iReadPos, "竞标成功", "竞标失败");
        }

        public void RevDayFloatShop(string strPacket, ref int iReadPos)
        {
            ReadMenu(m_DayFloatShop, strPacket, ref iReadPos);
        }

        public void RevDBLimitItemInfo(string strPacket, ref int iReadPos)
        {
            ReadItemCount(m_DBLimits, strPacket, ref iReadPos);
        }

        public void RevOneLimitInfo(string strPacket, ref int iReadPos)
        {
            // Patches one count without clearing; a later RevAllLimitInfo replaces it along with
            // everything else.
            ReadItemCount(m_Limits, strPacket, ref iReadPos);
        }

        public void RevPurpleBuyInfo(string strPacket, ref int iReadPos)
        {
            // Full replacement of the bought counts.
            ReadItemCounts(m_PurpleBought, strPacket, ref iReadPos);
        }

        public void RevPurpleDiamond(string strPacket, ref int iReadPos)
        {
            m_iPurpleDiamond = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevPurpleShopInfo(string strPacket, ref int iReadPos)
        {
            ReadMenu(m_PurpleShop, strPacket, ref iReadPos);
        }

        public void RevSavePoint(string strPacket, ref int iReadPos)
        {
            m_iPoint = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        public void RevSerOpenSet(string strPacket, ref int iReadPos)
        {
            m_byOpenSet = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }
    }
}
