/*
 * Holds Pose_Kind; FightTests expects a fight start to reset it to Stand.
 */
namespace Game.Type.Role
{
    public class CFHorse
    {
        public E_Pose Pose_Kind { get; set; }
    }
}
