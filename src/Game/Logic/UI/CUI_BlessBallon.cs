using UnityEngine;

namespace Game.Logic
{
    public class CUI_BlessBallon : MonoBehaviour
    {
        public void RevCommand(string strPacket, ref int iReadPos)
        {
        }
    }
}
