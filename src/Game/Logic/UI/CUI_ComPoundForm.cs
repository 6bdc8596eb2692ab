/*
 * Turns crafting results into two-second short messages: an inlay packet carries a success byte (1
 * means success) and then an int gold cost, while a mix packet carries a single success byte.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CUI_ComPoundForm
    {
        public void RevMagciSparInlay(string strPacket, ref int iReadPos)
        {
            // The result byte must be read before the cost on the next line because both reads
            // share iReadPos and the fields arrive in that order.
            string strResult = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? "镶嵌成功" : "镶嵌失败";
            UIHandle.AC_shortMsgForm.showMsg(strResult + "，花费" + CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos) + "金", 2.0f);
        }

        public void RevMixMsg(string strPacket)
        {
            // This handler gets no shared position, so it starts at 1 and skips the packet's first
            // character itself.
            int iReadPos = 1;
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos) == 1 ? "合成成功" : "合成失败", 2.0f);
        }
    }
}
