/*
 * Copies the player's palette into the head color, and keeps a shop hint object that starts
 * inactive.
 */
using UnityEngine;

namespace Game.Logic
{
    public class CMainForm
    {
        // 自己頭像的顏色, 同自己角色的調色盤
        public byte[] HeadColor { get { return m_HeadColor; } } private byte[] m_HeadColor;

        public void RefreshHeadColor()
        {
            // Clone makes a separate array, so later palette changes reach HeadColor only when
            // this is called again.
            m_HeadColor = (byte[])WL.InGamePlayer.PlayerPallet.Clone();
            Debug.Log("[头像] 颜色 " + string.Join(" ", m_HeadColor));
        }

        public static CMainForm Instance { get; set; }
        public GameObject ShopHint = new GameObject("ShopHint");

        public CMainForm()
        {
            ShopHint.SetActive(false);
        }
    }
}
