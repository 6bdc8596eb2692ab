namespace Game.Logic
{
    // 拆卸裝備 (失敗由 23/150 另外顯示)
    public class CDismantleManager
    {
        public void RevDismantle(string strPacket)
        {
            UIHandle.AC_shortMsgForm.showMsg("拆卸成功", 2.0f);
        }
    }
}
