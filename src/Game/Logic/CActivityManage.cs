/*
 * Shows activity notices from the server as short messages, each read from one length-prefixed
 * string.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    public static class CActivityManage
    {
        // 新團隊對抗賽訊息
        public static void RevNewVsTeamMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        // 新團隊對抗賽前三名隊伍
        public static void RevNewVsTop3(string strPacket, ref int iReadPos)
        {
            // The packet carries exactly three team names in order. They are joined with commas
            // into one message, shown with 5.0f instead of the usual 2.0f.
            List<string> names = new List<string>();
            for (int i = 0; i < 3; i++)
                names.Add(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos));
            UIHandle.AC_shortMsgForm.showMsg("团队对抗赛前三名: " + string.Join(", ", names), 5.0f);
        }

        // 爬塔活動訊息
        public static void RevTowerActiveMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }
    }
}
