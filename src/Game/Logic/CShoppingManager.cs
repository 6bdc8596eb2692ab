namespace Game.Logic
{
    public class CShoppingManager
    {
        public void DBLimitMessage(string strPacket, ref int iReadPos)
        {
        }

        public void DoGetMenuInLogin(string strPacket, ref int iReadPos)
        {
        }

        public void DoGetMenuInLogin2(string strPacket, ref int iReadPos)
        {
        }

        public void DoGetNewMenuBySer(string strPacket, ref int iReadPos)
        {
        }

        public void DoGetNewMenuBySer2(string strPacket, ref int iReadPos)
        {
        }

        public void GetResultToSet(string strPacket, ref int iReadPos)
        {
        }

        public void GetResultToSet2(string strPacket, ref int iReadPos)
        {
        }

        public void GetResultToSet3(string strPacket, ref int iReadPos)
        {
        }

        public void GetServerShopMsg(string strPacket, ref int iReadPos)
        {
        }

        public void GetShopBonus(string strPacket, ref int iReadPos)
        {
        }

        public void RecvCardAddPointResult(string strPacket, ref int iReadPos)
        {
        }

        public void RevAllLimitInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevBeatResult(string strPacket, ref int iReadPos)
        {
        }

        public void RevDayFloatShop(string strPacket, ref int iReadPos)
        {
        }

        public void RevDBLimitItemInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevOneLimitInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevPurpleBuyInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevPurpleDiamond(string strPacket, ref int iReadPos)
        {
        }

        public void RevPurpleShopInfo(string strPacket, ref int iReadPos)
        {
        }

        public void RevSavePoint(string strPacket, ref int iReadPos)
        {
        }

        public void RevSerOpenSet(string strPacket, ref int iReadPos)
        {
        }
    }
}
