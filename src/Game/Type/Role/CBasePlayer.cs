using Game.Type;

namespace Game.Type.Role
{
    public class CBasePlayer
    {
        public int FishIdx { get; set; }
        public byte FishKind { get; set; }
        public int ID { get; set; }
        public bool isAutoGather;
        public bool isDoFishing;
        public int Patt2 { get; set; }
        public byte[] PlayerPallet;
        public E_Pose Pose_Kind { get; set; }
        public CRole Role { get; set; }
        public int SitFurIdxPos { get; set; }
        public int SitHomeIdx { get; set; }
        public int TrafficID { get; set; }
    }
}
