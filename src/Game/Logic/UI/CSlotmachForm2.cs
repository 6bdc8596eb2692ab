/*
 * Adds nothing to CSlotmachForm and relies entirely on the base handlers.
 */
namespace Game.Logic
{
    public class CSlotmachForm2 : CSlotmachForm
    {
    }
}
