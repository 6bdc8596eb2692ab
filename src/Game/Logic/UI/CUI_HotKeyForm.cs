using UnityEngine;
using Game.Connect;

namespace Game.Logic
{
    public class CUI_HotKeyForm
    {
        public byte[] KeySettings { get { return m_KeySettings; } } private byte[] m_KeySettings = new byte[0];

        // 其餘每個 byte 是一個鍵的設定值
        public void ReceiveData(string strPacket)
        {
            int iReadPos = 1;
            string strKeys = CBaseConnect.PacketReadRest(strPacket, ref iReadPos);
            m_KeySettings = new byte[strKeys.Length];
            for (int i = 0; i < strKeys.Length; i++)
                m_KeySettings[i] = (byte)strKeys[i];
            Debug.Log("[快捷键] " + string.Join(" ", m_KeySettings));
        }

        public void CheckSkillImgGray(ushort skillId)
        {
        }
    }
}
