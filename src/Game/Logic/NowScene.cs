/*
 * Keeps per-NPC state for the current map in a static table keyed by NPC number. Every handler
 * starts with ReadNpc, which reads the number and returns the existing entry or creates a new one,
 * so a packet for an unseen NPC adds it with default fields. Each handler then reads its own
 * values into that entry; only the init packet clears the table first. Entries are removed only by
 * that clear.
 */
using System.Collections.Generic;
using Game.Connect;

namespace Game.Logic
{
    // 目前場景: 地圖 NPC 的狀態
    public static class NowScene
    {
        /// <summary>
        /// A plain mutable record; its fields stay at zero or false until a packet sets them.
        /// </summary>
        public class CMapNpc
        {
            public byte Step;
            public ushort X;
            public ushort Y;
            public int HideTime;
            public int VisibleTime;
            public bool IsShow;
            public byte Status;
            public byte Emotion;
            public byte Pose;
            public byte PoseStep;
            public byte SignIcon;
        }

        private static Dictionary<ushort, CMapNpc> ms_MapNpcs = new Dictionary<ushort, CMapNpc>();

        public static Dictionary<ushort, CMapNpc> MapNpcs { get { return ms_MapNpcs; } }

        // 每個封包以 NPC 編號開頭
        private static CMapNpc ReadNpc(string strPacket, ref int iReadPos)
        {
            ushort wNpcID = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            CMapNpc tNpc;
            // Looking up before inserting keeps one object per NPC number, and later packets
            // update that object in place.
            if (!ms_MapNpcs.TryGetValue(wNpcID, out tNpc))
            {
                tNpc = new CMapNpc();
                ms_MapNpcs[wNpcID] = tNpc;
            }
            return tNpc;
        }

        private static byte ReadByte(string strPacket, ref int iReadPos)
        {
            return CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public static void RevChangeSignIcon(string strPacket, ref int iReadPos)
        {
            // C# evaluates the left side of the assignment first, so the NPC number is read before
            // the value byte.
            ReadNpc(strPacket, ref iReadPos).SignIcon = ReadByte(strPacket, ref iReadPos);
        }

        // 數量, 再每個 NPC 編號, 狀態 (換地圖時整張重讀)
        public static void RevInitMNpcStatus(string strPacket, ref int iReadPos)
        {
            // Clears the whole table, so NPCs from the previous map are dropped along with their
            // positions and poses; new entries get only Status set.
            ms_MapNpcs.Clear();
            byte byCount = ReadByte(strPacket, ref iReadPos);
            // The byte count limits one init packet to 255 NPCs.
            for (int i = 0; i < byCount; i++)
                ReadNpc(strPacket, ref iReadPos).Status = ReadByte(strPacket, ref iReadPos);
        }

        public static void RevMapNpcChangeStep(string strPacket, ref int iReadPos)
        {
            ReadNpc(strPacket, ref iReadPos).Step = ReadByte(strPacket, ref iReadPos);
        }

        public static void RevMapNpcEmotion(string strPacket, ref int iReadPos)
        {
            ReadNpc(strPacket, ref iReadPos).Emotion = ReadByte(strPacket, ref iReadPos);
        }

        public static void RevMapNpcHideTime(string strPacket, ref int iReadPos)
        {
            // This value is read as an int, not a byte like most NPC fields.
            ReadNpc(strPacket, ref iReadPos).HideTime = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }

        // NPC 編號, x, y
        public static void RevMapNpcMove(string strPacket, ref int iReadPos)
        {
            CMapNpc tNpc = ReadNpc(strPacket, ref iReadPos);
            // X is read before Y.
            tNpc.X = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
            tNpc.Y = CBaseConnect.PacketReadOne<ushort>(strPacket, ref iReadPos);
        }

        public static void RevMapNpcPose(string strPacket, ref int iReadPos)
        {
            ReadNpc(strPacket, ref iReadPos).Pose = ReadByte(strPacket, ref iReadPos);
        }

        public static void RevMapNpcPoseStep(string strPacket, ref int iReadPos)
        {
            ReadNpc(strPacket, ref iReadPos).PoseStep = ReadByte(strPacket, ref iReadPos);
        }

        public static void RevMapNpcShow(string strPacket, ref int iReadPos)
        {
            // No value is read, and nothing here sets IsShow back to false.
            ReadNpc(strPacket, ref iReadPos).IsShow = true;
        }

        // 瞬間移動: 同 RevMapNpcMove, 不走過去
        public static void RevMapNpcTransPos(string strPacket, ref int iReadPos)
        {
            // Both packets store only X and Y, so the table cannot tell a jump from a walk.
            RevMapNpcMove(strPacket, ref iReadPos);
        }

        public static void RevMapNpcVisibleTime(string strPacket, ref int iReadPos)
        {
            ReadNpc(strPacket, ref iReadPos).VisibleTime = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
        }
    }
}
