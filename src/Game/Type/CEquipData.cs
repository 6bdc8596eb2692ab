namespace Game.Type
{
    // 穿在身上的一件裝備與伺服器給的數值
    public class CEquipData
    {
        public ushort ID;
        public byte Durable;
        public ushort Color;
        public double LimitTime;
        public byte MaxDurable;
        public byte Level;
        public ushort MagicID;
        public byte Star;
        public ushort SparID;

        public CEquipData(ushort wID, byte byDurable = 0, ushort wColor = 0, double dLimitTime = 0, byte byMaxDurable = 0, byte byLevel = 0, ushort wMagicID = 0, byte byStar = 0, ushort wSparID = 0)
        {
            ID = wID;
            Durable = byDurable;
            Color = wColor;
            LimitTime = dLimitTime;
            MaxDurable = byMaxDurable;
            Level = byLevel;
            MagicID = wMagicID;
            Star = byStar;
            SparID = wSparID;
        }
    }
}
