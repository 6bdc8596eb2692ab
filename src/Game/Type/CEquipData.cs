/*
 * Value bag built by Cplayer.ItemIdxToEquipFNpc and passed to EquipManage.SetEquip.
 */
namespace Game.Type
{
    // 裝備穿上時給的數值
    public class CEquipData
    {
        public byte Durable, MaxDurable, Level, Star;
        public ushort Color, MagicID, SparID;
        public double LimitTime;
    }
}
