using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    // 鍛造: 強化與精煉身上裝備的結果
    public class CSmithingManager
    {
        public void RevEnhaceSuccess(string strPacket, ref int iReadPos)
        {
            SetEquip(strPacket, ref iReadPos, false);
            UIHandle.AC_shortMsgForm.showMsg("精炼成功", 2.0f);
        }

        public void RevReinForceFail()
        {
            UIHandle.AC_shortMsgForm.showMsg("强化失败", 2.0f);
        }

        public void RevReinForceSuccess(string strPacket, ref int iReadPos)
        {
            SetEquip(strPacket, ref iReadPos, true);
            UIHandle.AC_shortMsgForm.showMsg("强化成功", 2.0f);
        }

        // 部位 byte, 強化等級或星數 byte
        private void SetEquip(string strPacket, ref int iReadPos, bool bLevel)
        {
            CEquipData tEquip = WL.GameManager.EquipManage.ReadEquip(false, strPacket, ref iReadPos);
            byte byValue = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (tEquip == null) return;
            if (bLevel)
                tEquip.Level = byValue;
            else
                tEquip.Star = byValue;
        }
    }
}
