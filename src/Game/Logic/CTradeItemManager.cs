/*
 * Tracks one player trade: the partner and the latest gold and item IDs offered. Starting or
 * failing a trade goes through SetPartner, which also wipes the offer. A trade info packet then
 * replaces the offer wholesale.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 玩家交易: 交易對象與對方放上的金錢、物品
    public class CTradeItemManager
    {
        public string Partner { get { return m_strPartner; } } private string m_strPartner = string.Empty;
        public int Gold { get { return m_iGold; } } private int m_iGold;
        public List<ushort> Items { get { return m_Items; } } private List<ushort> m_Items = new List<ushort>();

        public void RevFail(string strPacket, ref int iReadPos)
        {
            // An empty partner string marks no active trade, and gold and items are cleared with
            // it.
            SetPartner(string.Empty);
            UIHandle.AC_shortMsgForm.showMsg("交易失败", 2.0f);
        }

        public void RevStartTrade(string strPacket, ref int iReadPos)
        {
            SetPartner(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
        }

        public void RevTradeInfo(string strPacket, ref int iReadPos)
        {
            // The order is gold, then a byte count, then that many item IDs.
            m_iGold = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            // Cleared before reading so the list holds only this packet's items, at most 255.
            m_Items.Clear();
            byte byCount = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            for (int i = 0; i < byCount; i++)
                m_Items.Add(CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos));
        }

        /// <summary>
        /// This is the one place where a partner change resets gold and items, so an old offer
        /// never carries over to a new partner.
        /// </summary>
        private void SetPartner(string strPartner)
        {
            m_strPartner = strPartner;
            m_iGold = 0;
            m_Items.Clear();
        }
    }
}
