/*
 * Adds nothing to CMiniGameForm and uses its shared point and reward handling.
 */
namespace Game.Logic
{
    public class CCatchDollsForm : CMiniGameForm
    {
    }
}
