using Game.Type;

namespace Game.Logic
{
    public class CCareerForm
    {
        public E_CareerFormType FormType { get; set; }

        public void Appear()
        {
        }

        public void RevErrorMsg(string strPacket, ref int iReadPos)
        {
        }
    }
}
