namespace Game.Logic
{
    public class CAutoPlay
    {
        public bool mbIsRelogin;

        public void ClearReloginSetting()
        {
            mbIsRelogin = false;
        }

        public void RevRepairEquip(string strPacket, ref int iReadPos)
        {
        }
    }
}
