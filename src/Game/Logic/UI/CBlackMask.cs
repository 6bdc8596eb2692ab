/*
 * The mask stays shown while any owner is registered.
 */
using System.Collections.Generic;

namespace Game.Logic
{
    // 黑色遮罩: 有登記者時顯示
    public class CBlackMask
    {
        private List<object> m_Owners = new List<object>();

        public bool IsAppear { get { return m_Owners.Count > 0; } }

        public void RegisterAppear(object owner)
        {
            // The Contains check means registering the same owner twice keeps one entry.
            if (!m_Owners.Contains(owner))
                m_Owners.Add(owner);
        }
    }
}
