/*
 * Data shared by player characters and filled from server data: identity, appearance, position and
 * activity, held in public fields and auto-properties with no logic. Cplayer extends it for the
 * local player. Role links to the CRole model, which keeps the colours, rod and pose.
 */
using System.Collections.Generic;

namespace Game.Type.Role
{
    public class CBasePlayer
    {
        // 伺服器告知的角色資料: 名字、等級、職業、裝備 (部位 -> 物品 ID)、是否脫下外裝、狀態、所在地圖與座標、書櫃聲音與桌面、稱號、表情
        public string Name;
        public byte Lv;
        public byte Job;
        /// <summary>
        /// Created empty for each instance, so it is not null unless replaced.
        /// </summary>
        public Dictionary<byte, ushort> Equips = new Dictionary<byte, ushort>();
        public bool isBodyOff;
        public byte State;
        public ushort MapID;
        public ushort X;
        public ushort Y;
        public byte BookSound;
        public byte BookDesk;
        public ushort Title;
        public string TitleName;
        public byte Emotion;
        public int FishIdx { get; set; }
        public byte FishKind { get; set; }
        public int ID { get; set; }
        public bool isAutoGather;
        public bool isDoFishing;
        public int Patt2 { get; set; }
        /// <summary>
        /// Palette bytes; CRole.SetMaterialChangeColor clones the array it is given, so later edits
        /// here do not reach the model.
        /// </summary>
        public byte[] PlayerPallet;
        /// <summary>
        /// Kept separately from Role.Pose; nothing in these classes keeps the two in step.
        /// </summary>
        public E_Pose Pose_Kind { get; set; }
        public CRole Role { get; set; }
        public int SitFurIdxPos { get; set; }
        public int SitHomeIdx { get; set; }
        public int TrafficID { get; set; }
    }
}
