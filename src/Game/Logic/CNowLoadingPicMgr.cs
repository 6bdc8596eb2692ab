/*
 * Collects names of loading screens marked for removal; the Contains check keeps each name once,
 * in first-call order.
 */
using System.Collections.Generic;

namespace Game.Logic
{
    public class CNowLoadingPicMgr
    {
        private List<string> m_RemovedLoadings = new List<string>();

        // 記下要移除的 Loading 畫面
        public void NeedShowLoadRemove(string loadingName)
        {
            if (!m_RemovedLoadings.Contains(loadingName))
                m_RemovedLoadings.Add(loadingName);
        }
    }
}
