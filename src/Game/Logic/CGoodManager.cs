namespace Game.Logic
{
    public class CGoodManager
    {
        public void ClearOtherSpecDoorItem()
        {
        }

        public void ClearSpecDoorItem()
        {
        }

        public void RevDelGdThing(string strPacket, ref int iReadPos)
        {
        }

        public void RevGrowInSpecFloor(string strPacket, ref int iReadPos)
        {
        }

        public void RevInitSceneThing(string strPacket, ref int iReadPos)
        {
        }

        public void RevSetShowAndItemID(string strPacket, ref int iReadPos)
        {
        }

        public void RevThrowThingToScene(string strPacket, ref int iReadPos)
        {
        }
    }
}
