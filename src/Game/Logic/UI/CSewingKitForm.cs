/*
 * Reads one result byte: 1 shows the success message and any other value the failure message.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CSewingKitForm
    {
        public void RevResult(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? "缝纫成功" : "缝纫失败", 2.0f);
        }
    }
}
