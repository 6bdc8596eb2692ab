using System.Collections.Generic;

namespace Game.Type.Role
{
    // 玩家身上的寵物: 寵物編號, 名字, 屬性 (種類 -> 值) 與訓練經驗
    public class CNpc
    {
        public ushort NpcID;
        public string Name = string.Empty;
        public Dictionary<byte, int> Attrs = new Dictionary<byte, int>();
        public byte SportExp { get; set; }
    }
}
