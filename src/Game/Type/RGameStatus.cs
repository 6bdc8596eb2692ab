/*
 * Pairs the loading state with the scene; a default value reads Complete and LoginScreen.
 */
namespace Game.Type
{
    public struct RGameStatus
    {
        public E_LoadingStatus LoadingStatus;
        public E_GameScene SceneStatus;
    }
}
