/*
 * Plain record of an item ID, an index and an inApron byte, with no behaviour.
 */
namespace Game.Logic
{
    public class CExhibitFurItem
    {
        public ushort ID;
        public int idx;
        public byte inApron;
    }
}
