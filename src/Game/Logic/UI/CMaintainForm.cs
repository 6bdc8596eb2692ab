/*
 * Holds one public flag and has no behavior.
 */
namespace Game.Logic
{
    public class CMaintainForm
    {
        public bool mbShowMSMsg;
    }
}
