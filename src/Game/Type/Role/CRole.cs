/*
 * Holds a character model's visual state: material and special-equipment colour arrays,
 * fishing-rod visibility and pose. Its setters only record values, and SpecEquipColor follows the
 * material colours only when RefreshSpecEquipColor is called after SetMaterialChangeColor.
 */
namespace Game.Type.Role
{
    // 角色的模型: 記下材質與特殊裝備的顏色、釣竿與姿勢, 畫出它們是引擎的工作
    public class CRole
    {
        public byte[] MaterialColor { get { return m_MaterialColor; } } private byte[] m_MaterialColor;
        public byte[] SpecEquipColor { get { return m_SpecEquipColor; } } private byte[] m_SpecEquipColor;
        public bool IsFishingRodActive { get { return m_bFishingRodActive; } } private bool m_bFishingRodActive;
        public E_Pose Pose { get { return m_ePose; } } private E_Pose m_ePose;
        public int UseFurDepth { get; set; }

        // 特殊裝備跟著材質換色
        public void RefreshSpecEquipColor()
        {
            // This takes the same array object, not a copy, so it stays null before any
            // SetMaterialChangeColor. A later SetMaterialChangeColor swaps in a fresh clone, so
            // this must be called again to follow it.
            m_SpecEquipColor = m_MaterialColor;
        }

        public void SetFishingRodActive(CBasePlayer player, bool bActive)
        {
            m_bFishingRodActive = bActive;
        }

        public void SetMaterialChangeColor(byte[] pallet)
        {
            // The clone keeps later edits to the caller's pallet out of the model; a null pallet
            // throws NullReferenceException.
            m_MaterialColor = (byte[])pallet.Clone();
        }

        public void SetPose(E_Pose pose)
        {
            m_ePose = pose;
        }

        // 走動的動畫屬引擎的工作, 這裡角色即時到達座標, 沒有移動可停
        public void StopMove()
        {
        }
    }
}
