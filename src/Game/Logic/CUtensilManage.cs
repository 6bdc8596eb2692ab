namespace Game.Logic
{
    public class CUtensilManage
    {
        public CExhibitFurItem ExhibitFurItem { get; set; }
        public static CUtensilManage Instance { get; set; }

        public void CheckShowApronTraffic()
        {
        }

        public void ReleaseUseSportFur()
        {
        }

        public void RevDoBathinHome(string strPacket, ref int iReadPos)
        {
        }

        public void RevMakeMsg(string strPacket, ref int iReadPos, byte byKind)
        {
        }

        public void RevMsg(string strPacket, ref int iReadPos, byte byKind)
        {
        }

        public void RevSetHomeOpenKind(string strPacket, ref int iReadPos)
        {
        }

        public void RevSitInHome(string strPacket, ref int iReadPos)
        {
        }

        public void RevUnDoBathinHome(string strPacket, ref int iReadPos)
        {
        }

        public void ShowSportExpBar(byte sportExp, bool bShow)
        {
        }
    }
}
