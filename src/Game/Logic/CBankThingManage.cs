namespace Game.Logic
{
    public static class CBankThingManage
    {
        public static void ClearAllThing()
        {
        }

        public static void RevBankFormStopDrawAnimated()
        {
        }

        public static void RevBankFormStopSaveAnimated()
        {
        }

        public static void RevDelItem(string strPacket, ref int iReadPos)
        {
        }

        public static void RevDelItemIdx(string strPacket, ref int iReadPos)
        {
        }

        public static void RevGetItem(string strPacket, ref int iReadPos)
        {
        }

        public static void RevGetItemIdx(string strPacket, ref int iReadPos)
        {
        }

        public static void RevInitThing(string strPacket, ref int iReadPos)
        {
        }

        public static void RevMoveItem(string strPacket, ref int iReadPos)
        {
        }

        public static void RevReleaseBankGridResult(string strPacket, ref int iReadPos)
        {
        }
    }
}
