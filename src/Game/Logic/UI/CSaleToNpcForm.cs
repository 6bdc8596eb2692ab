/*
 * Records the store kind the sell form opened for; any kind other than Thing is logged as
 * equipment.
 */
using UnityEngine;
using Game.Type;

namespace Game.Logic
{
    public class CSaleToNpcForm
    {
        public E_NpcStoreKind Kind { get { return m_eKind; } } private E_NpcStoreKind m_eKind;

        public void Appear(E_NpcStoreKind kind)
        {
            m_eKind = kind;
            Debug.Log("[卖给NPC] " + (kind == E_NpcStoreKind.Thing ? "物品" : "装备"));
        }
    }
}
