namespace Game.Logic
{
    public class CRepairVehicleManager
    {
        public void RevServerPacket(string strPacket, ref int iReadPos)
        {
        }
    }
}
