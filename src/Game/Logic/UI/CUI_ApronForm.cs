/*
 * Holds one settable integer, Exhibit, with no behaviour of its own.
 */
namespace Game.Logic
{
    public class CUI_ApronForm
    {
        public int Exhibit { get; set; }
    }
}
