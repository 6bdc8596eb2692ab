using Game.Type;

namespace Game.Type.Role
{
    public class CRole
    {
        public int UseFurDepth { get; set; }

        public void RefreshSpecEquipColor()
        {
        }

        public void SetFishingRodActive(CBasePlayer player, bool bActive)
        {
        }

        public void SetMaterialChangeColor(byte[] pallet)
        {
        }

        public void SetPose(E_Pose pose)
        {
        }

        public void StopMove()
        {
        }
    }
}
