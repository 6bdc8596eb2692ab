/*
 * Exposes only SerialInput, a UIInput field that is null until assigned.
 */
namespace Game.Logic
{
    public class CUI_SystemForm
    {
        public UIInput SerialInput;
    }
}
