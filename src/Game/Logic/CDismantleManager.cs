/*
 * Shows a fixed success notice whenever a dismantle packet arrives; the packet content is not
 * read.
 */
namespace Game.Logic
{
    public class CDismantleManager
    {
        public void RevDismantle(string strPacket)
        {
            UIHandle.AC_shortMsgForm.showMsg("拆卸成功", 2.0f);
        }
    }
}
