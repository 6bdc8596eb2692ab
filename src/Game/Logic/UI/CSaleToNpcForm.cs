using UnityEngine;
using Game.Type;

namespace Game.Logic
{
    // 賣給 NPC 的介面: 賣物品或賣裝備
    public class CSaleToNpcForm
    {
        public bool IsShow { get { return m_bShow; } } private bool m_bShow;
        public E_NpcStoreKind Kind { get { return m_eKind; } } private E_NpcStoreKind m_eKind;

        public void Appear(E_NpcStoreKind kind)
        {
            m_bShow = true;
            m_eKind = kind;
            Debug.Log("[卖给NPC] " + (kind == E_NpcStoreKind.Thing ? "物品" : "装备"));
        }
    }
}
