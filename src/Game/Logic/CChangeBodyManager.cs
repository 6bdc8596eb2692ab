/*
 * Shows one length-prefixed string from the server as a short notice.
 */
using Game.Connect;

namespace Game.Logic
{
    public class CChangeBodyManager
    {
        public void RevServerMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }
    }
}
