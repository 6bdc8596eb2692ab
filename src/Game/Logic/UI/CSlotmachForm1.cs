/*
 * Adds nothing to CSlotmachForm; all handling comes from the base class.
 */
namespace Game.Logic
{
    public class CSlotmachForm1 : CSlotmachForm
    {
    }
}
