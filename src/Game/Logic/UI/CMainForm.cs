using UnityEngine;

namespace Game.Logic
{
    public class CMainForm
    {
        public void RefreshHeadColor()
        {
        }

        public static CMainForm Instance { get; set; }
        public GameObject ShopHint;
    }
}
