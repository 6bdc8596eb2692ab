namespace Game.Type
{
    // 穿上裝備時伺服器給的數值
    public class CEquipData
    {
        public byte Durable, MaxDurable, Level, Star;
        public ushort Color, MagicID, SparID;
        public double LimitTime;
    }
}
