using Game.Connect;

namespace Game.Logic
{
    // 縫紉介面
    public class CSewingKitForm
    {
        // 成功 byte (1 成功)
        public void RevResult(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? "缝纫成功" : "缝纫失败", 2.0f);
        }
    }
}
