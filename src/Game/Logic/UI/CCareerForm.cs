/*
 * Appear marks the career form shown and logs the type name for the current FormType; error
 * packets show their string as a short message.
 */
using UnityEngine;
using Game.Connect;
using Game.Type;

namespace Game.Logic
{
    // 轉生命格視窗: 依力量與智力分為平衡、戰鬥、魔法型
    public class CCareerForm
    {
        public E_CareerFormType FormType { get; set; }
        public bool IsAppear { get { return m_bAppear; } } private bool m_bAppear;
        private static string[] ms_TypeNames = { "平衡型", "战斗型", "魔法型" };

        public void Appear()
        {
            m_bAppear = true;
            // FormType must map to 0, 1 or 2, because its int value indexes the three names.
            Debug.Log("[转生] " + ms_TypeNames[(int)FormType]);
        }

        public void RevErrorMsg(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }
    }
}
