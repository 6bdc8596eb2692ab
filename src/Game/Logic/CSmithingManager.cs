/*
 * Turns smithing result packets into fixed two-second short messages; none of the three handlers
 * reads from the packet or keeps any state.
 */
namespace Game.Logic
{
    public class CSmithingManager
    {
        public void RevEnhaceSuccess(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg("精炼成功", 2.0f);
        }

        public void RevReinForceFail()
        {
            UIHandle.AC_shortMsgForm.showMsg("强化失败", 2.0f);
        }

        public void RevReinForceSuccess(string strPacket, ref int iReadPos)
        {
            UIHandle.AC_shortMsgForm.showMsg("强化成功", 2.0f);
        }
    }
}
