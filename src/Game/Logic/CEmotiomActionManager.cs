/*
 * Reads a player from the packet and sets its emotion byte. When ReadPlayer returns null, the
 * emotion byte is left unread.
 */
using Game.Connect;
using Game.Type.Role;

namespace Game.Logic
{
    public class CEmotiomActionManager
    {
        // 角色 ID, 表情
        public void RevEmotion(string strPacket, ref int iReadPos)
        {
            CBasePlayer tPlayer = WL.GameManager.HumManage.ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer != null)
                tPlayer.Emotion = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }
    }
}
