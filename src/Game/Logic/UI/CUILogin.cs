using UnityEngine;

namespace Game.Logic
{
    public class CUILogin : MonoBehaviour
    {
        public bool IsNowLoading { get { return m_bNowLoading; } } private bool m_bNowLoading;
        public string LoadingName { get { return m_strLoadingName; } } private string m_strLoadingName = string.Empty;

        public void SetLoginNowLoading(bool bShow, string loadingName)
        {
            m_bNowLoading = bShow;
            m_strLoadingName = loadingName;
        }

        public void RevAccountNotExists()
        {
        }

        public void RevCharacterToSelect(string strPacket)
        {
        }

        public void RevCreateRole(string strPacket)
        {
        }

        public void RevCreateRole2()
        {
        }

        public void RevDeleteRole(string strPacket, ref int iReadPos)
        {
        }

        public void RevRequestAccPassResult(string strPacket, ref int iReadPos)
        {
        }

        public void SetBasicCountTime()
        {
        }
    }
}
