using UnityEngine;

namespace Game.Logic
{
    public class CFireWorksManager : MonoBehaviour
    {
        public void RevSetBom(string strPacket, ref int iReadPos)
        {
        }
    }
}
