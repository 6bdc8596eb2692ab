using UnityEngine;

namespace Game.Logic
{
    public class CMissionGuide : MonoBehaviour
    {
        public void OnCompleteLoginInGame()
        {
        }
    }
}
