namespace Game.Logic
{
    public class CUI_HotKeyForm
    {
        public void ReceiveData(string strPacket)
        {
        }

        public void CheckSkillImgGray(ushort skillId)
        {
        }
    }
}
