/*
 * Holds a relogin flag that ClearReloginSetting resets. It also reports an equipment repair
 * result, where a byte of 1 means success and any other value failure.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CAutoPlay
    {
        public bool mbIsRelogin;

        public void ClearReloginSetting()
        {
            mbIsRelogin = false;
        }

        public void RevRepairEquip(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? "装备修理完成" : "装备修理失败", 2.0f);
        }
    }
}
