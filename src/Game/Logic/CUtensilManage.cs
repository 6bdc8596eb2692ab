/*
 * Holds home and furniture state: the exhibited furniture item, whether its vehicle shows on the
 * apron, the home's open kind, and the sport experience bar. Sit and bath packets read a player, a
 * furniture index and a seat, then set that player's sit fields and pose. The undo packet zeroes
 * both fields and stands the player up. Message packets and their alias show the packet's string
 * for two seconds.
 */
using UnityEngine;
using Game.Connect;
using Game.Type;
using Game.Type.Role;

namespace Game.Logic
{
    public class CUtensilManage
    {
        /// <summary>
        /// Settable, so another item can be swapped in; CheckShowApronTraffic reads whichever item
        /// is current.
        /// </summary>
        public CExhibitFurItem ExhibitFurItem { get { return m_ExhibitFurItem; } set { m_ExhibitFurItem = value; } } private CExhibitFurItem m_ExhibitFurItem = new CExhibitFurItem();
        /// <summary>
        /// Static and settable; nothing in this class assigns it.
        /// </summary>
        public static CUtensilManage Instance { get; set; }
        public bool IsShowApronTraffic { get { return m_bShowApronTraffic; } } private bool m_bShowApronTraffic;
        public byte HomeOpenKind { get { return m_byHomeOpenKind; } } private byte m_byHomeOpenKind;
        public bool IsShowSportExpBar { get { return m_bShowSportExpBar; } } private bool m_bShowSportExpBar;
        public byte SportExpBar { get { return m_bySportExpBar; } } private byte m_bySportExpBar;

        // 展示的載具在停機坪中才顯示
        public void CheckShowApronTraffic()
        {
            // Any nonzero inApron value counts as being on the apron.
            m_bShowApronTraffic = ExhibitFurItem.inApron != 0;
            if (m_bShowApronTraffic)
                Debug.Log("[家园] 停机坪展示载具 " + ExhibitFurItem.ID);
        }

        // 訓練結束: 放開體育家具, 收起經驗條
        public void ReleaseUseSportFur()
        {
            // Sets the bar value to 0 and hides the bar.
            ShowSportExpBar(0, false);
        }

        // 玩家 ID, 家具索引, 座位
        public void RevDoBathinHome(string strPacket, ref int iReadPos)
        {
            // All three fields are read before the null check, so the cursor ends past them even
            // when the player is unknown.
            CBasePlayer tPlayer = WL.GameManager.HumManage.ReadPlayer(strPacket, ref iReadPos);
            int iHomeIdx = CBaseConnect.PacketReadOne<int>(strPacket, ref iReadPos);
            byte byPos = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
            if (tPlayer == null)
                return;
            tPlayer.SitHomeIdx = iHomeIdx;
            tPlayer.SitFurIdxPos = byPos;
            tPlayer.Pose_Kind = E_Pose.Sit;
        }

        public void RevMakeMsg(string strPacket, ref int iReadPos, byte byKind)
        {
            // byKind is passed on, but RevMsg only reads one string.
            RevMsg(strPacket, ref iReadPos, byKind);
        }

        public void RevMsg(string strPacket, ref int iReadPos, byte byKind)
        {
            UIHandle.AC_shortMsgForm.showMsg(CBaseConnect.PacketReadOne<string>(strPacket, ref iReadPos), 2.0f);
        }

        // 家園開放給誰進入
        public void RevSetHomeOpenKind(string strPacket, ref int iReadPos)
        {
            m_byHomeOpenKind = CBaseConnect.PacketReadOne<byte>(strPacket, ref iReadPos);
        }

        public void RevSitInHome(string strPacket, ref int iReadPos)
        {
            // Sitting uses the same fields and pose as bathing.
            RevDoBathinHome(strPacket, ref iReadPos);
        }

        // 玩家 ID
        public void RevUnDoBathinHome(string strPacket, ref int iReadPos)
        {
            CBasePlayer tPlayer = WL.GameManager.HumManage.ReadPlayer(strPacket, ref iReadPos);
            if (tPlayer == null)
                return;
            // The chained assignment sets both fields to 0.
            tPlayer.SitHomeIdx = tPlayer.SitFurIdxPos = 0;
            tPlayer.Pose_Kind = E_Pose.Stand;
        }

        public void ShowSportExpBar(byte sportExp, bool bShow)
        {
            m_bySportExpBar = sportExp;
            m_bShowSportExpBar = bShow;
            // Logs only when the bar is being shown.
            if (bShow)
                Debug.Log("[训练] 经验 " + sportExp);
        }
    }
}
